/*
 * 战场地图管理器
 * **/
using UnityEngine;
using System;
using System.Collections.Generic;
using ResManager;
namespace LuaFramework
{
    public partial class BattleMapManager
    {
        /// <summary>
        /// Created once by the static constructor and returned by Instance.
        /// </summary>
        private static readonly BattleMapManager _instance;
        /// <summary>
        /// Child names and resource folders used by UpdateTerrains. They are assigned in
        /// SetAttached, so SetAttached must run before UpdateTerrains.
        /// </summary>
        private string Terrains_surfaces;
        private string Terrains_BoxColliders;
        private string Terrains_Objects;
        private string Terrains_Path;
        private string Terrains_Object_Path;
        private string Terrains_BoxColliders_Path;
        static BattleMapManager()//只能被调用一次  
        {
            _instance = new BattleMapManager();
        }
        private BattleMapManager()
        {

        }
        public static BattleMapManager Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy. It holds every instance spawned by UpdateTerrains
        /// in all three groups, not only walls, and it is null until SetAttached first runs.
        /// </summary>
        public List<GameObject> GetWallList()
        {
            return m_clips;
        }

        //--选定地图父物体
        public bool SetAttached(GameObject terrain)
        {
            // Sets the map root, assigns the names and paths, creates the list on first use and
            // destroys any pieces already spawned. Calling it again therefore clears the previous
            // map.
            m_terrain = terrain;

            Terrains_surfaces = "terrain01";
            Terrains_BoxColliders = "terrain02";
            Terrains_Objects = "terrain03";
            Terrains_Path = "Map/battlefield/bgx/";
            Terrains_Object_Path = "Map/battlefield/object/";
            Terrains_BoxColliders_Path = "Map/battlefield/";

            if (m_clips == null)
            {
                m_clips = new List<GameObject>();
            }
            DestroyClips();

            return true;
        }

