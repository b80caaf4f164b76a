/*
 * Plain value record of a foe's camp, tid, uid, leader and sid.
 */
namespace LuaFramework
{
    public struct Foe_Unit
    {
        public int _camp;
        public uint _tid;
        public uint _uid;
        public int _leader;
        public int _sid;
    }
}
