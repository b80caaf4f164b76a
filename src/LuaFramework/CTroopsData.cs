/*
 * Keeps a battle summary for one troop: identity, camp, summed hp, live unit count, attack, level
 * and experience, survival time, skills and kill records. initDTroopsdata must run before
 * UpdateDTroopsdata, because it stores the troop and fetches the config and corps data managers
 * that the update reads. Both methods write into the troop's TroopsData_Record rather than into
 * the instance they are called on. The hp, count and attack totals come from three private passes
 * over the troop's UnitsMap, each counting only units that are not dead and are activated.
 * GetTroopData turns this instance into an independent copy of another record, collections
 * included.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
	public partial class CTroopsData
	{
		private int _corpsid;

		private uint _tid;

		private int _camp;

		private int _cid;

		private string _name;

		private int _unitCount;

		private int _armyType;

		private int _race;

		private bool _supportTroop;

		private bool _boosTroop;

		/// <summary>
		/// _ctroophp and _ctroopmaxhp are sums over live, activated units only, so the max total
		/// also falls when a unit dies or is deactivated.
		/// </summary>
		private int _ctroophp;

		private int _ctroopmaxhp;

		private bool _isboss;

		private bool _isbest;

		private string _icon;

		private bool _isdead;

		private int _star;

		private int _level;

		private int _quality;

		private int _curexp;

		/// <summary>
		/// Set from ConfigManager.getLevelUpExp for the current level and exposed as
		/// LevelNeedLevel.
		/// </summary>
		private int _levelneedexp;

		/// <summary>
		/// Milliseconds: both UpdateLifeTime and UpdateDTroopsdata add seconds times 1000,
		/// truncated to an int.
		/// </summary>
		private int _survivaltime;

		private bool _issuperlegion;

		private int _harmValue;

		private int _defense;

		private int _treatment;

		private int _attackValue;

		private Dictionary<uint, TroopsSkill> _skillDic;

		private string _modelicon;

		private Dictionary<int, UnitInfo> m_UnitInfoMap_Record;

		private List<uint> m_killList;

		private int _killCount;

		/// <summary>
		/// Leaves _icon, _isdead and _killCount at their defaults but creates all three collections
		/// empty, so callers can add to them without null checks.
		/// </summary>
		public CTroopsData()
		{
			this._corpsid = 0;
			this._tid = 0u;
			this._camp = 0;
			this._cid = 0;
			this._race = 0;
			this._armyType = 0;
			this._unitCount = 0;
			this._supportTroop = false;
			this._boosTroop = false;
			this._name = null;
			this._ctroophp = 0;
			this._ctroopmaxhp = 0;
			this._isboss = false;
			this._isbest = false;
			this._star = 0;
			this._level = 0;
			this._quality = 0;
			this._curexp = 0;
			this._levelneedexp = 0;
			this._survivaltime = 0;
			this._issuperlegion = false;
			this._harmValue = 0;
			this._attackValue = 0;
			this._defense = 0;
			this._treatment = 0;
			this._modelicon = null;
			this.m_UnitInfoMap_Record = new Dictionary<int, UnitInfo>();
			this.m_killList = new List<uint>();
			this._skillDic = new Dictionary<uint, TroopsSkill>();
		}

		/// <summary>
		/// Copies every field from nTroopsData into this instance. Skills and unit infos are
		/// rebuilt through their copy constructors and the kill list is copied item by item, so
		/// later edits to either record's collections do not reach the other. If a source
		/// collection is null, this instance keeps the collection it already had.
		/// </summary>
		public void GetTroopData(CTroopsData nTroopsData)
		{
			this._corpsid = nTroopsData.CorpsID;
			this._tid = nTroopsData.Tid;
			this._camp = nTroopsData.Camp;
			this._cid = nTroopsData.Cid;
			this._name = nTroopsData.Name;
			this._race = nTroopsData.Race;
			this._armyType = nTroopsData.ArmyType;
			this._unitCount = nTroopsData._unitCount;
			this._supportTroop = nTroopsData._supportTroop;
			this._boosTroop = nTroopsData._boosTroop;
			this._ctroophp = nTroopsData.CtroopHp;
			this._ctroopmaxhp = nTroopsData.CtroopMaxHp;
			this._isboss = nTroopsData.IsBoss;
			this._isbest = nTroopsData.IsBest;
			this._star = nTroopsData.Star;
			this._level = nTroopsData.Level;
			this._quality = nTroopsData.Quality;
			this._curexp = nTroopsData.CurExp;
			this._levelneedexp = nTroopsData.LevelNeedLevel;
			this._survivaltime = nTroopsData.SurvivalTime;
			this._issuperlegion = nTroopsData.IsSuperLegion;
			this._harmValue = nTroopsData.HarmValue;
			this._attackValue = nTroopsData.AttackValue;
			this._defense = nTroopsData.Defense;
			this._treatment = nTroopsData.Treatment;
			this._modelicon = nTroopsData.ModelIcon;
			this._icon = nTroopsData.Icon;
			this._isdead = nTroopsData.IsDead;
			this._killCount = nTroopsData.KillCount;
			if (nTroopsData.SkillDic != null)
			{
				this._skillDic = new Dictionary<uint, TroopsSkill>();
				foreach (KeyValuePair<uint, TroopsSkill> current in nTroopsData.SkillDic)
				{
					TroopsSkill value = new TroopsSkill(current.Value);
					this._skillDic.Add(current.Key, value);
				}
			}
			if (nTroopsData.m_killList != null)
			{
				this.m_killList = new List<uint>();
				for (int i = 0; i < nTroopsData.m_killList.Count; i++)
				{
					this.m_killList.Add(nTroopsData.m_killList[i]);
				}
			}
			if (nTroopsData.m_UnitInfoMap_Record != null)
			{
				this.m_UnitInfoMap_Record = new Dictionary<int, UnitInfo>();
				foreach (KeyValuePair<int, UnitInfo> current2 in nTroopsData.m_UnitInfoMap_Record)
				{
					UnitInfo value2 = new UnitInfo(current2.Value);
					this.m_UnitInfoMap_Record.Add(current2.Key, value2);
				}
			}
		}

		/// <summary>
		/// Recomputes only CtroopMaxHp on the troop's own record, using the max-hp pass of
		/// CalCtroopHp.
		/// </summary>
		public void UpdateDTroopsdata_MaxHp(ref CTroop nTroop)
		{
			nTroop.TroopsData_Record.CtroopMaxHp = this.CalCtroopHp(nTroop, 1);
		}

		/// <summary>
		/// Refreshes the troop's record, adding Time.deltaTime to its survival time on each call.
		/// It needs initDTroopsdata to have run first, because it reads corpsDataManager and
		/// m_ConfigManager.
		/// </summary>
		public void UpdateDTroopsdata(CTroop nCTroop)
		{
			nCTroop.TroopsData_Record.CtroopHp = this.CalCtroopHp(nCTroop, 0);
			// A troop with no live activated units sums to 0 hp and is marked dead. Survival time
			// grows only while hp is above 0; for example, a deltaTime of 0.0333 s adds (int)33.3
			// = 33.
			if (nCTroop.TroopsData_Record.CtroopHp <= 0)
			{
				nCTroop.TroopsData_Record.IsDead = true;
			}
			else
			{
				nCTroop.TroopsData_Record.IsDead = false;
				nCTroop.TroopsData_Record.SurvivalTime += (int)(Time.deltaTime * 1000f);
			}
			nCTroop.TroopsData_Record.UnitCount = this.CalCtroopAmount(nCTroop);
			nCTroop.TroopsData_Record.AttackValue = this.CalCtroopAttack(nCTroop);
			// IsBest is cleared on every refresh; neither this method nor initDTroopsdata sets it
			// true.
			nCTroop.TroopsData_Record.IsBest = false;
			Dictionary<int, CorpsData> dictionaryCorpsData = this.corpsDataManager.getDictionaryCorpsData();
			// Level and experience follow the corps data only when the corps id is known;
			// otherwise the values set by initDTroopsdata stay.
			if (dictionaryCorpsData.ContainsKey(nCTroop.TroopsData_Record.CorpsID))
			{
				nCTroop.TroopsData_Record.Level = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Lv;
				nCTroop.TroopsData_Record.CurExp = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Exp;
				nCTroop.TroopsData_Record.LevelNeedLevel = this.m_ConfigManager.getLevelUpExp(2, nCTroop.TroopsData_Record.Level);
			}
		}

		/// <summary>
		/// Sums current hp when nType is 0 and max hp for any other value, skipping dead or
		/// inactive units. Example: live units at 100/150 and 50/150 plus a dead one give 150 for
		/// type 0 and 300 for type 1. An empty UnitsMap gives 0.
		/// </summary>
		private int CalCtroopHp(CTroop nCTroop, int nType)
		{
			int result = 0;
			using (Dictionary<uint, CUnit>.Enumerator enumerator = nCTroop.UnitsMap.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CUnit value = enumerator.Current.Value;
					if (!value.UnitIsDead() && value.Activate())
					{
						if (nType == 0)
						{
							result += enumerator.Current.Value.GetAttributeManager().GetCurHp();
						}
						else
						{
							result += enumerator.Current.Value.GetAttributeManager().GetMaxHp();
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Counts units that are neither dead nor inactive, using the same filter as CalCtroopHp.
		/// </summary>
		private int CalCtroopAmount(CTroop nCTroop)
		{
			int num = 0;
			using (Dictionary<uint, CUnit>.Enumerator enumerator = nCTroop.UnitsMap.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CUnit value = enumerator.Current.Value;
					if (!value.UnitIsDead() && value.Activate())
					{
						num++;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Sums base ATK plus extra attack over live activated units; units at 30+5 and 20+0 give
		/// 55.
		/// </summary>
		private int CalCtroopAttack(CTroop nCTroop)
		{
			int num = 0;
			using (Dictionary<uint, CUnit>.Enumerator enumerator = nCTroop.UnitsMap.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CUnit value = enumerator.Current.Value;
					if (!value.UnitIsDead() && value.Activate())
					{
						int num2 = enumerator.Current.Value.GetAttributeManager().GetATK();
						int attackExt = enumerator.Current.Value.GetAttributeManager().GetAttackExt();
						num += num2 + attackExt;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Fills the troop's record from the troop itself and from the unit sums, and caches the
		/// troop and the two managers that UpdateDTroopsdata needs later.
		/// </summary>
		public void initDTroopsdata(CTroop nCTroop)
		{
			this.m_CTroop = nCTroop;
			this.m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
			this.corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
			nCTroop.TroopsData_Record.CorpsID = nCTroop.CorpsID;
			nCTroop.TroopsData_Record.Tid = nCTroop.Tid;
			nCTroop.TroopsData_Record.Camp = nCTroop.Camp;
			nCTroop.TroopsData_Record.Cid = nCTroop.Cid;
			nCTroop.TroopsData_Record.Name = nCTroop.name;
			nCTroop.TroopsData_Record.CtroopHp = this.CalCtroopHp(nCTroop, 0);
			nCTroop.TroopsData_Record.CtroopMaxHp = this.CalCtroopHp(nCTroop, 1);
			nCTroop.TroopsData_Record.UnitCount = this.CalCtroopAmount(nCTroop);
			nCTroop.TroopsData_Record.AttackValue = this.CalCtroopAttack(nCTroop);
			nCTroop.TroopsData_Record.IsDead = false;
			nCTroop.TroopsData_Record.IsBest = false;
			nCTroop.TroopsData_Record.Race = nCTroop.Race;
			nCTroop.TroopsData_Record.ArmyType = nCTroop.ArmyType;
			// These counters start at zero here; HarmValue, Defense and Treatment are not touched
			// again by either update method.
			nCTroop.TroopsData_Record.SurvivalTime = 0;
			nCTroop.TroopsData_Record.IsSuperLegion = nCTroop.ISuper;
			nCTroop.TroopsData_Record.HarmValue = 0;
			nCTroop.TroopsData_Record.Defense = 0;
			nCTroop.TroopsData_Record.Treatment = 0;
			nCTroop.TroopsData_Record.SupportTroop = nCTroop.SupportTroop;
			nCTroop.TroopsData_Record.BossTroop = nCTroop.BossTroop;
			Dictionary<int, CorpsData> dictionaryCorpsData = this.corpsDataManager.getDictionaryCorpsData();
			// A known corps id takes quality, star, level and experience from the corps data.
			// Otherwise quality, star and level come from the troop, and CurExp is left as it was.
			if (dictionaryCorpsData.ContainsKey(nCTroop.TroopsData_Record.CorpsID))
			{
				nCTroop.TroopsData_Record.Quality = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Quality;
				nCTroop.TroopsData_Record.Star = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Star;
				nCTroop.TroopsData_Record.Level = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Lv;
				nCTroop.TroopsData_Record.CurExp = dictionaryCorpsData[nCTroop.TroopsData_Record.CorpsID].Exp;
			}
			else
			{
				nCTroop.TroopsData_Record.Quality = nCTroop.TroopQuality;
				nCTroop.TroopsData_Record.Star = nCTroop.TroopStar;
				nCTroop.TroopsData_Record.Level = nCTroop.TroopLv;
			}
			// Runs after the branch so the needed experience matches whichever level was chosen;
			// the icon is then looked up by Cid in the base corps config.
			nCTroop.TroopsData_Record.LevelNeedLevel = this.m_ConfigManager.getLevelUpExp(2, nCTroop.TroopsData_Record.Level);
			nCTroop.TroopsData_Record.Icon = this.m_ConfigManager.getBaseCorpsConfigId(nCTroop.TroopsData_Record.Cid)._sIcon;
		}

		/// <summary>
		/// Adds a time in seconds to _survivaltime as truncated milliseconds: 0.016 becomes 16, and
		/// anything under 0.001 adds nothing.
		/// </summary>
		public void UpdateLifeTime(float time)
		{
			this._survivaltime += (int)(time * 1000f);
		}

		public int CorpsID
		{
			get
			{
				return this._corpsid;
			}
			set
			{
				this._corpsid = value;
			}
		}

		public uint Tid
		{
			get
			{
				return this._tid;
			}
			set
			{
				this._tid = value;
			}
		}

		public int Cid
		{
			get
			{
				return this._cid;
			}
			set
			{
				this._cid = value;
			}
		}

		public bool SupportTroop
		{
			get
			{
				return this._supportTroop;
			}
			set
			{
				this._supportTroop = value;
			}
		}

		/// <summary>
		/// BossTroop is backed by _boosTroop and is separate from IsBoss, which has its own field.
		/// </summary>
		public bool BossTroop
		{
			get
			{
				return this._boosTroop;
			}
			set
			{
				this._boosTroop = value;
			}
		}

		public int Race
		{
			get
			{
				return this._race;
			}
			set
			{
				this._race = value;
			}
		}

		public int ArmyType
		{
			get
			{
				return this._armyType;
			}
			set
			{
				this._armyType = value;
			}
		}

		public int UnitCount
		{
			get
			{
				return this._unitCount;
			}
			set
			{
				this._unitCount = value;
			}
		}

		public int Camp
		{
			get
			{
				return this._camp;
			}
			set
			{
				this._camp = value;
			}
		}

		public int CtroopHp
		{
			get
			{
				return this._ctroophp;
			}
			set
			{
				this._ctroophp = value;
			}
		}

		public int CtroopMaxHp
		{
			get
			{
				return this._ctroopmaxhp;
			}
			set
			{
				this._ctroopmaxhp = value;
			}
		}

		public bool IsBoss
		{
			get
			{
				return this._isboss;
			}
			set
			{
				this._isboss = value;
			}
		}

		public bool IsBest
		{
			get
			{
				return this._isbest;
			}
			set
			{
				this._isbest = value;
			}
		}

		public string Icon
		{
			get
			{
				return this._icon;
			}
			set
			{
				this._icon = value;
			}
		}

		public bool IsDead
		{
			get
			{
				return this._isdead;
			}
			set
			{
				this._isdead = value;
			}
		}

		public int Star
		{
			get
			{
				return this._star;
			}
			set
			{
				this._star = value;
			}
		}

		public int Level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		public int Quality
		{
			get
			{
				return this._quality;
			}
			set
			{
				this._quality = value;
			}
		}

		public int CurExp
		{
			get
			{
				return this._curexp;
			}
			set
			{
				this._curexp = value;
			}
		}

		public int LevelNeedLevel
		{
			get
			{
				return this._levelneedexp;
			}
			set
			{
				this._levelneedexp = value;
			}
		}

		public int SurvivalTime
		{
			get
			{
				return this._survivaltime;
			}
			set
			{
				this._survivaltime = value;
			}
		}

		public bool IsSuperLegion
		{
			get
			{
				return this._issuperlegion;
			}
			set
			{
				this._issuperlegion = value;
			}
		}

		public int HarmValue
		{
			get
			{
				return this._harmValue;
			}
			set
			{
				this._harmValue = value;
			}
		}

		public int AttackValue
		{
			get
			{
				return this._attackValue;
			}
			set
			{
				this._attackValue = value;
			}
		}

		public int Defense
		{
			get
			{
				return this._defense;
			}
			set
			{
				this._defense = value;
			}
		}

		public int Treatment
		{
			get
			{
				return this._treatment;
			}
			set
			{
				this._treatment = value;
			}
		}

		/// <summary>
		/// Setting SkillDic, UnitInfoMap_Record or KillList replaces the reference, so the record
		/// then shares the caller's collection; GetTroopData is the path that copies.
		/// </summary>
		public Dictionary<uint, TroopsSkill> SkillDic
		{
			get
			{
				return this._skillDic;
			}
			set
			{
				this._skillDic = value;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public string ModelIcon
		{
			get
			{
				return this._modelicon;
			}
			set
			{
				this._modelicon = value;
			}
		}

		public Dictionary<int, UnitInfo> UnitInfoMap_Record
		{
			get
			{
				return this.m_UnitInfoMap_Record;
			}
			set
			{
				this.m_UnitInfoMap_Record = value;
			}
		}

		public int KillCount
		{
			get
			{
				return this._killCount;
			}
			set
			{
				this._killCount = value;
			}
		}

		/// <summary>
		/// KillList and KillCount are set independently; changing one does not update the other.
		/// </summary>
		public List<uint> KillList
		{
			get
			{
				return this.m_killList;
			}
			set
			{
				this.m_killList = value;
			}
		}
	}
}
