/*
 * Fills the tData node record from either a copy-map item config or a monster config, one SetType
 * overload for each. Most fields are copied straight across, but the two sources use different
 * field names for the monster group id and the destroy flag. Both overloads take the node position
 * from this object's current world transform, not from the config.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using FairyGUI;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CopyNpcInfo : MonoBehaviour {


        public void SetType(CopyMapItemConfig copyMapItemConfig)
        {
            // Each call replaces tData with a new object, so nothing set by an earlier SetType
            // call survives.
            tData = new NodeBaseInfo();

            tData.CopyNodeName = copyMapItemConfig.sName;

            tData.Des = copyMapItemConfig.sDes;

            tData.itemid = copyMapItemConfig.nItemid;

            tData.nCopyId = copyMapItemConfig.nCopyId;

            tData.nMonsterGroupId = copyMapItemConfig.nDefId;

            tData.nNodeId = copyMapItemConfig.nIndex;

            tData.nTrigger = copyMapItemConfig.nTrigger;

            tData.nShowType = copyMapItemConfig.nShowType;

            tData.nType = copyMapItemConfig.nType;

            tData.IsRandom = copyMapItemConfig.israndom;

            tData.PreNodeId = copyMapItemConfig.nPreNodeId;
            tData.PreNodeIds = copyMapItemConfig.nPreNodeIds.ToArray();
            tData.isDestroy = copyMapItemConfig.isdestroy;

            tData.vecPostion = copyMapItemConfig.vecPostion;

            // Posx and Posz come from where this object stands now, so SetType should run after
            // the object has been placed.
            tData.Posx = gameObject.transform.position.x;

            tData.Posz = gameObject.transform.position.z;
        }

        public void SetType(CopyMapMonstarConfig copyMapMonstarConfig)
        {
            tData = new NodeBaseInfo();

            tData.CopyNodeName = copyMapMonstarConfig.sName;

            tData.Des = copyMapMonstarConfig.sDes;

            tData.nCopyId = copyMapMonstarConfig.nCopyId;
            tData.SpeakType = copyMapMonstarConfig.speakType;
            tData.nNodeId = copyMapMonstarConfig.nIndex;

            tData.nTrigger = copyMapMonstarConfig.nTrigger;

            tData.nType = copyMapMonstarConfig.nType;

            tData.IsRandom = copyMapMonstarConfig.israndom;

            // In this overload the monster group id comes from nNpcId and the destroy flag from
            // nRefresh, where the item overload uses nDefId and isdestroy.
            tData.nMonsterGroupId = copyMapMonstarConfig.nNpcId;
            tData.isDestroy = copyMapMonstarConfig.nRefresh;
            tData.PreNodeId = copyMapMonstarConfig.nPreNodeId;
            tData.PreNodeIds = copyMapMonstarConfig.nPreNodeIds.ToArray();
            tData.vecPostion = copyMapMonstarConfig.vecPostion;
            tData.Posx = gameObject.transform.position.x;
            tData.Posz = gameObject.transform.position.z;
        }
    }
}
