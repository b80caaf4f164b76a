/*
 * Empty virtual animation-event handlers that scene scripts override to receive effect callbacks.
 */
using UnityEngine;
//为场景需要的事件回调而创建的脚本
public class BaseActionEventBehaviour : MonoBehaviour
{
    public virtual void OnTriggerEffectEvent(AnimationEvent animationEvent)
    {
    }

    public virtual void onEffectLinkRotation(AnimationEvent animationEvent)
    {
    }
}
