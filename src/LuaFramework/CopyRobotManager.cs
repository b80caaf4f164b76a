/*
 * Keeps a population of wandering robots in a copy map, each made of a visible model and a hidden
 * puppet object that carries a NavMeshAgent. Robots are queued by guid in m_toAddDic, either
 * through AddRobotAync or by the timer in Update, and are built in the next Update by
 * CreateRobotByData, which records them in m_robotDic. Every few seconds Update randomly either
 * queues a new robot at a random nav mesh point or marks an old one for removal. A marked robot's
 * RobotMoveBehaviour later fires OnRemoveRobotEvent, which this class handles by dropping both
 * dictionary entries and destroying the robot_ and puppet_ objects.
 */
using FairyGUI;
using LuaFramework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace LuaFramework
{
    public partial class CopyRobotManager : MonoBehaviour
    {
        public static int RobotLimitFloor = 1;//机器人从Copymap的该Floor进行加入逻辑

        public Vector3 EndPoint { get; set; }//机器人终点，该终点待传送作为离开副本的合法位置

        private static int MinRobotCount = 10;
        private static int MaxRobotCount = 20;
        private static float MinWaitTime = 3f;
        private static float MaxWaitTime = 10f;
        private static bool AutoCreateRemove = true;
        private static List<int> HeroIdList = new List<int>();

        /// <summary>
        /// Puppets are placed at this height, and the visible robot copies only the puppet's x and
        /// z, keeping its own local y at 0.
        /// </summary>
        public static float PuppetLineY = -49;

        public static int PuppetAreaIndex = 4;
        /// <summary>
        /// Area 4 gives the mask 1 &lt;&lt; 4 = 16. Puppet agents and destination sampling are
        /// limited to this mask, and GetRandomLocation only accepts triangles whose area index is
        /// 4.
        /// </summary>
        public static int PuppetAreaMask = 1 << PuppetAreaIndex;

        private void Awake()
        {
            // GetRobotModel relies on this config manager, so Awake must run before any robot is
            // created.
            m_configManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            EndPoint = Vector3.zero;//机器人终点，该终点待传送作为离开副本的合法位置

            // An existing robot root child is reused if there is one; otherwise one is created.
            // All robot and puppet objects go under this root, which is where OnRemoveRobotEvent
            // searches for them by name.
            var robotRoot = base.transform.Find(CopyMapManager.strRobotRoot);
            if (null == robotRoot)
            {
                GameObject robotRootObj = new GameObject(CopyMapManager.strRobotRoot);
                robotRootObj.transform.localPosition = Vector3.zero;
                robotRootObj.transform.parent = transform;
                robotRoot = robotRootObj.transform;
            }
            m_robotRootTrans = robotRoot;
            // Registering by method name lets RobotMoveBehaviour ask for removal through the
            // event. OnDestroy deregisters this object again.
            Mina.Event.registerOut("OnRemoveRobotEvent", this, "OnRemoveRobotEvent");
        }

        private void OnDestroy()
        {
            Mina.Event.deregisterOut(this);
        }

        public string GetRobotModel(int godId)
        {
            // When the id has no hero config, an empty model path is returned, and
            // CreateRobotByData fails if nothing loads from it.
            BaseHeroInfo godInfo = m_configManager.getBaseHeroInfoById(godId);
            if (godInfo != null)
                return godInfo.robotModel;
            return string.Empty;
        }

        public bool CreateRobotByData(PuppetData puppetData)
        {
            string guid = puppetData.guid;
            // If the guid is already present, the robot exists, so the call returns false and no
            // second robot is built.
            if (m_robotDic.ContainsKey(guid))
            {
                return false;
            }
            string strModel = GetRobotModel(puppetData.godId);
            GameObject uiObj = ResManager.ResourceLoad.LoadPrefab(strModel);

            if (null == uiObj)
            {
                return false;
            }

            uiObj.transform.parent = m_robotRootTrans;
            uiObj.transform.localPosition = puppetData.initPos;
            uiObj.transform.localScale = new Vector3(1, 1, 1);
            // OnRemoveRobotEvent looks objects up by these robot_ and puppet_ names plus the guid,
            // so the formats must match there.
            uiObj.name = string.Format("robot_{0}", guid);

            foreach (Transform child in uiObj.transform)
            {
                // Hides these named child objects of the model prefab on robots.
                if ((child.name == "Arrow") || (child.name == "RingGuid") || (child.name == "ExRaward") || (child.name == "GetBuff"))
                {
                    child.gameObject.SetActive(false);
                }
            }

            GameObject nameTitleObj = ResManager.ResourceLoad.LoadPrefab(CopyManager.namePrefPath);
            nameTitleObj.transform.parent = uiObj.transform;
            TransBehaiour transBehaiour = nameTitleObj.GetComponent<TransBehaiour>();
            if (null == transBehaiour)
            {
                transBehaiour = nameTitleObj.AddComponent<TransBehaiour>();
            }
            // TransBehaiour reapplies this world rotation on every Update, so the name title keeps
            // a fixed orientation while the robot turns.
            transBehaiour.SetFixRotation(new Vector3(45, 0, 0));
            UIPanel panel = nameTitleObj.transform.GetComponent<UIPanel>();
            panel.gameObject.SetActive(true);
            panel.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            panel.gameObject.transform.localPosition = Vector3.up * 4f;
            panel.gameObject.transform.Rotate(new Vector3(45, -30, 0));
            // The title text is cleared, so the robot shows no name.
            panel.ui.GetChild("title").asTextField.text = string.Empty;

            //生成Puppet
            GameObject puppet = new GameObject();
            puppet.transform.parent = m_robotRootTrans;
            // The puppet starts at the robot's x and z but at PuppetLineY height. Its agent does
            // the path finding and the robot follows it.
            puppet.transform.localPosition = new Vector3(puppetData.initPos.x, PuppetLineY, puppetData.initPos.z);
            puppet.transform.localScale = Vector3.one;
            puppet.name = string.Format("puppet_{0}", guid);
            var navAgent = puppet.AddComponent<NavMeshAgent>();
            navAgent.speed = puppetData.speed;
            navAgent.angularSpeed = puppetData.angularSpeed;
            navAgent.acceleration = puppetData.acceleration;
            navAgent.autoBraking = true;
            navAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
            navAgent.areaMask = PuppetAreaMask;

            // The behaviour gets its guid and wait times from the data and its agent from the
            // puppet. SetPuppetTrans also snaps the robot onto the puppet's x and z straight away.
            var robotBehavior = uiObj.AddComponent<RobotMoveBehaviour>();
            robotBehavior.InitByPuppetData(puppetData);
            robotBehavior.SetPuppetTrans(puppet.transform);

            m_robotDic.Add(guid, robotBehavior);

            return true;
        }

        public void OnRemoveRobotEvent(string guid)
        {
            // A pending entry is dropped as well, so a robot removed before it was built is never
            // created.
            if (m_toAddDic.ContainsKey(guid))
            {
                m_toAddDic.Remove(guid);
            }
            if (!m_robotDic.ContainsKey(guid))
            {
                return;
            }
            m_robotDic.Remove(guid);

            //由于moveBehavior可能在随机移动中，有点针对性不足，暂时cheat解决
            Transform robot = m_robotRootTrans.Find(string.Format("robot_{0}", guid));
            if (null != robot)
            {
                GameObject.Destroy(robot.gameObject);
            }
            Transform puppet = m_robotRootTrans.Find(string.Format("puppet_{0}", guid));
            if (null != puppet)
            {
                GameObject.Destroy(puppet.gameObject);
            }
        }

        /// <summary>
        /// Queues the robot for creation in the next Update instead of building it now; a guid that
        /// is already queued is ignored.
        /// </summary>
        public void AddRobotAync(PuppetData puppetData)
        {
            if (m_toAddDic.ContainsKey(puppetData.guid))
            {
                return;
            }
            m_toAddDic.Add(puppetData.guid, puppetData);
        }

        private void Update()
        {
            // Drains the whole queue in this frame. Keys are collected until one creation
            // succeeds, and then every collected key is removed, failed ones included, so failures
            // are not retried. For example, with a queue of A, B, C where A fails and B succeeds,
            // the first pass removes A and B and the next pass removes C. Removal waits until
            // enumeration ends, because changing the dictionary during it would invalidate the
            // enumerator.
            while (m_toAddDic.Count > 0)
            {
                List<string> toRemoveList = new List<string>();
                var etr = m_toAddDic.GetEnumerator();
                while (etr.MoveNext())
                {
                    toRemoveList.Add(etr.Current.Key);
                    bool bSucc = CreateRobotByData(etr.Current.Value);
                    if (bSucc)
                        break;
                }

                for (int i = 0; i < toRemoveList.Count; i++)
                {
                    m_toAddDic.Remove(toRemoveList[i]);
                }
            }

            // The population check runs only when this countdown runs out: every 2 seconds while
            // below MinRobotCount, and every 5 seconds otherwise.
            m_intervalTime -= Time.deltaTime;
            if (m_intervalTime <= 0)
            {
                int robotCount = m_robotDic.Count + m_toAddDic.Count;
                if (AutoCreateRemove)
                {
                    //比例为7：3
                    int halfCount = (MinRobotCount + MaxRobotCount) / 2;
                    int proportion = (robotCount <= halfCount) ? 7 : 3;
                    if (Random.Range(0, 10) <= proportion)
                    {
                        if (robotCount < MaxRobotCount)
                        {
                            //随机出生位置出机器人
                            Vector3 initPos = GetRandomLocation();
                            
                            // GetRandomLocation returns Vector3.zero when it finds no puppet-area
                            // triangle, so a zero result means no location and nothing is queued.
                            if(initPos.Equals(Vector3.zero) == false)
                            {
                                PuppetData puppetData = new PuppetData();
                                puppetData.guid = System.Guid.NewGuid().ToString();
                                puppetData.godId = HeroIdList[Random.Range(0,HeroIdList.Count)];
                                puppetData.initPos = initPos;
                                m_toAddDic.Add(puppetData.guid, puppetData);
                            }
                        }
                    }
                    else
                    {
                        // At most one robot is marked per tick: the first in dictionary order that
                        // has lived over 60 seconds and is not already marked. Its own behaviour
                        // removes it later, once it stops moving and its wait runs out.
                        if (robotCount > MinRobotCount)
                        {
                            var etr = m_robotDic.GetEnumerator();
                            while (etr.MoveNext())
                            {
                                RobotMoveBehaviour robotBehavior = etr.Current.Value;
                                if (robotBehavior.GetBornTime() > 60 && robotBehavior.BRemoveWhenWaiting == false) //生存时间大于60s且没有设置删除标志才可被删除
                                {
                                    if (Random.Range(0, 1) == 0)
                                    {
                                        //设置终点直接让机器人回家
                                        robotBehavior.SetDestination(EndPoint);
                                    }
                                    //等待被删除
                                    robotBehavior.BRemoveWhenWaiting = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (robotCount < MinRobotCount)
                {
                    //快速出生
                    m_intervalTime = 2;
                }
                else
                {
                    m_intervalTime = 5;
                }
            }
        }

        /// <summary>
        /// Picks a random triangle of the current nav mesh and, if its area index is
        /// PuppetAreaIndex, returns a point inside it. It makes up to 11 attempts and returns
        /// Vector3.zero if none of them matches.
        /// </summary>
        public static Vector3 GetRandomLocation()
        {
            NavMeshTriangulation navMeshData = NavMesh.CalculateTriangulation();
            Vector3 initPos = Vector3.zero;
            int tryCount = 10;
            // areas holds one entry per triangle, while indices holds three vertex indices per
            // triangle, which is why start = vIndex * 3.
            int roadIndex = navMeshData.areas.Length;

            while (true)
            {
                int vIndex = Random.Range(0, roadIndex - 1);
                if(navMeshData.areas[vIndex] == PuppetAreaIndex)
                {
                    int start = vIndex * 3;
                    //在三角角范围内随机生成一点
                    initPos = Vector3.Lerp(navMeshData.vertices[navMeshData.indices[start]], navMeshData.vertices[navMeshData.indices[start + 1]], Random.value);
                    initPos = Vector3.Lerp(initPos, navMeshData.vertices[navMeshData.indices[start + 2]], Random.value);
                    break;
                }
                // tryCount starts at 10 and the loop ends once it drops below 0, which is after 11
                // failed picks.
                tryCount--;
                if(tryCount < 0)
                {
                    //尝试10次随机失败，直接返回零点
                    break;
                }
            }
            return initPos;
        }
    }
}
