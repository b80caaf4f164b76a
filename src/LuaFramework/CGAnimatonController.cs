/*
 * Drives a cutscene prefab through animation events. Start can swap the scene's ambient light for
 * mAmbientColor, saving the old value. OnCGAnimatorEndToLua runs the event's string parameter as
 * Lua through the LuaManager. OnCGAnimationEndDestorySelf restores the saved light before asking
 * BattleCGManager to destroy the cutscene prefab.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CGAnimatonController : MonoBehaviour
    {
        void Awake()
        {
        }

        void Start()
        {
            if (mNeedChangeAmbientColor)
            {
                mDefautleColor = RenderSettings.ambientLight;
                RenderSettings.ambientLight = mAmbientColor;
            }
        }

        // Update is called once per frame
        public virtual void Update()
        {
        }

        public void init()
        {
        }

        public void OnCGAnimatorEndToLua(AnimationEvent nAnimationEvent)
        {
            string nParam = nAnimationEvent.stringParameter;
            AppFacade.Instance.GetManager<LuaManager>("LuaManager").DoString(nParam);
        }

        public void OnCGAnimationEndDestorySelf()
        {
            if (mNeedChangeAmbientColor)
            {
                RenderSettings.ambientLight = mDefautleColor;
            }
            BattleCGManager.Instance.DestoryCGPrefab();
        }
    }

}
