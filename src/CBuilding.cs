/*
 * Holds the state every building shares: maximum and current HP, building type, radius, an
 * interval with its running timer, and a UI panel manager. Subclasses override the empty virtual
 * hooks to supply per-frame logic, reactions to unit deaths, the HP value shown on screen and hit
 * effects. SetHpSliderComponnet binds an HpSliderPanel on the same object to the panel manager and
 * pushes a starting percentage.
 */
using LuaFramework;
using UnityEngine;

public partial class CBuilding : MonoBehaviour
{
    public void SetMaxHp(int hpValue)
    {
        mMaxHp = hpValue;
    }

    public int GetMaxHp()
    {
        return mMaxHp;
    }

    public void SetCurHp(int hpValue)
    {
        mCurHp = hpValue;
    }

    public int GetCurHp()
    {
        return mCurHp;
    }

    public EBuildingType GetBuildingType()
    {
        return mBuildingType;
    }

    public void SetBuildingType(EBuildingType eBuildingType)
    {
        mBuildingType = eBuildingType;
    }

    public float GetRadius()
    {
        return mRadius;
    }

    public void SetRadius(float radius)
    {
        mRadius = radius;
    }

    public float GetSpaceTime()
    {
        return mSpaceTime;
    }

    public void SetSpaceTime(float spaceTime)
    {
        mSpaceTime = spaceTime;
    }

    public float GetCurSpaceTime()
    {
        return mCurSpaceTime;
    }

    public void SetCurSpaceTime(float curSpaceTime)
    {
        mCurSpaceTime = curSpaceTime;
    }

    public UIPanelManager GetUIPanelManager()
    {
        return m_UIPanelManager;
    }

    // Start is called before the first frame update
    private void Start()
    {
    }

    public virtual void UpdateExt()
    {
    }

    public virtual void UnitDeadCallback(int camp)
    {
    }

    public virtual void initBuildingData()
    {
    }

    public virtual void GetCurShowHp(ref int curHp)
    {
    }

    public virtual void SetHpSliderComponnet(string name)
    {
        // The manager is added only when missing, so repeated calls reuse the same component.
        if (m_UIPanelManager == null)
        {
            m_UIPanelManager = gameObject.AddComponent<UIPanelManager>();
        }

        if (m_UIPanelManager == null)
        {
            return;
        }

        // Without an HpSliderPanel on this object the method stops here, leaving the manager added
        // but unbound.
        var cBuilding_HpSlider = transform.GetComponent<HpSliderPanel>();
        if (cBuilding_HpSlider == null)
        {
            return;
        }

        m_UIPanelManager.SetHpSliderComponnet(cBuilding_HpSlider, this, true);
        int hpValue = 0;
        // The base GetCurShowHp leaves hpValue at 0, so the bar starts at 0% unless a subclass
        // overrides it.
        GetCurShowHp(ref hpValue);
        // Multiplying by 1.0f forces float division. Example: shown HP 30 and max 120 give 30 /
        // 120 * 100 = 25. Integer division would give 0.
        m_UIPanelManager.UpdateUiPanel(hpValue * 1.0f / (GetMaxHp() * 1.0f) * 100.0f, 0, false);
    }

    public virtual void PlayHitEffect()
    {
    }
}
