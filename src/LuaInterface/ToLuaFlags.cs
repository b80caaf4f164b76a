/*
 * Distinct bit flags, 1 and 2, so both can be combined with OR.
 */
namespace LuaInterface
{
	public static class ToLuaFlags
	{
	    public const int INDEX_ERROR = 1;
	    public const int USE_INT64 = 2;
	}
}