        //--开始生成地图
        public bool UpdateTerrains(BattleMap nBattleMap)
        {
            // Returns false before spawning anything when there is no map data or no root.
            if (nBattleMap == null)
            {
                return false;
            }
            if (m_terrain == null)
            {
                return false;
            }

            // The nav mesh builder must sit on the root itself. Without it nothing is spawned and
            // the method returns false.
            m_LocalNavMeshBuilder = m_terrain.transform.GetComponent<LocalNavMeshBuilder>();
            if (m_LocalNavMeshBuilder == null)
            {
                return false;
            }


            #region  地面生成
            // Surface pieces go under the child named "terrain01". Unlike objects and colliders, a
            // null surface dictionary aborts the build with false.
            GameObject Transform_Terrains_surfaces = m_terrain.transform.Find(Terrains_surfaces).gameObject;
            if (Transform_Terrains_surfaces == null)
            {
                return false;
            }
            if (nBattleMap.BattleMap_Kid_Surfaces_Dic == null)
            {
                return false;
            }
            foreach (KeyValuePair<int, BattleMap_Kid> dic in nBattleMap.BattleMap_Kid_Surfaces_Dic)
            {
                BattleMap_Kid nMap = dic.Value;
                // Each entry gives a prefab name plus its local position, Euler rotation and
                // scale. For example, the name "rock" loads "Map/battlefield/bgx/rock". A prefab
                // that fails to load is skipped without error.
                GameObject mGameObject = ResourceLoad.LoadPrefab(Terrains_Path + nMap.name);
                if (mGameObject != null)
                {
                    mGameObject.transform.parent = Transform_Terrains_surfaces.transform;
                    mGameObject.transform.localPosition = new Vector3(nMap.x, nMap.y, nMap.z);
                    mGameObject.transform.localRotation = Quaternion.Euler(nMap.rx, nMap.ry, nMap.rz);
                    mGameObject.transform.localScale = new Vector3(nMap.sx, nMap.sy, nMap.sz);
                    // Tracking each instance here lets DestroyClips remove it later. Pieces added
                    // before an early false return also stay tracked and are destroyed on the next
                    // SetAttached or ClearMap.
                    m_clips.Add(mGameObject);
                }
            }
            #endregion

            #region  地图物件生成
            GameObject Transform_Terrains_Objects = m_terrain.transform.Find(Terrains_Objects).gameObject;
            if (Transform_Terrains_Objects == null)
            {
                return false;
            }
            // Map objects are optional, so a null dictionary just skips this group.
            if (nBattleMap.BattleMap_Kid_Objects_Dic != null)
            {
                foreach (KeyValuePair<int, BattleMap_Kid> dic in nBattleMap.BattleMap_Kid_Objects_Dic)
                {
                    BattleMap_Kid nMap = dic.Value;
                    GameObject mGameObject = ResourceLoad.LoadPrefab(Terrains_Object_Path + nMap.name);
                    if (mGameObject != null)
                    {
                        mGameObject.transform.parent = Transform_Terrains_Objects.transform;
                        mGameObject.transform.localPosition = new Vector3(nMap.x, nMap.y, nMap.z);
                        mGameObject.transform.localRotation = Quaternion.Euler(nMap.rx, nMap.ry, nMap.rz);
                        mGameObject.transform.localScale = new Vector3(nMap.sx, nMap.sy, nMap.sz);
                        m_clips.Add(mGameObject);
                    }
                }
            }
            #endregion

            #region  碰撞生成
            GameObject Transform_Terrains_BoxColliders = m_terrain.transform.Find(Terrains_BoxColliders).gameObject;
            if (Transform_Terrains_BoxColliders == null)
            {
                return false;
            }

            if (nBattleMap.BattleMap_Kid_BoxColliders_Dic != null)
            {
                foreach (KeyValuePair<int, BattleMap_Kid> dic in nBattleMap.BattleMap_Kid_BoxColliders_Dic)
                {
                    BattleMap_Kid nMap = dic.Value;
                    // Collider prefabs load from the parent folder, so the name "wall" loads
                    // "Map/battlefield/wall".
                    GameObject mGameObject = ResourceLoad.LoadPrefab(Terrains_BoxColliders_Path + nMap.name);
                    if (mGameObject != null)
                    {
                        mGameObject.transform.parent = Transform_Terrains_BoxColliders.transform;
                        mGameObject.transform.localPosition = new Vector3(nMap.x, nMap.y, nMap.z);
                        mGameObject.transform.localRotation = Quaternion.Euler(nMap.rx, nMap.ry, nMap.rz);
                        mGameObject.transform.localScale = new Vector3(nMap.sx, nMap.sy, nMap.sz);
                        m_clips.Add(mGameObject);
                    }
                }
            }
            #endregion


            if (m_LocalNavMeshBuilder != null)
            {
                // The nav mesh is rebuilt only after all three groups are placed, over a region
                // centered on the origin and sized 250 by 20 by 250. Callers poll
                // NavMeshIsBakeFinish to learn when the build completes.
                m_LocalNavMeshBuilder.m_center = Vector3.zero;
                m_LocalNavMeshBuilder.m_Size = new Vector3(250, 20, 250);
                m_LocalNavMeshBuilder.UpdateNavMesh(true);
            }
            return true;
        }

        /// <summary>
        /// Returns false when no builder has been found yet, either because UpdateTerrains has not
        /// run or because it returned early, and otherwise returns whatever the builder reports.
        /// </summary>
        public bool NavMeshIsBakeFinish()
        {
            if (null == m_LocalNavMeshBuilder)
                return false;
            return m_LocalNavMeshBuilder.GetOperationIsFinish();
        }



        /// <summary>
        /// Destroys each tracked instance and then empties the list. It returns false only when the
        /// list has not been created, which is before the first SetAttached.
        /// </summary>
        private bool DestroyClips()
        {
            if (m_clips == null)
            {
                return false;
            }
            for (int index = 0; index < m_clips.Count; index++)
            {
                // Unity's Object.Destroy takes effect at the end of the frame, so the objects
                // still exist until then.
                UnityEngine.Object.Destroy(m_clips[index]);
            }
            m_clips.Clear();
            return true;
        }

        /// <summary>
        /// Returns true even when there was nothing to destroy.
        /// </summary>
        public bool ClearMap()
        {
            DestroyClips();
            return true;
        }
    }
}
