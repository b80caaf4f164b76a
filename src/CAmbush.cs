/*
 * Runs a trap that watches a rectangular or circular area around its own transform and, when units
 * are found there, casts a configured skill sequence on them. SetData stores the config record,
 * then initAmbush reads it, keeps the battle and ambush managers and loads the skill sequence from
 * BattleSkillsManager; SetData must come first because initAmbush reads rect, radius and interval
 * from the stored record. Update ticks the cooldown and cast timers only while the battle is ready
 * and started, and the public UpdateExt does the area check and fires TriggerAmbush. TriggerAmbush
 * schedules coroutines that play effects and, after their delays, apply harm, assistance or
 * summons through the battle's skill logic. IsDestroy reports when a one-shot trap has fired and
 * finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LuaFramework;

public class CAmbush : MonoBehaviour
{
    private Ambush_Kid m_Ambush_Kid;
    public Ambush_Kid Ambush_KidObj
    {
        get { return m_Ambush_Kid; }
    }
    //单元格大小和半径
    private float gridSize;
    /// <summary>
    /// Base cell length that the rect code's cell counts are multiplied by; Awake sets it to 1.
    /// </summary>
    public float GridSize { get { return this.gridSize; }}

    private Camp m_Camp;
    public Camp ACamp
    {
        get { return m_Camp; }
    }
    private string m_key;
    public string Key
    {
        get { return m_key; }
    }

    //-------------------------------------
    private BattleManager m_battleManager = null;
    private AmbushManager m_AmbushManager = null;
    private BattleSequenceSkillInfo m_BattleSequenceSkillInfo = null;
    private bool iActionSkilling = false;
    private bool m_enable = true;
    /// <summary>
    /// Zero means the trap fires once and then disables itself; any other value lets it keep firing
    /// every interval.
    /// </summary>
    private int m_perpetually = 0;
    /// <summary>
    /// When true, the visual effects are skipped, but the skill logic still runs.
    /// </summary>
    private bool m_skipStatus = false;
    /// <summary>
    /// Counts down the length of the current cast; TriggerAmbush refuses to start while it is above
    /// zero.
    /// </summary>
    private float _skillTime = 0;
    /// <summary>
    /// Time since the last trigger, capped at m_intervalTime, so the trap is ready whenever the two
    /// are equal.
    /// </summary>
    private float m_curTime = 0;
    private float m_intervalTime = 0;
    /// <summary>
    /// Encodes a rectangle as width*100 + height in cells; values of 100 or less mean the circle
    /// radius is used instead.
    /// </summary>
    private int m_rect = 0;
    private float m_radius = 0;
    private int m_sid = 0;
    /// <summary>
    /// Scratch set of units found in the area, shared by UpdateExt and Logic_IE; each caller clears
    /// it before refilling it.
    /// </summary>
    private Dictionary<uint, CUnit> m_arroyObj = null;
    private Dictionary<uint, CTroop> m_dictTroop = null;
    private CDrawGizmos nDrawGizmos = null;
    //--------------------------------------
    void Awake()
    {
        gridSize = 1f;
        m_arroyObj = new Dictionary<uint, CUnit>();
        m_dictTroop = new Dictionary<uint, CTroop>();

        iActionSkilling = false;
        m_enable = true;
        m_perpetually = 0;
        m_skipStatus = false;
    }
    // Use this for initialization
    void Start()
    {
        // initAmbush repeats this lookup if it is still null, in case it runs before Start.
        nDrawGizmos = this.gameObject.transform.GetComponent<CDrawGizmos>();

        iActionSkilling = false;
        m_enable = true;
        m_perpetually = 0;
        m_skipStatus = false;
    }
    void Update()
    {
        // Timers stay frozen until the battle logic exists and reports both ready and started.
        if (m_battleManager == null || m_battleManager.GetBattlefieldLodgic() == null || !m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !m_battleManager.GetBattlefieldLodgic().StartFight_Bool)
        {
            return;
        }
        // Snaps tiny or negative leftovers to zero: with 0.01 left and a 0.016 frame the value
        // becomes -0.006, and on the next frame it is set to 0.
        _skillTime = _skillTime <= 0.000001f ? 0 : _skillTime - Time.deltaTime;
        
        m_curTime += Time.deltaTime;
        // Clamping keeps m_curTime from growing without bound between triggers; UpdateExt only
        // checks that it has reached the interval.
        if (m_curTime >= m_intervalTime)
        {
            m_curTime = m_intervalTime;
        }
    }
    public bool SetData(Ambush_Kid nAmbush_Kid)
    {
        m_Ambush_Kid = nAmbush_Kid;
        return true;
    }
    public bool initAmbush(BattleManager nBattleManager, AmbushManager nAmbushManager, Ambush_Kid nAmbush_Kid)
    {
        m_battleManager = nBattleManager;
        m_AmbushManager = nAmbushManager;
        if (nDrawGizmos == null)
        {
            nDrawGizmos = this.gameObject.transform.GetComponent<CDrawGizmos>();
        }

        float width = GridSize * (nAmbush_Kid.rect / 100);
        float height = GridSize * (nAmbush_Kid.rect % 100);

        if (m_arroyObj == null)
        {
            m_arroyObj = new Dictionary<uint, CUnit>();
        }

        iActionSkilling = false;
        m_skipStatus = false;
        m_Camp = (Camp)nAmbush_Kid.aCamp;
        // These three fields come from the record stored by SetData, not from the nAmbush_Kid
        // argument, so SetData has to be called with the same data first.
        m_rect = m_Ambush_Kid.rect;
        m_radius = m_Ambush_Kid.radius;
        m_intervalTime = m_Ambush_Kid.intervalTime;
        // Starting at the full interval makes the first detection fire at once instead of after
        // one interval.
        m_curTime = m_intervalTime;
        m_key = nAmbush_Kid.key;
        m_sid = nAmbush_Kid.sid;

        m_enable = true;
        m_perpetually = nAmbush_Kid.perpetually;

        m_BattleSequenceSkillInfo = new BattleSequenceSkillInfo();
        // Fills the sequence (effects, delays and sub-skills) for the skill id; TriggerAmbush
        // later reads it.
        BattleSkillsManager.Instance.GetSequenceSkillInfo(m_sid, ref m_BattleSequenceSkillInfo);

        int _idd = 1000;
        int _id = nAmbush_Kid.lev + (nAmbush_Kid.inlev * _idd) + (nAmbush_Kid.starLev * _idd * _idd);
        // Adjusts the loaded sequence in place for the trap's level, inner level and star level.
        BattleSkillsManager.Instance.UpdateSkillInfo(ref m_BattleSequenceSkillInfo, nAmbush_Kid.lev, nAmbush_Kid.inlev, nAmbush_Kid.starLev);
        return true;
    }

    public bool IsDestroy()
    {
        // Only a non-perpetual trap that has already fired, whose action flag has cleared and
        // whose cast timer has run out counts as finished.
        if (!m_enable && !this.iActionSkilling && _skillTime <= 0 && m_perpetually == 0)
        {
            return true;
        }

        return false;
    }
    public void SetSkip(bool nSkip)
    {
         m_skipStatus = nSkip;
    }
    public void UpdateExt()
    {
        if (!m_enable)
        {
            return;
        }

        // Clearing before each check keeps units from an earlier frame from counting as present
        // now.
        m_arroyObj.Clear();
        bool iOK = GetDestinationObjects(this.gameObject.transform.position, m_rect, m_radius, ref m_arroyObj);//rect半径
        // iOK is the result of the grid manager's collection call and is what lets the trap fire.
        if (iOK)
        {
            if (m_curTime >= m_intervalTime)
            {
                // The timer resets and one-shot traps disable even if TriggerAmbush returns false
                // because a cast is still running.
                m_curTime = 0;
                TriggerAmbush(m_BattleSequenceSkillInfo);
                if (m_perpetually == 0)
                {
                    m_enable = false;
                }
                else
                {
                    m_enable = true;
                }
            }
            
        }
        
    }

    //type:半径/矩行
    private bool GetDestinationObjects(Vector3 mouseTargetPos, int rect, float radius, ref Dictionary<uint, CUnit> _arroyObj, bool iShow = false)
    {
        bool ret = false;
        
        // Rect 305 gives a 3×5-cell area, so with GridSize 1 the half width is 1.5 and the half
        // height 2.5; the integer division happens before the float multiply.
        if (rect > 100)
        {
            float width = GridSize * (rect / 100) / 2;
            float height = GridSize * (rect % 100) / 2;
            Quaternion rotation = this.transform.rotation;

            // Corners are built in the trap's rotated frame: rect1 back-left, rect2 back-right,
            // then rect3 and rect4 shifted forward by the full height to the front-left and
            // front-right.
            Vector3 rect1 = (this.transform.position + rotation * Vector3.left * width + rotation * Vector3.back * height);
            Vector3 rect2 = (this.transform.position + rotation * Vector3.right * width + rotation * Vector3.back * height);
            Vector3 rect3 = rect1 + rotation * Vector3.forward * height * 2;
            Vector3 rect4 = rect2 + rotation * Vector3.forward * height * 2;
            if (nDrawGizmos != null)
            {
                nDrawGizmos.DrawRect = true;
                nDrawGizmos.SetRect(rect1, rect2, rect3, rect4);
            }
            // Corners are passed front-left, front-right, back-right, back-left, which walks round
            // the rectangle in order; results go into m_arroyObj.
            ret = m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRect(rect3, rect4, rect2, rect1, ref m_arroyObj);
        }
        else
        {
            // A circle with radius of 0.5 or less collects nothing and reports false.
            if (radius <= 0.5f)
            {
                return false;
            }
            if (nDrawGizmos != null)
            {
                nDrawGizmos.DrawCircle = true;
                nDrawGizmos.Radius = radius;
            }

            // The circle is tested on the ground plane, using the trap's x and z.
            ret = m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(this.transform.position.x, this.transform.position.z, radius, ref m_arroyObj, 0);
        }
        
        return ret;
    }

    public bool TriggerAmbush(BattleSequenceSkillInfo nBattleSequenceSkillInfo)
    {
        if (nBattleSequenceSkillInfo == null)
        {
            return false;
        }
        // A new cast waits until both the action flag from the last cast and its _skillTime have
        // cleared.
        if (iActionSkilling || _skillTime > 0)
        {
            return false;
        }
        SkillsType _utype = (SkillsType)nBattleSequenceSkillInfo._utype;
        int _cd = nBattleSequenceSkillInfo._cd;
        int _cdtype = nBattleSequenceSkillInfo._cdtype;
        string _actionName = nBattleSequenceSkillInfo._actionName;
        float _intervalTime = nBattleSequenceSkillInfo._intervalTime;
        string _effectMode = nBattleSequenceSkillInfo._effectMode;
        string _effectPath = nBattleSequenceSkillInfo._effectPath;
        List<BattleSkillInfo> _battleSkillInfoVec = nBattleSequenceSkillInfo._battleSkillInfoVec;
        float _sustainTime = nBattleSequenceSkillInfo._sustainTime;
        float _delay_takehand = nBattleSequenceSkillInfo._delay_takehand;
        float _delay_logic = nBattleSequenceSkillInfo._delay_logic;
        float _shake = nBattleSequenceSkillInfo._shake;
        float _delay_shakeTime = nBattleSequenceSkillInfo._delay_shakeTime;
        int _moveType = nBattleSequenceSkillInfo._moveType;
        int _breakIn = nBattleSequenceSkillInfo._breakIn;
        string _immuneBufInfo = nBattleSequenceSkillInfo._immuneBufInfo;
        List<float> _intervalTimeList = nBattleSequenceSkillInfo._intervalTimeList;

        // The literal string "null" from the config is treated the same as a missing effect.
        if (_effectMode != null && !_effectMode.Equals("null") && !m_skipStatus)
        {
            StartCoroutine(PlayEffect_TakeHand_IE(_effectMode, _delay_takehand, _sustainTime));
        }

        iActionSkilling = true;
        // The action flag clears once the hand delay plus the sustain time have passed.
        StartCoroutine(UseSkill_Unit_Callback(_actionName, (_sustainTime + _delay_takehand)));

        // The target point is the trap's position at trigger time, so every delayed sub-skill uses
        // the same point.
        Vector3 mouseTargetPos = this.transform.position;
        // With 3 sub-skills and a 0.5 s interval, _skillTime becomes 1.5 s; the guard above means
        // the current value is already at most zero here.
        float riqTime = _battleSkillInfoVec.Count * _intervalTime;
        _skillTime = _skillTime <= riqTime ? riqTime : _skillTime;
        for (int i = 0; i < _battleSkillInfoVec.Count; i++)
        {
            BattleSkillInfo _battleSkillInfo = _battleSkillInfoVec[i];
            // Sub-skill i starts at i*interval + logic delay + hand delay, so with 0.5, 0.2 and
            // 0.3 they start at 0.5, 1.0 and 1.5 s; only the first one plays its mode effect.
            StartCoroutine(UseSkill__Base_IE(_battleSkillInfo, mouseTargetPos, (i * _intervalTime) + _delay_logic + _delay_takehand, i, (i == 0)));
        }
        return true;
    }
    private IEnumerator PlayEffect_TakeHand_IE(string effectName, float delay, float removeDelay)
    {
        // A negative sustain time is clamped so the pooled effect is returned right away instead.
        removeDelay = removeDelay <= 0 ? 0 : removeDelay;
        yield return Yielders.GetWaitForSeconds(delay);
        {
            GameObject meshEffect = BattlePrefabManager.Instance.GetBattlePoolObject(effectName);
            if (meshEffect != null)
            {
                Vector3 position = meshEffect.transform.localPosition;
                Quaternion rotation = meshEffect.transform.localRotation;
                // Reparents under the trap's Bip/Particle_View child while keeping the prefab's
                // own local offset and rotation, with scale reset to one.
                meshEffect.transform.parent = this.transform.Find("Bip/Particle_View").transform;
                meshEffect.transform.localPosition = position;
                meshEffect.transform.localScale = Vector3.one;
                meshEffect.transform.localRotation = rotation;

                StartCoroutine(ReturnSkill_IE(meshEffect, effectName, removeDelay));
            }
        }
    }
    private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        // Pooled objects are given back under the same name they were fetched with.
        BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
    }

    private IEnumerator UseSkill_Unit_Callback(string actionName, float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        iActionSkilling = false;
    }

    private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        bool _enable = battleSkillInfo._enable;
        // An enabled entry runs normally; a disabled one does nothing this time and has its flag
        // switched to true.
        if (_enable)
        {
            string _modeName = battleSkillInfo._modeName;
            string _projectile = battleSkillInfo._projectile;
            STarget _sTarget = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _sDelay_takeHand = battleSkillInfo._sDelay_takeHand;
            float _sDelay_hithand = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType)battleSkillInfo._scope;

            switch (_trajectory)
            {
                case Trajectory.Common:
                    // Hit logic runs after the sub-skill's own hand delay, on top of the delay
                    // already waited above.
                    StartCoroutine(Logic_IE(targetPositon, false, battleSkillInfo, _sDelay_takeHand, nIndex));

                    if (_modeName != null && !_modeName.Equals("null") && iPlayEffect && !m_skipStatus)
                    {
                        StartCoroutine(PlaySkill_TakeHand_IE(targetPositon, _sTarget, _modeName, battleSkillInfo, _sDelay_takeHand));
                    }
                    break;
                // Bullet and Disperse trajectories do nothing for ambushes.
                case Trajectory.Bullet:
                    break;
                case Trajectory.Disperse:
                    break;
            }
        }
        else
        {
            battleSkillInfo._enable = !battleSkillInfo._enable;
        }
    }

    private IEnumerator PlaySkill_TakeHand_IE(Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        GameObject tempObj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);
        if (tempObj != null)
        {
            // Other-targeted effects sit beside the trap under its parent at the target point,
            // raised by the pooled object's current height; otherwise they attach to the trap at
            // its origin.
            if (_target == STarget.Other)
            {
                tempObj.transform.parent = this.transform.parent;
                Vector3 UpSetHeight = tempObj.transform.position.y * Vector3.up;
                tempObj.transform.position = targetPositon + UpSetHeight;
            }
            else
            {
                tempObj.transform.parent = this.transform;
                tempObj.transform.localPosition = Vector3.zero;
            }

            {
                float _sustainTime = battleSkillInfo._sustainTime;         //("持续时间");
                StartCoroutine(ReturnSkill_IE(tempObj, nameStr, _sustainTime));
            }

            
        }
    }

    //计算逻辑
    private void Single_Skill_Logic_IE(Vector3 mouseTargetPos, BattleSkillInfo battleSkillInfo, ref Dictionary<uint, CUnit> nArroyObj, int nIndex)
    {
        Nocuity nocuity = (Nocuity)battleSkillInfo._nocuity;
        Impacts impacts = (Impacts)battleSkillInfo._impacts;
        // Units more than 10000 away are never picked, and with <= a tie goes to the unit
        // enumerated later.
        float minDis = 10000;
        float dis = 0;
        CUnit arroyObj = null;
        if (nArroyObj != null && nArroyObj.Count > 0)
        {
            Dictionary<uint, CUnit>.Enumerator it = nArroyObj.GetEnumerator();
            while (it.MoveNext())
            {
                dis = Vector3.Distance(mouseTargetPos, it.Current.Value.gameObject.transform.position);
                if (dis <= minDis)
                {
                    minDis = dis;
                    arroyObj = it.Current.Value;
                }
            }
        }

        if (arroyObj != null)
        {
            bool isDeath = arroyObj.UnitIsDead();   //血量为0或者状态为死亡
            if (!isDeath)
            {
                // Harm applies to an enemy under Opposite or to anyone under Both; a nearest unit
                // that fits neither rule gets no effect.
                if ((nocuity == Nocuity.Opposite && (int)m_Camp != arroyObj.GetAttributeManager().GetCamp() && impacts == Impacts.Harm) ||
                    (nocuity == Nocuity.Both && impacts == Impacts.Harm))
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(null, ref arroyObj, battleSkillInfo, false, mouseTargetPos, nIndex, null, this, null, null);
                }
                else if ((nocuity == Nocuity.Friendly && (int)m_Camp == arroyObj.GetAttributeManager().GetCamp() && impacts == Impacts.Assist) ||
                     (nocuity == Nocuity.Both && impacts == Impacts.Assist))
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.AssistFuntion(null, ref arroyObj, battleSkillInfo, mouseTargetPos, nIndex, null, this, null);
                }
            }

        }

    }
    private void Part_Skill_Logic_IE(Vector3 mouseTargetPos, BattleSkillInfo battleSkillInfo, ref Dictionary<uint, CUnit> nArroyObj, int num, int nIndex)
    {
        Nocuity nocuity = (Nocuity)battleSkillInfo._nocuity;
        Impacts impacts = (Impacts)battleSkillInfo._impacts;

        // Only units that are actually harmed or assisted count toward num; dead or wrong-camp
        // units are passed over without using up a slot, and a num of 0 or less affects nobody.
        int cout = 0;
        if (nArroyObj != null && nArroyObj.Count > 0)
        {
            foreach (KeyValuePair<uint, CUnit> item in nArroyObj)
            {
                // At most num units are harmed or assisted, taken in the dictionary's enumeration
                // order rather than by distance.
                if (cout >= num)
                {
                    break;
                }
                CUnit _aroObj = item.Value;
                if (_aroObj != null)
                {
                    bool isDeath = _aroObj.UnitIsDead();  //血量为0或者状态为死亡
                    if (!isDeath)
                    {
                        if ((nocuity == Nocuity.Opposite && (int)m_Camp != _aroObj.GetAttributeManager().GetCamp() && impacts == Impacts.Harm) ||
                            (nocuity == Nocuity.Both && impacts == Impacts.Harm))
                        {
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(null, ref _aroObj, battleSkillInfo, false, mouseTargetPos, nIndex, null, this, null, null);
                            cout++;
                        }
                        else if ((nocuity == Nocuity.Friendly && (int)m_Camp == _aroObj.GetAttributeManager().GetCamp() && impacts == Impacts.Assist) ||
                         (nocuity == Nocuity.Both && impacts == Impacts.Assist))
                        {
                            m_battleManager.GetBattlefieldLodgic().m_skillLogic.AssistFuntion(null, ref _aroObj, battleSkillInfo, mouseTargetPos, nIndex, null, this, null);
                            cout++;
                        }
                    }
                   
                }
            }
        }
    }
    private IEnumerator Logic_IE(Vector3 targetPositon, bool iHit, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
    {
        // The area is collected again after the delay, so units that moved in or out since the
        // trigger are taken into account.
        yield return Yielders.GetWaitForSeconds(delay);

        ScopeType _scope = (ScopeType)battleSkillInfo._scope;
        int _atk = battleSkillInfo._atk;//攻击力
        float _radius = battleSkillInfo._radius;//半径
        int _rect = battleSkillInfo._rect;//矩行
        Nocuity _nocuity = (Nocuity)battleSkillInfo._nocuity;
        Impacts _impacts = (Impacts)battleSkillInfo._impacts;
        string _endMode = battleSkillInfo._endMode;
        int _endModeCategory = battleSkillInfo._endModeCategory;
        int _acount = battleSkillInfo._acount;

        Vector3 mouseTargetPos = targetPositon;
        switch (_scope)
        {
            case ScopeType.Single:
            case ScopeType.MultipleSingle:
                if (_impacts == Impacts.Summon)
                {
                    // Summon skills skip target collection entirely and go straight to the skill
                    // logic's ambush summon.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.SummonFunction_Ambush(this, battleSkillInfo, mouseTargetPos, "CAmbush");
                }
                else
                {
                    m_arroyObj.Clear();
                    m_dictTroop.Clear();
                    // The area uses the sub-skill's own rect and radius rather than the trap's,
                    // but is still centred on the trap's transform; this refill replaces the set
                    // UpdateExt used.
                    GetDestinationObjects(mouseTargetPos, _rect, _radius, ref m_arroyObj);
                    Single_Skill_Logic_IE(mouseTargetPos, battleSkillInfo, ref m_arroyObj, nIndex);
                }
                
                break;
            case ScopeType.Part:
            case ScopeType.MultiplePart:
            case ScopeType.SelfOffsetPosPart:
                m_arroyObj.Clear();
                m_dictTroop.Clear();
                GetDestinationObjects(mouseTargetPos, _rect, _radius, ref m_arroyObj, true);
                // _acount caps how many units one Part sub-skill can hit or assist.
                Part_Skill_Logic_IE(mouseTargetPos, battleSkillInfo, ref m_arroyObj, _acount, nIndex);
                break;
            // FullField, Team and Race scopes have no effect when cast by an ambush.
            case ScopeType.FullField:
                break;
            case ScopeType.Team:
                break;
            case ScopeType.Race:
                break;
        }
    }
}
