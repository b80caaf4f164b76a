/*
 * Declares CopyRobotManager's state: two string-keyed dictionaries, created empty with each
 * instance, of PuppetData and RobotMoveBehaviour entries, plus config manager, interval time and
 * robot root transform.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using FairyGUI;
using LuaFramework;

namespace LuaFramework
{
    public partial class CopyRobotManager
    {
        public Dictionary<string, PuppetData> m_toAddDic = new Dictionary<string, PuppetData>();
        public Dictionary<string, RobotMoveBehaviour> m_robotDic = new Dictionary<string, RobotMoveBehaviour>();
        public ConfigManager m_configManager;
        public float m_intervalTime;
        public Transform m_robotRootTrans;
    }
}
