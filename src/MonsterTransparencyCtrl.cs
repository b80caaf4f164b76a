/*
 * Shows or fades out a monster by writing one opacity value to every renderer found under it.
 * Awake caches the child skinned meshes, sprites, particle systems and mesh renderers once.
 * SetMonsterShow writes 1 to the _TransVal shader value, to sprite alpha and to the _Cutoff shader
 * value, and reactivates the particle objects. SetMonsterFadeOut tweens the same value from 1 down
 * to 0 over half a second, hides the particles, and calls the optional callback when the tween
 * completes.
 */
using DG.Tweening;
using LuaFramework;
using UnityEngine;

/// <summary>
/// 怪物透明度控制
/// </summary>
public partial class MonsterTransparencyCtrl : MonoBehaviour
{
    private SkinnedMeshRenderer[] m_smrTab;
    private SpriteRenderer[] m_srTab;
    private ParticleSystem[] m_psTab;//粒子特效
    private MeshRenderer[] m_mrTab;

    private void Awake()
    {
        // Only components on objects active at Awake are collected. Particle objects that the fade
        // later deactivates stay in the array, which is how SetMonsterShow can turn them back on.
        m_smrTab = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        m_srTab = transform.GetComponentsInChildren<SpriteRenderer>();
        m_psTab = transform.GetComponentsInChildren<ParticleSystem>();
        m_mrTab = transform.GetComponentsInChildren<MeshRenderer>();
    }

    void Start()
    {

    }

    void Update()
    {
       
    }

    /// <summary>
    /// 怪物显示
    /// </summary>
    public void SetMonsterShow()
    {
        float x = 1.0f;
        foreach (SkinnedMeshRenderer skinnedMeshRenderer in m_smrTab)
        {
            // Only the first material of each renderer is changed. Reading materials gives this
            // renderer its own copies, so other objects sharing the material are not changed.
            skinnedMeshRenderer.materials[0].SetFloat("_TransVal", x);
        }
        foreach (SpriteRenderer spriteRenderer in m_srTab)
        {
            Color color = spriteRenderer.color;
            spriteRenderer.color = new Color(color.r, color.g, color.b, x);
        }
        foreach (ParticleSystem particleSystem in m_psTab)
        {
            GameObject gameObject = particleSystem.gameObject;
            gameObject.SetActive(true);
        }
        foreach (MeshRenderer meshRenderer in m_mrTab)
        {
            meshRenderer.materials[0].SetFloat("_Cutoff", x);
        }
    }

    /// <summary>
    /// 怪物消失
    /// </summary>
    public void SetMonsterFadeOut(finishDelegate finishCallback = null, float delayTime = 0.0f)
    {

        // The getter always returns 1, so the tween starts at 1 and runs linearly to 0 over 0.5
        // seconds, passing each value to the setter. Halfway through, for example, the value is
        // 0.5.
        var tweener = DOTween.To(() =>
        {
            return 1f;
        }, x =>
        {
            foreach (SkinnedMeshRenderer skinnedMeshRenderer in m_smrTab)
            {
                skinnedMeshRenderer.materials[0].SetFloat("_TransVal", x);
            }
            foreach (SpriteRenderer spriteRenderer in m_srTab)
            {
                Color color = spriteRenderer.color;
                spriteRenderer.color = new Color(color.r, color.g, color.b, x);
            }
            foreach (ParticleSystem particleSystem in m_psTab)
            {
                GameObject gameObject = particleSystem.gameObject;
                // Particles are switched off on every step rather than faded.
                gameObject.SetActive(false);
            }
            foreach (MeshRenderer meshRenderer in m_mrTab)
            {
                meshRenderer.materials[0].SetFloat("_Cutoff", x);
            }
        }, 0.0f, 0.5f).SetEase(Ease.Linear).OnComplete(() => 
        {
            if (finishCallback != null)
            {
                finishCallback();
            }
        });

        // With a delayTime of 0, the fade starts at once.
        tweener.SetDelay(delayTime);
    }

    public void onEffectLinkDead(AnimationEvent nAnimationEvent)
    {
    
    }

    public void onEffectLink(AnimationEvent nAnimationEvent)
    {

    }
    public void onEffectLinkRotation(AnimationEvent nAnimationEvent)
    {
    }

    public void onEffectLinkRotation(string effectStr, float effectTime, int effectBind = 99, bool nSkip = false)
    {
    }

    public void onEffectLinkPos(AnimationEvent nAnimationEvent)
    {

    }

    public void onEffectLinkPosAndRotation(AnimationEvent nAnimationEvent)
    {

    }

    public void onBodyEffectLinkStart(AnimationEvent nAnimationEvent)
    {

    }

    public void onBodyEffectLinkStop(AnimationEvent nAnimationEvent)
    {

    }

    public void onEffectLinkCamera(AnimationEvent nAnimationEvent)
    {

    }

    public void onkRotationHaveStrengthenBuff(AnimationEvent nAnimationEvent)
    {
    
    }

    public void onkRotationNoStrengthenBuff(AnimationEvent nAnimationEvent)
    {
     
    }
}
