/*
 * Handles animation events by loading the prefab whose path is the event's string parameter and
 * parenting it under this object while keeping its local transform values. The link-dead event
 * does nothing.
 */
using UnityEngine;
using ResManager;

public class SlgAtkEffectBehaviour : BaseActionEventBehaviour
{
    public SlgAtkEffectBehaviour()
    {
    }

    public void OnTriggerSlgEvent(AnimationEvent nAnimationEvent)
    {
        string prefabPath = nAnimationEvent.stringParameter;
        GameObject goEffect = ResourceLoad.LoadPrefab(prefabPath);
        if (null == goEffect)
        {
            return;
        }
        goEffect.transform.SetParent(transform, false);
    }

    public void onEffectLinkDead(AnimationEvent nAnimationEvent)
    {
    }
}
