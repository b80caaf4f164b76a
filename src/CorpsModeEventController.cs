/*
 * Receives animation events on a unit and spawns or stops effects through the EffectController
 * singleton. Each link handler takes the effect object from the event's objectReferenceParameter,
 * asks EffectController for a linked instance and parents it to this transform.
 * DestroyChildEffects later stops two named coroutines and destroys every child, which removes
 * those parented effects.
 */
using UnityEngine;

public partial class CorpsModeEventController : MonoBehaviour {

    public void DestroyChildEffects() {
        // コルーチン停止
        StopCoroutine("onEffectLink");
        StopCoroutine("onEffectLinkRotation");
        foreach (Transform child in this.transform) {
            // Destroy takes effect at the end of the frame, so enumerating the children while
            // destroying them does not skip any.
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onEffectLink(AnimationEvent data) {
        // Assert.IsNotNull only checks in builds with Unity assertions enabled. The as cast also
        // gives null when the reference is not a GameObject.
        UnityEngine.Assertions.Assert.IsNotNull(data.objectReferenceParameter);
        // Parenting the effect under this transform is what lets DestroyChildEffects remove it
        // later.
        EffectController.Instance.LinkEffect(data.objectReferenceParameter as GameObject, data.floatParameter).transform.parent = transform;
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onEffectLinkRotation(AnimationEvent data) {
        UnityEngine.Assertions.Assert.IsNotNull(data.objectReferenceParameter);
        EffectController.Instance.LinkEffectAndSyncRotation(data.objectReferenceParameter as GameObject, data.floatParameter).transform.parent = transform;
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onEffectLinkPos(AnimationEvent data) {
        UnityEngine.Assertions.Assert.IsNotNull(data.objectReferenceParameter);
        EffectController.Instance.LinkEffectAndSyncPosition(data.objectReferenceParameter as GameObject, data.floatParameter).transform.parent = transform;
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onEffectLinkPosAndRotation(AnimationEvent data) {
        UnityEngine.Assertions.Assert.IsNotNull(data.objectReferenceParameter);
        EffectController.Instance.LinkEffectAndSyncPositionAndRotation(data.objectReferenceParameter as GameObject, data.floatParameter).transform.parent = transform;
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onBodyEffectLinkStart(AnimationEvent data) {
        // Unlike the link handlers, a missing reference is ignored silently here, and
        // floatParameter is not passed on.
        if (data.objectReferenceParameter == null)
            return;

        var effect = EffectController.Instance.LinkBodyEffectDelay(data.objectReferenceParameter as GameObject);
        // The effect is parented only when EffectController returned an instance.
        if (effect != null)
            effect.transform.parent = transform;
    }

    /// <summary>
    /// AnimationEvent.floatParameter = 生成時間
    /// </summary>
    /// <param name="data"></param>
    public void onBodyEffectLinkStop(AnimationEvent data) {
        if (data.objectReferenceParameter == null)
            return;

        UnityEngine.Assertions.Assert.IsNotNull(data.objectReferenceParameter);
        // The event's reference is passed as a GameObject, so a reference of another type arrives
        // as null.
        EffectController.Instance.StopBodyEffectDelay(data.objectReferenceParameter as GameObject);
    }
}
