/*
 * Collects the statistics for one battle's report: side totals of damage, healing, defence
 * reduction and kills, per-troop records, per-side skill usage, and a snapshot of each unit's
 * properties. Battle code feeds it through the Update methods as events happen. Per-troop updates
 * look up the troop id and silently skip ids that InitTroopsData has not registered, so a troop
 * must be registered before its numbers count. At the end, SetWarEnd stores the result and builds
 * a hashed check string, and UpdateStatisticalCasualties reads the live troops from BattleManager
 * to build casualty lists per side. ClearData releases the collections, after which the
 * null-guarded methods do nothing or return 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using LuaFramework;

public partial class BattlefieldReports
{
	int m_monsterid;
    /// <summary>
    /// Stored by SetBattleType; no shown method reads it.
    /// </summary>
    int m_battleType;

    /// <summary>
    /// Result code from SetWarEnd. It is part of both the hashed check string and m_ResultItems, so
    /// it must be set before SetResultPwd runs.
    /// </summary>
    int m_war_end;

    /// <summary>
    /// Summed from UpdateTotalTime deltas, in whatever unit the caller passes.
    /// </summary>
    float m_TotalTime;

    /// <summary>
    /// Only negative offsets reach this total, so a side's damage reads as zero or below.
    /// </summary>
    int m_HarmValue_1;												//输出伤害量(参战人员)
	int m_HarmValue_2;												//输出伤害量(敌军)

	/// <summary>
	/// Both round counters only grow, because UpdateCurRoundCount and SetMaxRoundCount each add
	/// their argument.
	/// </summary>
	int m_curRoundCount;
	int m_maxRoundCount;

	int m_CureValue_1;												//输出治疗量(参战人员)
	int m_CureValue_2;												//输出治疗量(敌军)

	int m_be_Killed_Num_1;											//被杀死的小怪数量(参战人员)
	int m_be_Killed_Num_2;											//被杀死的小怪数量(敌军)

	int m_Troop_Num_1;												//出场兵团数(参战人员)
	int m_Troop_Num_2;												//出场兵团数(敌军)

	int m_DefenseValue_1;											//承受防御减免(参战人员)
	int m_DefenseValue_2;											//承受防御减免(敌军)

	/// <summary>
	/// Keyed by troop Tid. The per-side lists below hold the same CTroopsData objects, so an update
	/// made through this dictionary is also seen through GetTroopData.
	/// </summary>
	Dictionary<uint, CTroopsData> m_troopsData_RecordDic;					//兵团信息数据集群
	List<CTroopsData>			  m_troopDataList_1;
	List<CTroopsData>             m_troopDataList_2;

	Dictionary<int, Reports_Skills>	m_Camp_SkillDic_1;						//我方 技能信息缓存集群
	Dictionary<int, Reports_Skills> m_Camp_SkillDic_2;                      //敌方 技能信息缓存集群

    List<uint>					  m_Destruction_Of_An_ArmyList_1;			//记录全歼的兵团
    List<uint>                    m_Destruction_Of_An_ArmyList_2;           //记录全歼的兵团
                                    
    /// <summary>
    /// Key is the side number. Each list is filled by UpdateStatisticalCasualties.
    /// </summary>
    Dictionary<int, List<Report_Troop>> m_StatisticalCasualtiesDic;         //伤员统计队列集群   

    /// <summary>
    /// Holds "Randomid,result" as built by SetResultPwd. For example, it is "64500,1" when Randomid
    /// is 64500 and the result is 1.
    /// </summary>
    string						m_ResultItems;							//战果物品


    /// <summary>
    /// Lowercase hex MD5 digest (32 characters) built by SetResultPwd. It stays null until
    /// SetWarEnd or SetResultPwd runs.
    /// </summary>
    string m_ResultPwdStr;																	//校验参数

	/// <summary>
	/// Unit property snapshots, keyed by the unit UID cast to int.
	/// </summary>
	Dictionary<int, UnitPropertyInfo> m_UnitPropertyInfoDic;					

	public BattlefieldReports()													//数据初始化
	{
		m_troopsData_RecordDic = new Dictionary<uint, CTroopsData> ();
		m_UnitPropertyInfoDic = new Dictionary<int, UnitPropertyInfo> ();

        m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
        // A GameObject must exist at the path EnvironmentRoot/BattleRoot when this is constructed.
        // Without it, GetComponent is called on a null reference.
        m_battleManager = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();

		m_TotalTime = 0;

		m_HarmValue_1 = 0;
		m_HarmValue_2 = 0;

		m_CureValue_1 = 0;
		m_CureValue_2 = 0;

		m_be_Killed_Num_1 = 0;
		m_be_Killed_Num_2 = 0;

		m_Troop_Num_1 = 0;
		m_Troop_Num_2 = 0;

		m_DefenseValue_1 = 0;
		m_DefenseValue_2 = 0;

		m_troopDataList_1 = new List<CTroopsData>();
		m_troopDataList_2 = new List<CTroopsData>();

		m_Camp_SkillDic_1 = new Dictionary<int, Reports_Skills> ();
		m_Camp_SkillDic_2 = new Dictionary<int, Reports_Skills> ();

		m_Destruction_Of_An_ArmyList_1 = new List<uint>(); 
		m_Destruction_Of_An_ArmyList_2 = new List<uint>();

		m_StatisticalCasualtiesDic = new Dictionary<int, List<Report_Troop>>();
		m_war_end = 0;
		m_curRoundCount = 0;
		m_maxRoundCount = 0;
	}

	~BattlefieldReports()
	{

	}

    /// <summary>
    /// Empties the collections and nulls the fields. Afterwards, per-troop updates and getters hit
    /// their null guards and return early or return 0.
    /// </summary>
    public void ClearData()				//数据清除
	{
		m_troopsData_RecordDic.Clear ();
		m_troopsData_RecordDic = null;

		m_troopDataList_1.Clear();
		m_troopDataList_2.Clear();
		m_troopDataList_1 = null;
		m_troopDataList_2 = null;

		m_Camp_SkillDic_1.Clear ();
		m_Camp_SkillDic_1 = null;
		m_Camp_SkillDic_2.Clear ();
		m_Camp_SkillDic_2 = null;

		m_Destruction_Of_An_ArmyList_1.Clear ();
		m_Destruction_Of_An_ArmyList_2.Clear ();
		m_Destruction_Of_An_ArmyList_1 = null;
		m_Destruction_Of_An_ArmyList_2 = null;
        // Walks each side's casualty list and clears each troop's soldier list before clearing the
        // side list itself.
        foreach (KeyValuePair<int, List<Report_Troop>> report in m_StatisticalCasualtiesDic)
        {
            List<Report_Troop> nList = report.Value;
            if (nList != null)
            {
                for (int i = 0; i < nList.Count; i++)
                {
                    Report_Troop nReport_Troop = nList[i];
                    if (nReport_Troop.soldierList != null && nReport_Troop.soldierList.Count > 0)
                    {
                        for (int j = 0; j < nReport_Troop.soldierList.Count; j++)
                        {
                            Report_Unit nReport_Unit = nReport_Troop.soldierList[j];
                            nReport_Unit = null;
                        }
                        nReport_Troop.soldierList.Clear();
                        nReport_Troop.soldierList = null;
                    }
                    nReport_Troop = null;
                }
                nList.Clear();
                nList = null;
            }
        }

        m_StatisticalCasualtiesDic.Clear();
        m_StatisticalCasualtiesDic = null;
		if (m_UnitPropertyInfoDic != null)
        {
            foreach (KeyValuePair<int, UnitPropertyInfo> propertyInfo in m_UnitPropertyInfoDic)
            {
                UnitPropertyInfo nInfo = propertyInfo.Value;
                if (nInfo != null)
                {
                    nInfo = null;
                }
            }
            m_UnitPropertyInfoDic.Clear();
			m_UnitPropertyInfoDic = null;
        }
	}

	/// <summary>
	/// Registers a troop only the first time its Tid is seen. The CTroopsData is built from
	/// TroopsData_Record and placed on side list 1 when Camp is 1, or on list 2 for any other camp.
	/// The unit property snapshots are refreshed on every call, including calls for a troop already
	/// registered.
	/// </summary>
	public void InitTroopsData(ref CTroop nTroop)	//初始化兵团信息数据
	{
		if (m_troopsData_RecordDic == null || nTroop == null) 
		{
			return;
		}
		if (!m_troopsData_RecordDic.ContainsKey(nTroop.Tid)) 
		{
			CTroopsData nTroopsData = new CTroopsData();
			nTroopsData.GetTroopData(nTroop.TroopsData_Record);
			m_troopsData_RecordDic.Add(nTroop.Tid, nTroopsData);
			if (nTroop.Camp == 1) 
			{
				m_troopDataList_1.Add(nTroopsData);
			} 
			else 
			{
				m_troopDataList_2.Add(nTroopsData);
			}
		}

		//初始化兵士属性数据
		if (nTroop.UnitsMap != null) 
		{
			foreach (KeyValuePair<uint, CUnit> kv in nTroop.UnitsMap) 
			{
				this.UpdateUnitPropertyInfoDic (kv.Value);
			}
		}
	}

	/// <summary>
	/// Removes the troop record from the dictionary and from its side list, picked by the same Camp
	/// == 1 rule. Unit property snapshots and destruction lists keep their entries for that troop.
	/// </summary>
	public void UnInitTroopsData(ref CTroop nTroop)	//卸载兵团信息数据
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey(nTroop.Tid)) 
		{
			CTroopsData nTroopsData = m_troopsData_RecordDic[nTroop.Tid];
			m_troopsData_RecordDic.Remove(nTroop.Tid);
			if (nTroop.Camp == 1) 
			{
				m_troopDataList_1.Remove(nTroopsData);
			} 
			else 
			{
				m_troopDataList_2.Remove(nTroopsData);
			}
			nTroopsData = null;
		}
	}

	/// <summary>
	/// Keeps one snapshot per unit UID. An existing entry is updated in place through
	/// CopyUnitProperty, so it always holds the latest values passed in.
	/// </summary>
	public void UpdateUnitPropertyInfoDic(CUnit cUnit)	//兵士对应的属性信息
	{
		if (m_UnitPropertyInfoDic == null || cUnit == null) 
		{
			return;
		}
        if (m_UnitPropertyInfoDic.ContainsKey ((int)cUnit.GetAttributeManager ().GetUID ()))		//已经有战斗数据
        {
			m_UnitPropertyInfoDic [(int)cUnit.GetAttributeManager ().GetUID ()].CopyUnitProperty(cUnit);
		} 
		else 
		{
			UnitPropertyInfo unitPropertyInfo = new UnitPropertyInfo (cUnit);
			m_UnitPropertyInfoDic.Add ((int)cUnit.GetAttributeManager ().GetUID (), unitPropertyInfo);
		}
	}

 	public Dictionary<int, UnitPropertyInfo> GetUnitPropertyInfoDic()
	{
		return m_UnitPropertyInfoDic;
	}

    /// <summary>
    /// The result is stored before SetResultPwd runs because the hash includes it. The unit
    /// property dictionary and the battle type are then passed through Util.CallMethod to
    /// HandleBattleData's setCheckSoldierPropertyData.
    /// </summary>
    public void SetWarEnd(int result)			//设置战斗结果
	{
        this.m_war_end = result;
		this.SetResultPwd ();//设置战斗参数


		Util.CallMethod("HandleBattleData", "setCheckSoldierPropertyData", m_UnitPropertyInfoDic,BattleResourcesManager.Instance.BattleType);
	}

	/// <summary>
	/// Builds the check string. A time-based number, the result, the server random number and the
	/// role id are joined as decimal text, parsed as a long, XORed with a fixed constant and hashed
	/// with MD5. The joined digits must fit in a long for long.Parse to succeed.
	/// </summary>
	public void SetResultPwd()					//设置校验参数							
	{

        int roleid = 0;
		RoleDataManager roleDataManager = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
        if (roleDataManager != null)
        {
			// The role id stays 0 when no RoleDataManager is returned.
			roleid = roleDataManager.getRoleData().RoleId;
       	}

		int server_RandomNum = BattleResourcesManager.Instance.ServerRandomNum;
		// A zero minute or hour is treated as 1, so it does not zero the product. For example,
		// 10:30:15.200 gives (15 + 200) * 30 * 10 = 64500.
		int Randomid = (DateTime.Now.Second + DateTime.Now.Millisecond) * (DateTime.Now.Minute==0?1:DateTime.Now.Minute) * (DateTime.Now.Hour==0?1:DateTime.Now.Hour);

		string baseStr = string.Format("{0}{1}{2}{3}", Randomid, this.m_war_end, server_RandomNum, roleid);

		this.m_ResultItems = string.Format ("{0},{1}", Randomid, this.m_war_end);

		long nLong =long.Parse (baseStr);
		long nLong1 = nLong ^ 90702143304;
		baseStr = string.Format ("{0}", nLong1);

        string pwd = string.Empty;

        MD5 md5 = MD5.Create();
        // UTF-8 bytes of the XORed value's decimal text are hashed. Each of the 16 digest bytes
        // becomes two lowercase hex digits.
        byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(baseStr));
        for (int i = 0; i < s.Length; i++)
        {
            pwd = pwd + s[i].ToString("x2");
        }

		this.m_ResultPwdStr = pwd;
	}

    public void SetMonsterID(int monster)
    {
        m_monsterid = monster;
    }
    public void SetBattleType(int ntype)
    {
        m_battleType = ntype;
    }

    /// <summary>
    /// Appends the tid to the list of the troop's recorded camp (camp 1 to list 1, any other camp
    /// to list 2). Unregistered tids are ignored, and repeated calls add the tid again.
    /// </summary>
    public void Total_Destruction_Of_An_Army(uint tid)		//记录全歼的兵团
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) 	
		{
			CTroopsData nTroopsData = m_troopsData_RecordDic [tid];
			if (nTroopsData.Camp == 1) 
			{
				m_Destruction_Of_An_ArmyList_1.Add (tid);
			} 
			else 
			{
				m_Destruction_Of_An_ArmyList_2.Add (tid);
			}
		}
	}

	/// <summary>
	/// Records a skill only when its config sub-type is 0 and its type is Initiative, Passive_Skill
	/// or Boss_Generals_Skill. A sid missing from BattleSequenceSkillInfoDic leaves the type at 0
	/// and name "Name", so it is recorded only if UType has a member equal to 0 among those three.
	/// </summary>
	public void UpdateSkillInfo_Camp(int sid, int harmValue, int cureValue, CUnit sender = null,CHero hero = null)							  //技能对对应的配置表中级以上的技能信息进行统计
	{
		string nSkillName = "Name";
		int	   nUType     = 0;
		int    nUTypeMini = 0;
		if (BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey (sid)) 
		{
			nSkillName = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[sid]._name;
			nUTypeMini = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[sid]._utypeMini;
			nUType 	   = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[sid]._utype;
		}

        // Because && binds tighter than ||, this tests whether the sender is Self or the hero is
        // Self. Self is checked first, so a Self sender together with an Enemy hero counts for
        // side 1.
        if (sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Self || hero != null && hero.GetCamp() == (int)Camp.Self)
        {
            if (!m_Camp_SkillDic_1.ContainsKey(sid))
            {
				if (nUTypeMini == 0) 						// 必须为主动技能
				{
					if (nUType == (int)UType.Initiative || nUType == (int)UType.Passive_Skill || nUType == (int)UType.Boss_Generals_Skill) 
					{
						// Records are keyed by skill id alone, so one entry merges every caster of
						// that skill. The constructor receives the first sender's TID, or 0 when
						// only a hero is given. The use count is raised once on creation.
						Reports_Skills nReports_Skills = new Reports_Skills (sender == null ? 0 : sender.GetAttributeManager().GetTID (), sid, nSkillName, harmValue, cureValue);
						nReports_Skills.UpdateUseSkillCount ();
						m_Camp_SkillDic_1.Add (sid, nReports_Skills);
					}
				}
            }
            else
            {
				if (nUTypeMini == 0) 						// 必须为主动技能
				{
					if (nUType == (int)UType.Initiative || nUType == (int)UType.Passive_Skill || nUType == (int)UType.Boss_Generals_Skill) 
					{
						Reports_Skills nReports_Skills = m_Camp_SkillDic_1[sid];
						// Later calls add damage and healing without raising the use count.
						// Further uses are counted through UpdateUseSkillIdCount.
						nReports_Skills.UpdateInfo (harmValue, cureValue);
					}
				}
            }
        }
        else if (sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Enemy || hero != null && hero.GetCamp() == (int)Camp.Enemy)
        {
            if (!m_Camp_SkillDic_2.ContainsKey(sid))
            {
				if (nUTypeMini == 0) 						// 必须为主动技能
				{
					if (nUType == (int)UType.Initiative || nUType == (int)UType.Passive_Skill || nUType == (int)UType.Boss_Generals_Skill) 
					{
						Reports_Skills nReports_Skills = new Reports_Skills (sender == null ? 0 : sender.GetAttributeManager().GetTID (), sid, nSkillName, harmValue, cureValue);
						nReports_Skills.UpdateUseSkillCount ();
						m_Camp_SkillDic_2.Add (sid, nReports_Skills);
					}
				}
            }
            else
            {
				if (nUTypeMini == 0) 						// 必须为主动技能
				{
					if (nUType == (int)UType.Initiative || nUType == (int)UType.Passive_Skill || nUType == (int)UType.Boss_Generals_Skill) 
					{
						Reports_Skills nReports_Skills = m_Camp_SkillDic_2[sid];
						nReports_Skills.UpdateInfo (harmValue, cureValue);
					}
				}
            }
        }
	}

	/// <summary>
	/// Raises the use count only for skills already recorded by UpdateSkillInfo_Camp. An unrecorded
	/// sid, or a camp other than 1 or 2, is ignored.
	/// </summary>
	public void UpdateUseSkillIdCount(int sid, int nCamp)					//技能使用计数统计			
	{
		if (nCamp == 1)
		{
			if (m_Camp_SkillDic_1.ContainsKey(sid))
			{
				Reports_Skills nReports_Skills = m_Camp_SkillDic_1[sid];
				nReports_Skills.UpdateUseSkillCount( );
			}
		}
		else if(nCamp == 2)
		{
			if (m_Camp_SkillDic_2.ContainsKey(sid))
			{
				Reports_Skills nReports_Skills = m_Camp_SkillDic_2[sid];
				nReports_Skills.UpdateUseSkillCount();
			}
		}
	}

	/// <summary>
	/// Only negative offsets are counted. The side is taken from the receiving unit's camp (1 or
	/// 2), and the troop total goes to the receiver's TID.
	/// </summary>
	public void UpdateDefenseValue(int offsetDefense, CUnit receive = null)	//防御求减值统计
	{
		if (offsetDefense >= 0) 
		{
			return;
		}
		if(receive != null && receive.GetAttributeManager().GetCamp() == 1)
		{
			m_DefenseValue_1 += offsetDefense;
		}
		else if(receive != null && receive.GetAttributeManager().GetCamp() == 2)
		{
			m_DefenseValue_2 += offsetDefense;
		}

		if (receive != null) {			//防御减值统计 (去掉了敌军对杀的账目，与战斗报告一致)
			UpdateDefenseValue_Troop (offsetDefense, receive.GetAttributeManager ().GetTID ());
		}
	}

	/// <summary>
	/// Adds num to the troop's KillCount and appends the uid to its KillList when that list exists.
	/// </summary>
	private void UpdateBeKilled_Troop(uint tid, int num, uint uid)		//被击杀统计
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) 
		{
			m_troopsData_RecordDic [tid].KillCount += num;
			if (m_troopsData_RecordDic [tid].KillList != null)
				m_troopsData_RecordDic [tid].KillList.Add (uid);
		}
	}

	/// <summary>
	/// Accumulates each delta. For example, calls of 0.5 and 0.25 give 0.75.
	/// </summary>
	public void UpdateTotalTime(float offsetTime)											//战斗总时间
	{
		m_TotalTime += offsetTime;
	}

	/// <summary>
	/// Overwrites the troop's survival time with TimeCur instead of adding to it.
	/// </summary>
	public void UpdateLifeTime_Troop(uint tid, int TimeCur)									//生存时间统计
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid))
			m_troopsData_RecordDic [tid].SurvivalTime = TimeCur;
	}

	private void UpdateDefenseValue_Troop(int offsetDefense, uint tid)						//承受防御减免统计
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) 
		{
			m_troopsData_RecordDic [tid].Defense += offsetDefense;
		}
	}

	private void UpdateHarmValue_Troop(int offsetHarm, uint tid)						//输出伤害统计
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) 
		{
			m_troopsData_RecordDic [tid].HarmValue += offsetHarm;
		}
	}

	private void UpdateCureValue_Troop(int offsetHarm, uint tid)						//输出治疗统计
	{
		if (m_troopsData_RecordDic == null) 
		{
			return;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) 
		{
			m_troopsData_RecordDic [tid].Treatment += offsetHarm;
		}
	}

	/// <summary>
	/// The sign decides the kind: below zero is damage, zero or above is healing. For example, -120
	/// from a Self unit lowers m_HarmValue_1 and that troop's HarmValue by 120. Side totals accept
	/// a sender, hero or ambush, but troop totals are updated only when a sender unit is given.
	/// </summary>
	public void UpdateHarmValue(int offsetHarm, CUnit sender = null, CHero hero = null, CAmbush nAmbush = null)						//输出伤害统计
	{
		if (offsetHarm < 0) 
		{
			if ((sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Self) || (hero != null && hero.GetCamp() == (int)Camp.Self) || (nAmbush != null && nAmbush.ACamp == Camp.Self))		//小怪 或者 将领 或者 陷阵技能所属的怪物
			{
				m_HarmValue_1 += offsetHarm;
			}
            else if ((sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Enemy) || (hero != null && hero.GetCamp() == (int)Camp.Enemy) || (nAmbush != null && nAmbush.ACamp == Camp.Enemy))
            {
				m_HarmValue_2 += offsetHarm;
            }

			if (sender != null) {
				UpdateHarmValue_Troop (offsetHarm, sender.GetAttributeManager ().GetTID ());
			}
		} else
		{
            if ((sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Self) || (hero != null && hero.GetCamp() == (int)Camp.Self) || (nAmbush != null && nAmbush.ACamp == Camp.Self))
            {
				m_CureValue_1 += offsetHarm;
            }
            else if ((sender != null && sender.GetAttributeManager().GetCamp() == (int)Camp.Enemy) || (hero != null && hero.GetCamp() == (int)Camp.Enemy) || (nAmbush != null && nAmbush.ACamp == Camp.Enemy))
            {
				m_CureValue_2 += offsetHarm;
            }
			if (sender != null) 
			{
				UpdateCureValue_Troop (offsetHarm, sender.GetAttributeManager ().GetTID ());
			}
		}
	}

	public void UpdateCurRoundCount(int roundCount)
	{
		m_curRoundCount += roundCount;
	}

	public int GetCurRoundCount()
	{
		return m_curRoundCount;
	}

	/// <summary>
	/// Adds to the stored maximum rather than replacing it. Two calls of 10 give 20.
	/// </summary>
	public void SetMaxRoundCount(int maxRound)
	{
		m_maxRoundCount += maxRound;
	}

	public int GetMaxRoundCount()
	{
		return m_maxRoundCount;
	}

	public string GetResultItems()
	{
		return m_ResultItems;
	}

	public string GetResultPwdStr()
	{
		return m_ResultPwdStr;
	}

	/// <summary>
	/// Returns the internal list itself, so a caller's changes show up in the report. Any camp
	/// other than 1 gives side 2's list.
	/// </summary>
	public List<CTroopsData> GetTroopData(int nCamp)
	{
		if (nCamp == 1) 
		{
			return m_troopDataList_1;
		}
		return m_troopDataList_2;
	}

	/// <summary>
	/// Side getters like this one return 0 for any camp other than 1 or 2.
	/// </summary>
	public int GetCureValue(int nCamp)
	{

		if (nCamp == 1) 
		{
			return m_CureValue_1;
		}
		else if(nCamp == 2)
		{
			return m_CureValue_2;
		}
		return 0;
	}

	public int GetHarmValue(int nCamp)
	{

		if (nCamp == 1) 
		{
			return m_HarmValue_1;
		}
		else if(nCamp == 2)
		{
			return m_HarmValue_2;
		}
		return 0;
	}

	/// <summary>
	/// Troop getters return 0 for an unregistered tid or after ClearData.
	/// </summary>
	public int GetCureValue_Troop(uint tid)
	{
		if (m_troopsData_RecordDic == null) 
		{
			return 0;
		}

		if (m_troopsData_RecordDic.ContainsKey (tid)) {
			return m_troopsData_RecordDic [tid].Treatment;
		}

		return 0;
	}

	public int GetHarmValue_Troop(uint tid)
	{
		if (m_troopsData_RecordDic == null) 
		{
			return 0;
		}

		if (m_troopsData_RecordDic.ContainsKey (tid)) {
			return m_troopsData_RecordDic [tid].HarmValue;
		}
		
		return 0;
	}

	public float GetTotalTime()
	{
		return m_TotalTime;
	}

	public int GetLifeTime_Troop(uint tid)
	{
		if (m_troopsData_RecordDic == null) 
		{
			return 0;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) {
			return m_troopsData_RecordDic [tid].SurvivalTime;
		}
		
		return 0;
	}

	public int GetBe_Killed_Num(int nCamp)
	{
		if (nCamp == 1) 
		{
			return m_be_Killed_Num_1;
		}
		else if(nCamp == 2)
		{
			return m_be_Killed_Num_2;
		}

		return 0;
	}

	public int GetKilled_Troop(uint tid)
	{
		if (m_troopsData_RecordDic == null) 
		{
			return 0;
		}
		if (m_troopsData_RecordDic.ContainsKey (tid)) {
			return m_troopsData_RecordDic [tid].KillCount;
		}
		return 0;
	}

	public int GetDefansValue(int nCamp)
	{
		if (nCamp == 1) 
		{
			return m_DefenseValue_1;
		}
		else if(nCamp == 2)
		{
			return m_DefenseValue_2;
		}
		return 0;
	}

	public int GetDefansValue_Troop(uint tid)
	{
		if (m_troopsData_RecordDic == null) 
		{
			return 0;
		}

		if (m_troopsData_RecordDic.ContainsKey (tid)) {
			return m_troopsData_RecordDic [tid].Defense;
		}
		
		return 0;
	}

	/// <summary>
	/// Returns null for a camp outside 1..2, or before UpdateStatisticalCasualties has added an
	/// entry for that side.
	/// </summary>
	public List<Report_Troop> GetStatisticalCasualties(int nCamp)
	{
        if (nCamp <= 0 || nCamp > 2)
            return null;
        if (m_StatisticalCasualtiesDic.ContainsKey(nCamp))
            return m_StatisticalCasualtiesDic[nCamp];
        return null;
	}

    #region 获取最终结果伤员列表
    /// <summary>
    /// Each call adds a fresh entry per non-support troop to its side's list, so it should run once
    /// per battle end to avoid duplicate entries.
    /// </summary>
    public void UpdateStatisticalCasualties()																		//其他兵团信息不能丢失
    {
        Dictionary<uint, CTroop> nTroopsDic = m_battleManager.TroopObjDic;
        foreach (KeyValuePair<uint, CTroopsData> kv in m_troopsData_RecordDic)
        {
            uint nTroopID = kv.Value.Tid;
            int nCamp = kv.Value.Camp;
            bool nSupprotTroop = kv.Value.SupportTroop;
			if (nSupprotTroop) 
			{
				continue;
			}
            Report_Troop nReport_Troop = new Report_Troop();
            // A troop counts as still on the field only if BattleManager still holds it with at
            // least one unit.
            if (nTroopsDic.ContainsKey(nTroopID) && nTroopsDic[nTroopID].UnitsMap != null && nTroopsDic[nTroopID].UnitsMap.Count > 0)
            {
                CTroop nTroop = nTroopsDic[nTroopID];
                nReport_Troop._tid = kv.Value.Tid;
                nReport_Troop._destruction = false;
                nReport_Troop._destructionStatus = true;
                nReport_Troop._corpsid = kv.Value.CorpsID;
                nReport_Troop._cid = kv.Value.Cid;
                nReport_Troop._cidStatus = true;
                nReport_Troop._camp = nCamp;
                nReport_Troop.soldierList = new List<Report_Unit>();
                int totalHPCur = 0;

                //兵团信息           
                foreach (KeyValuePair<uint, CUnit> mkv in nTroop.UnitsMap)
                {
                    CUnit nUnit = mkv.Value;
                    Report_Unit nReport_Unit = new Report_Unit();
                    nReport_Unit._modeid = nUnit.GetAttributeManager().GetModeId();
                    nReport_Unit._camp = nUnit.GetAttributeManager().GetCamp();
                    int hp_cur = nUnit.GetAttributeManager().GetCurHp();
                    int hpMax = nUnit.GetAttributeManager().GetMaxHp();
                    // Float division, so a maximum HP of 0 gives infinity or NaN instead of an
                    // exception. For example, 300 of 1200 HP gives 0.25.
                    nReport_Unit._ratio = (float)hp_cur * 1.0f / ((float)hpMax * 1.0f);
                    nReport_Unit._serverId = nUnit.BattleUnitInfo._serverId;
                    nReport_Unit._curHp = hp_cur;
					nReport_Unit._place = nUnit.GetAttributeManager ().GetPlaceID ();
                    nReport_Troop.soldierList.Add(nReport_Unit);
                    totalHPCur += hp_cur;
                }

                // The troop is marked wiped out when its units' current HP sums to 0 or below.
                if (totalHPCur <= 0)											//全歼
                {
                    nReport_Troop._destruction = true;
                }
            }
            else            //对应的兵团已经全歼或者已经撤退	(杀伤小兵 解决战报信息和战斗Info信息统计不一致的问题)
            {
                // Here only destruction, corps id, cid and camp are filled in; the soldier list is
                // not created.
                nReport_Troop._destruction = true;
                nReport_Troop._destructionStatus = true;
                nReport_Troop._corpsid = kv.Value.CorpsID;
                nReport_Troop._cid = kv.Value.Cid;
                nReport_Troop._cidStatus = true;
                nReport_Troop._camp = nCamp;
            }
            if (!m_StatisticalCasualtiesDic.ContainsKey(nCamp))												//第一次列表中没有对应的压栈关系
            {
                List<Report_Troop> nList = new List<Report_Troop>();
                nList.Add(nReport_Troop);
                m_StatisticalCasualtiesDic.Add(nCamp, nList);
            }
            else
            {
                List<Report_Troop> nList = m_StatisticalCasualtiesDic[nCamp];
                nList.Add(nReport_Troop);
            }
        }
    }
    #endregion

    /// <summary>
    /// Non-positive counts are ignored. Self adds to m_be_Killed_Num_1, Enemy to m_be_Killed_Num_2,
    /// and the tid's KillCount and KillList are updated for either camp value.
    /// </summary>
    public void UpdateBeKilled_Num(uint tid, int offsetNum, int nCamp, uint uid)				//被击杀计数
	{
		if (offsetNum <= 0) 
		{
			return;
		}
		if (nCamp == (int)Camp.Self) 		//打死己方
		{
			m_be_Killed_Num_1 += offsetNum;
		} 
        else if (nCamp == (int)Camp.Enemy)//打死敌离
		{
			m_be_Killed_Num_2 += offsetNum;
		}
		UpdateBeKilled_Troop (tid, offsetNum,uid);
	}

	/// <summary>
	/// Increments through the refs once per registered troop: camp 1 goes to num_1 and every other
	/// camp to num_2.
	/// </summary>
	private void UpdateTroopNum(ref int num_1, ref int num_2)													//兵团数量			
	{
                
		foreach (KeyValuePair<uint, CTroopsData> kv in m_troopsData_RecordDic) 
		{
			if (kv.Value.Camp == 1) 
			{
				num_1 ++;
			} 
			else 
			{
				num_2 ++;
			}
		}
	}

	public int GetTroop_Num(int nCamp)
	{
		if (nCamp == 1) 
		{
			return m_Troop_Num_1;
		}
		else if(nCamp == 2)
		{
			return m_Troop_Num_2;
		}
		return 0;
	}

	/// <summary>
	/// Returns the live skill dictionaries, or null for a camp other than 1 or 2.
	/// </summary>
	public Dictionary<int, Reports_Skills> GetStatisticalCasualties_Skill(int nCamp)	//获取技能统计信息
	{
		if (nCamp == 1)
		{
			return m_Camp_SkillDic_1;
		}
		else if(nCamp == 2)
		{
			return m_Camp_SkillDic_2;
		}

		return null;
	}

    #region 暂时用不到

    public void UpdateReport(BattleFightInfo info, int nCamp)												//战报信息更新  
	{
	}

	/// <summary>
	/// Copies the troop fields and rebuilds the soldier list with only model id, ratio and camp per
	/// unit. When the source has no soldiers, the target's existing list is left untouched.
	/// </summary>
	private void GetReportTroop(ref Report_Troop nReport_Troop, Report_Troop info)						//获取Report_Troop，Report_Troop一个建造之后的参数只增不减
	{ 
		nReport_Troop._tid = info._tid;
		nReport_Troop._camp = info._camp;
		nReport_Troop._cid = info._cid;
		nReport_Troop._cidStatus = info._cidStatus;
		nReport_Troop._corpsid = info._corpsid;
		nReport_Troop._destruction = info._destruction;
		nReport_Troop._destructionStatus = info._destructionStatus;
		if (info.soldierList != null && info.soldierList.Count > 0) 
		{
			nReport_Troop.soldierList = new List<Report_Unit> ();
			for (int i = 0; i < info.soldierList.Count; i ++ ) 
			{
				Report_Unit nUnit_Info = info.soldierList[i];
				int modelid = nUnit_Info._modeid;
				float ratio = nUnit_Info._ratio;
				int camp = nUnit_Info._camp;
				Report_Unit nReport_Unit = new Report_Unit ();
				nReport_Unit._modeid = modelid;
				nReport_Unit._ratio = ratio;
				nReport_Unit._camp = camp;
				nReport_Troop.soldierList.Add (nReport_Unit);
			}
		}
	}


	/// <summary>
	/// Logs every unit snapshot. It also sends the dictionary to setCheckSoldierPropertyData with
	/// the fixed value 11 where SetWarEnd passes the battle type.
	/// </summary>
	public void Debug_Report()
	{
		//=========兵团属性打印========
		if (null != m_UnitPropertyInfoDic)
        {
			Debug.Log ("m_UnitPropertyInfoDic.count = " + m_UnitPropertyInfoDic.Count);
			Util.CallMethod("HandleBattleData", "setCheckSoldierPropertyData", m_UnitPropertyInfoDic, 11);
			foreach (KeyValuePair<int, UnitPropertyInfo> propertyInfo in m_UnitPropertyInfoDic)
			{
				UnitPropertyInfo unitPropertyInfo = propertyInfo.Value;
				Debug.Log ("---------------------------分割线-------------------------");
				if (unitPropertyInfo != null)
				{
					Debug.Log("unitPropertyInfo._camp =" + unitPropertyInfo._camp);
					Debug.Log("unitPropertyInfo._uid =" + unitPropertyInfo._uid);
					Debug.Log("unitPropertyInfo._serverId =" + unitPropertyInfo._serverId);
					Debug.Log("unitPropertyInfo._maxHp =" + unitPropertyInfo._maxHp);
					Debug.Log("unitPropertyInfo._atk =" + unitPropertyInfo._atk);
					Debug.Log("unitPropertyInfo._def =" + unitPropertyInfo._def);
					Debug.Log("unitPropertyInfo._mDef =" + unitPropertyInfo._mDef);
					Debug.Log("unitPropertyInfo._crit =" + unitPropertyInfo._crit);
					Debug.Log("unitPropertyInfo._defCrit =" + unitPropertyInfo._defCrit);
					Debug.Log("unitPropertyInfo._hit =" + unitPropertyInfo._hit);
					Debug.Log("unitPropertyInfo._dodge =" + unitPropertyInfo._dodge);
					Debug.Log("unitPropertyInfo._critRatio =" + unitPropertyInfo._critRatio);
					Debug.Log("unitPropertyInfo._defCritRatio =" + unitPropertyInfo._defCritRatio);
					Debug.Log("unitPropertyInfo._hitRatio =" + unitPropertyInfo._hitRatio);
					Debug.Log("unitPropertyInfo._dodgeRatio =" + unitPropertyInfo._dodgeRatio);
					Debug.Log("unitPropertyInfo._recoveryRate =" + unitPropertyInfo._recoveryRate);
					Debug.Log("unitPropertyInfo._sDamageReduce =" + unitPropertyInfo._sDamageReduce);
					Debug.Log("unitPropertyInfo._pDamageReduce =" + unitPropertyInfo._pDamageReduce);
					Debug.Log("unitPropertyInfo._pPenetrability =" + unitPropertyInfo._pPenetrability);
				}
			}


        }
	}



    #endregion
}
