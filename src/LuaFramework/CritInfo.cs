/*
 * One crit entry: a float probability, an int percent and an int value.
 */
namespace LuaFramework
{
    public class CritInfo
    {
        public float _probability;
        public int _percent;
        public int _value;
    }
}
