/*
 * An energy tower's current HP drains by one point each time its interval timer reaches the space
 * time. Each death of a unit from its own camp removes two more points. The bar shows max minus
 * current, so it fills as the tower drains, and a hit shows a child effect for 0.4 seconds.
 */
using LuaFramework;
using System.Collections;
using UnityEngine;

public partial class CEnergyTower : CBuilding
{
    private void Awake()
    {
        // A child named "HitEffect" must exist, or dereferencing the result of Find throws.
        hitEffect = gameObject.transform.Find("HitEffect").gameObject;
        mCurRound = 0;
    }

    // Start is called before the first frame update
    private void Start()
    {
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public override void UpdateExt()
    {
        base.UpdateExt();
        if (GetCurHp() <= 0)
        {
            return;
        }

        // The overshoot is kept, not zeroed. Example: space time 2 and timer 2.1 give HP minus one
        // and timer 0.1, before this frame's deltaTime is added. At most one point drains per
        // frame.
        if (GetCurSpaceTime() >= GetSpaceTime())
        {
            SetCurHp(GetCurHp() - 1);
            SetCurSpaceTime(GetCurSpaceTime() - GetSpaceTime());
        }

        SetCurSpaceTime(GetCurSpaceTime() + Time.deltaTime);
    }

    public override void UnitDeadCallback(int camp)
    {
        base.UnitDeadCallback(camp);
        // HP can go below zero here. For example, 1 becomes -1.
        if (camp == mCamp && GetCurHp() > 0)
        {
            SetCurHp(GetCurHp() - 2);
        }
    }

    public override void GetCurShowHp(ref int curHp)
    {
        base.GetCurShowHp(ref curHp);
        int curHpInt = GetCurHp();
        int maxHp = GetMaxHp();
        // Example: max 10 and current 3 show 7. A current value above max would go negative, so it
        // is clamped to 0.
        curHpInt = maxHp - curHpInt;
        if (curHpInt < 0)
        {
            curHpInt = 0;
        }
        curHp = curHpInt;
    }

    public override void PlayHitEffect()
    {
        // While the effect is already active, further hits start no extra coroutine, so each
        // activation gets a single 0.4 s shutoff.
        if (!hitEffect.activeSelf)
        {
            hitEffect.SetActive(true);
            StartCoroutine(CloseHitEffect(0.4f));
        }
    }

    private IEnumerator CloseHitEffect(float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        hitEffect.SetActive(false);
    }
}
