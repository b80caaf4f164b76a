/*
 * Holds one weapon part: its own id, its owner id, its base id and its star count. Each is a plain
 * int property with no checks. Nothing here refers back to a WeaponData, so any link goes through
 * these ids.
 */
using UnityEngine;

namespace LuaFramework
{
    public class WeaponPartData
    {
        private int _WeaponPartId;
        public int WeaponPartId
        {
            get { return _WeaponPartId; }
            set { _WeaponPartId = value; }
        }
        private int _OwnerId;
        public int OwnerId
        {
            get { return _OwnerId; }
            set { _OwnerId = value; }
        }
        private int _BaseId;
        public int BaseId
        {
            get { return _BaseId; }
            set { _BaseId = value; }
        }
        private int _Star;
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        
    }
}
