/*
 * Sets a unit up for the context named by its CorpType. SetShowType stores the type, and
 * UpdateCorpByConfig then scales the Bip child and enables the audio, sound, shader-color and HP
 * components only in Battle. It turns the capsule collider on for Copy and Battle, and in UI mode
 * makes sure a ShaderColorController_Show exists with fresnel scale 0. The per-type lists are
 * indexed by the enum's integer value.
 */
using UnityEngine;
using LuaFramework;

public partial class CorpConfigBehaviour : MonoBehaviour {

    //公共方法

    /// <summary>
    /// 显示设置(在外部实例化的角色调用)
    /// </summary>
    public void SetShowType(CorpType corpType)
    {
        m_corpType = corpType;
        //刷新一次所有配置信息
        UpdateCorpByConfig();
    }

    public CapsuleCollider UnitCapsuleCollider
    {
        get
        {
            // Lazily cached; UpdateCorpByConfig fills the same field, so SetCapsuleColliderEnabled
            // works after either one has run.
            if (m_capsuleCollider == null)
                m_capsuleCollider = this.GetComponent<CapsuleCollider>();
            
            return m_capsuleCollider;
        }
    }

    /// <summary>
    /// 设置是否采用碰撞体
    /// </summary>
    public void SetCapsuleColliderEnabled(bool isEnabled)
    {
        // With no collider cached yet this does nothing, so it relies on UnitCapsuleCollider or
        // UpdateCorpByConfig having looked it up.
        if (null == m_capsuleCollider)
            return;

        m_capsuleCollider.enabled = isEnabled;

        if (isEnabled)
            SetColliderParam();
    }

    //私有方法
    private void SetColliderParam() {

        if (m_capsuleCollider == null)
            return;

        // Each value is applied only when its list has an entry at the type's index; otherwise the
        // collider keeps its current center or radius.
        if(this.colliderCenterList != null && (int)this.m_corpType < this.colliderCenterList.Count)
            m_capsuleCollider.center = colliderCenterList[(int)m_corpType];

        if (this.colliderRadiusList != null && (int)this.m_corpType < this.colliderRadiusList.Count)
            m_capsuleCollider.radius = colliderRadiusList[(int)m_corpType];

    }
    private void UpdateCorpByConfig() {
        int _temp = (int)m_corpType;

        //比例设置
        Vector3 _temp_bipScale = Vector3.one;
        // A type beyond the end of bipScaleList falls back to unit scale; the list itself must not
        // be null.
        if(this.bipScaleList.Count > _temp)
            _temp_bipScale = bipScaleList[_temp];

        Transform _tf_bip = this.transform.Find("Bip");
        if (_tf_bip){
            _tf_bip.localScale = _temp_bipScale;
        }
        // 比关闭碰撞部分    
        bool _temp_is_copy = m_corpType == CorpType.Copy;
        bool _temp_is_battle = m_corpType == CorpType.Battle;
        bool _temp_is_slg = m_corpType == CorpType.Slg;
        bool _temp_is_ui = m_corpType == CorpType.UI;

        //组件开关
        AudioSource _audio_temp = this.GetComponent<AudioSource>();
        if (null != _audio_temp)
            _audio_temp.enabled = _temp_is_battle;
        UnitSoundManager _sound_temp = this.GetComponent<UnitSoundManager>();
        if (null != _sound_temp)
            _sound_temp.enabled = _temp_is_battle;
        ShaderColorController _shadercolor_temp = this.GetComponent<ShaderColorController>();
        if (null != _shadercolor_temp)
            _shadercolor_temp.enabled = _temp_is_battle;
        HpSliderPanel _hp_slide_temp = this.GetComponent<HpSliderPanel>();
        if (_hp_slide_temp != null)
            _hp_slide_temp.enabled = _temp_is_battle;

        //碰撞体Enabled 
        if (m_capsuleCollider == null)
            m_capsuleCollider = this.GetComponent<CapsuleCollider>();

        // Copy and Battle get an active collider, sized by SetColliderParam; every other type
        // disables it.
        this.SetCapsuleColliderEnabled(_temp_is_copy ? true : _temp_is_battle);

        ShaderColorController_Show _shader_color_ui_temp = this.GetComponent<ShaderColorController_Show>();
        if (null != _shader_color_ui_temp)
            _shader_color_ui_temp.enabled = _temp_is_ui;

        if (_temp_is_ui) {
            if (null == _shader_color_ui_temp)
                _shader_color_ui_temp = this.gameObject.AddComponent<ShaderColorController_Show>();
            _shader_color_ui_temp.SetFresnelScale(0);
        }
    }
}
