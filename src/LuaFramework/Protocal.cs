/*
 * Holds three integer codes naming connection outcomes: success, exception and disconnect.
 */
namespace LuaFramework {
    public class Protocal {
        public const int Connect = 101;         //Connect Success.
        public const int Exception = 102;       //Exception.
        public const int Disconnect = 103;      //Disconnect.
    }
}
