/*
 * Holds connection settings. The constructor fills gameUrl, source and gameKey with fixed
 * defaults, and callers may overwrite them.
 */
namespace LuaFramework
{
    public class ServerConfig
    {
        public ServerConfig()
        {
            gameUrl = "http://account.example";
            source = "0";
            gameKey = "101_101_1_1";
        }

        public string gameUrl;
        public string source;
        public string gameKey;
    }
}
