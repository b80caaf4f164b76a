/*
 * Holds plain data records: per-node state for a copy map, and movement settings with defaults for
 * a puppet.
 */
using LuaFramework;
using UnityEngine;

namespace LuaFramework
{
    public class NodeBaseInfo{
        public int nCopyId;//副本的编号
        public int nNodeId;//节点编号
        public int nType;//节点类型
        public int nTrigger;//节点触发方式
        public int nShowType;//节点在小地图上的显示方式
        public string CopyNodeName;//节点名字
        public string Des;//节点描述
        public double Posx;//节点的x坐标
        public double Posz;//节点的z坐标
        public int Remainder;//节点的上限
        public int isDestroy;//节点是否销毁
        public Vector3 vecPostion;//生成的坐标
        public int IsRandom; //节点是否为随机节点
        public int RandomId;//节点随机id
        public int PreNodeId;//前置节点
        /// <summary>
        /// Kept alongside the single PreNodeId field; both are stored as given.
        /// </summary>
        public int[] PreNodeIds;//前置节点
        public bool IsGotGift;//是否领取了宝箱奖励
        public bool IsGotBuff;//是否领取了增益buff
        public bool IsOccupy;//是否已经被骁云卫占领了
        public int nMonsterGroupId;
        public int itemid;
        /// <summary>
        /// A reference to a config object rather than an id, set separately from nMonsterGroupId.
        /// </summary>
        public CopyMapMonstarConfig copyMapMonstarConfig;
        public bool isMonsterKilled;
        public int SpeakType;
        public int nRemainCount;
    }

    public class PuppetData {
        public string guid;
        public int godId;
        public float minWaitTime = 1;
        public float maxWaitTime = 5;
        public float speed = 8;
        public float angularSpeed = 800;
        public float acceleration = 300;
        /// <summary>
        /// Default spawn position with y at zero, used unless the caller assigns another.
        /// </summary>
        public Vector3 initPos = new Vector3(45,0,48);
    }
}
