/*
 * Event operation kinds: None is 0, then Add 1 and Sub 2.
 */
namespace LuaInterface
{
    public enum EventOp
    {
        None = 0,
        Add,
        Sub,
    }
}
