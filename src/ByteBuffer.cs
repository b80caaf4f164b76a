namespace LuaFramework
{
    /// <summary>
    /// Payload of a socket message as SocketCommand hands it to Lua's Network.OnSocket; nothing in
    /// C# reads it.
    /// </summary>
    public class ByteBuffer
    {
    }
}
