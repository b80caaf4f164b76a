/*
 * Holds the Lua function kept for click handling.
 */
using LuaInterface;

public partial class SlgCollisionBehaviour
{
    private LuaFunction _clickCall;
}
