/*
 * Applies a per-type configuration once, when the behaviour starts: Start calls TweenScale, which
 * branches on mCorpType. Battle tweens each child's scale toward the matching bipScaleList entry
 * and drives the capsule collider toward the listed centers and radii. Slg and UI assign the
 * collider values directly and switch the BoxColliders on the collider's GameObject. Copy does
 * nothing. Every branch except Copy needs UnitCapsuleCollider and both collider lists to be set,
 * with the two lists of equal length; otherwise the whole branch is skipped.
 */
using DG.Tweening;
using System.Collections.Generic;        //Allows us to use Lists.
using UnityEngine;
using System.Linq;

public partial class CorpConfigBehaviour : MonoBehaviour {
    public enum CorpType
    {
        Copy,
        Battle,
        Slg,
        UI
    }

    /// <summary>
    /// Starts as Copy, whose branch is empty, so TweenScale changes nothing unless the type is
    /// different by the time Start runs.
    /// </summary>
    CorpType mCorpType = CorpType.Copy;

    /// <summary>
    /// Index i of bipScaleList is the target scale for child i, and colliderCenterList[i] pairs
    /// with colliderRadiusList[i].
    /// </summary>
    public List<Vector3> bipScaleList = null;
    public List<Vector3> colliderCenterList = null;
    public List<float> colliderRadiusList = null;

    private void TweenScale() {
        if (mCorpType == CorpType.Battle) {
            if (UnitCapsuleCollider != null && colliderCenterList != null && colliderRadiusList != null && colliderCenterList.Count == colliderRadiusList.Count)
            {
                // Only the first min(childCount, bipScaleList.Count) children are tweened: with 5
                // children and 3 scales, children 3 and 4 keep their scale.
                int iMax = Mathf.Min(transform.childCount, bipScaleList.Count);
                Transform child;
                for (int i = 0; i < iMax; i++)
                {
                    child = transform.GetChild(i);
                    if (child == null)
                        continue;
                    child.DOScale(bipScaleList[i], 0.3f);
                }
                iMax = Mathf.Min(colliderCenterList.Count, colliderRadiusList.Count);
                // Calls DOCenter and DORadius on the same collider once for every list index, all
                // within this one call.
                for (int i = 0; i < iMax; i++)
                {
                    UnitCapsuleCollider.DOCenter(colliderCenterList[i], 0.2f);
                    UnitCapsuleCollider.DORadius(colliderRadiusList[i], 0.25f);
                }
            }
        }
        else if (mCorpType == CorpType.Slg ) {
            if (UnitCapsuleCollider != null && colliderCenterList != null && colliderRadiusList != null && colliderCenterList.Count == colliderRadiusList.Count)
            {
                // Pairs each BoxCollider with its position in GetComponents order, so that only
                // the first one stays enabled.
                foreach( var pair in UnitCapsuleCollider.gameObject.GetComponents<BoxCollider>().Select((x,i)=>new KeyValuePair<int, BoxCollider>(i,x))){
                    if(pair.Key==0) {
                        pair.Value.enabled = true;
                    }
                    else {
                        pair.Value.enabled = false;
                    }
                }

                int iMax = Mathf.Min(colliderCenterList.Count, colliderRadiusList.Count);
                // Each pass overwrites the previous one, so the collider ends with the last entry:
                // with three entries it keeps center[2] and radius[2].
                for (int i = 0; i < iMax; i++)
                {
                    UnitCapsuleCollider.center = colliderCenterList[i];
                    UnitCapsuleCollider.radius = colliderRadiusList[i];
                }
            }
        }
        else if ( mCorpType == CorpType.UI){
            if (UnitCapsuleCollider != null
                && colliderCenterList != null
                && colliderRadiusList != null
                && colliderCenterList.Count == colliderRadiusList.Count)
            {
                foreach (var pair in UnitCapsuleCollider.gameObject.GetComponents<BoxCollider>().Select((x, i) => new KeyValuePair<int, BoxCollider>(i, x)))
                {
                    // Unlike Slg, every BoxCollider is disabled, including the first.
                    pair.Value.enabled = false;
                }

                int iMax = Mathf.Min(colliderCenterList.Count, colliderRadiusList.Count);
                for (int i = 0; i < iMax; i++)
                {
                    UnitCapsuleCollider.center = colliderCenterList[i];
                    UnitCapsuleCollider.radius = colliderRadiusList[i];
                }
            }
        }
        else if (mCorpType == CorpType.Copy)
        {

        }
    }

    void Start() {
        TweenScale();
    }
}
