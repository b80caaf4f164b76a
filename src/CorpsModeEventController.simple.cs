/*
 * Receives animation events on a unit and spawns the effect prefab each event carries onto the
 * unit's bones. Awake maps every transform under the unit by name and records the Animator's
 * starting clip. The onEffectLink handlers differ only in the bind and rotation flags they pass to
 * InstantiateEventObj. That method instantiates the object, moves it to layer 14, and hands it,
 * with the bone map, to its CorpsEffectController. Those controllers are kept so
 * DestroyChildEffects can remove them all and restart the starting clip.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CorpsModeEventController : MonoBehaviour {
    void Awake() {

        //初始化列表
        Transform[] transforms = transform.GetComponentsInChildren<Transform>();
        mChildTranstroms = new Dictionary<string, Transform>();
        for(int i = 0; i < transforms.Length; ++i) {
            // When names repeat, the last transform with that name in the list wins; the root is
            // included under its own name.
            if (mChildTranstroms.ContainsKey(transforms[i].name))
            {
                mChildTranstroms[transforms[i].name] = transforms[i];
            }
            else
            {
                mChildTranstroms.Add(transforms[i].name, transforms[i]);
            }
        }

        mChildEffectList = new List<CorpsEffectController>();

        // 获取动画器对象
        mAnimator = transform.GetComponent<Animator>();

        //获取初始状态下的动画命令 （注：只有置于某个角色预制体根节点下方的特效才会受控制）
        if (mAnimator != null)
        {
            // Layer 0 may report no clip at Awake; the initial name then stays empty.
            AnimatorClipInfo[] clipInfos = mAnimator.GetCurrentAnimatorClipInfo(0);
            mInitAnimationName = clipInfos.Length > 0 ? clipInfos[0].clip.name : string.Empty;
        }
    }

    void OnDestroy() {

        mChildTranstroms.Clear();
        mChildTranstroms = null;
        mChildEffectList.Clear();
        mChildEffectList = null;

        mAnimator = null;
    }
    void Start() {
    }

    void Update() {
    }

    public void DestroyChildEffects()
    {
        for (int i = 0; i < mChildEffectList.Count; i++)
        {
            CorpsEffectController childObj = mChildEffectList[i];

            // An entry is null here if the effect's own timer already destroyed it, since Unity
            // treats destroyed objects as equal to null.
            if (childObj != null)
            {
                childObj.DestroySelf();
            }
        }

        mChildEffectList.Clear();

        //重置动作
        if (mInitAnimationName != string.Empty)
        {
            mAnimator.Play(mInitAnimationName, -1, 0f);
            mAnimator.Update(0f);
        }
    }

    public void onEffectLink(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        UnityEngine.Object objectReferenceParameter = nAnimationEvent.objectReferenceParameter;   // 脚本动画事件传递过来的对象

        // Without an object reference the event does nothing; this variant only moves the effect
        // to the bone's position and keeps the effect's own rotation.
        if (objectReferenceParameter)
            this.InstantiateEventObj(objectReferenceParameter, this.gameObject, false, false);
    }

    //挂点播放，挂点旋转
    public void onEffectLinkRotation(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        UnityEngine.Object objectReferenceParameter = nAnimationEvent.objectReferenceParameter;   // 脚本动画事件传递过来的对象

        // Same as onEffectLink, but also adds the unit's rotation angles to the effect's.
        if (objectReferenceParameter)
            InstantiateEventObj(objectReferenceParameter, this.gameObject, false, true);
    }
    public void onEffectLinkPos(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        UnityEngine.Object objectReferenceParameter = nAnimationEvent.objectReferenceParameter;   // 脚本动画事件传递过来的对象

        // Binds the effect under the bone, so it follows the bone as it animates.
        if (objectReferenceParameter)
            this.InstantiateEventObj(objectReferenceParameter, this.gameObject, true, false);
    }

    public void onEffectLinkPosAndRotation(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        UnityEngine.Object objectReferenceParameter = nAnimationEvent.objectReferenceParameter;   // 脚本动画事件传递过来的对象

        // Binds under the bone and also adds the unit's rotation.
        if (objectReferenceParameter)
            InstantiateEventObj(objectReferenceParameter, this.gameObject, true, true);
    }

    public void onBodyEffectLinkStart(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        GameObject objectReferenceParameter = nAnimationEvent.objectReferenceParameter as GameObject;   // 脚本动画事件传递过来的对象

        if (objectReferenceParameter){
        }
    }

    public void onBodyEffectLinkStop(AnimationEvent nAnimationEvent)
    {
        // 动画事件传递过来的参数
        string stringParameter = nAnimationEvent.stringParameter;     // 动画事件，传递过来的字符串
        int intParameter = nAnimationEvent.intParameter;              // 动画事件，传递过来的整型
        float floatParameter = nAnimationEvent.floatParameter;        // 动画事件，传递过来的浮点型
        GameObject objectReferenceParameter = nAnimationEvent.objectReferenceParameter as GameObject;   // 脚本动画事件传递过来的对象

        if (objectReferenceParameter){
        }
    }

    //实例化(isBind:是否绑定 绑定是挂到相关骨骼的子节点下)
    private void InstantiateEventObj(UnityEngine.Object nObj, GameObject nParent, bool isBind, bool isInheritRoration)
    {
        // The as-cast gives null when the event's asset is not a GameObject, and the check below
        // then drops it.
        GameObject go = Instantiate(nObj) as GameObject;

        if (go)
        {
            //动画挂点事件自动设为打开特效层
            LuaFramework.Util.SetAllLayer(go.transform, 14);

            // 实例后挂载 特效播放组件
            CorpsEffectController _temp_controller = go.GetComponent<CorpsEffectController>();
            if (_temp_controller)
            {
                // Registered before PlayEffect, so DestroyChildEffects can remove it even if its
                // bone is not found; spawned objects without this controller are not tracked.
                mChildEffectList.Add(_temp_controller);
                // The effect looks up its bone in this unit's mChildTranstroms, and nParent is
                // this unit, whose rotation is added when requested.
                _temp_controller.PlayEffect(nParent, this.mChildTranstroms, isBind, isInheritRoration);
            }
        }
    }
}
