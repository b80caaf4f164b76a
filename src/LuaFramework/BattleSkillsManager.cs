using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System;
using LuaInterface;

namespace LuaFramework{
	public partial class BattleSkillsManager{
		/// <summary>
		/// Single shared instance assigned once by the static constructor; every caller reaches the
		/// same caches and resource tallies through Instance.
		/// </summary>
		private static readonly BattleSkillsManager _instance;

		/// <summary>
		/// Emptied by DestroyBattleRes together with the other per-battle tallies.
		/// </summary>
		private Dictionary<string, bool> ResUseDic;
		/// <summary>
		/// Combined tally across both camps, keyed by prefab path; every per-side update is merged
		/// into it by UpdateAllResourcesInfo, and initBattleSkillsObjectToPool reads it to create
		/// pools or set their limits.
		/// </summary>
		private Dictionary<string, BattlePrefabResInfo> SkillsResNameDic;
		/// <summary>
		/// Per-side skill-effect tallies keyed by prefab path: camp 2 updates go to the enemy map
		/// and camp 1 updates to the self map. Their entries are objects that later updates change
		/// in place, not replace.
		/// </summary>
		private Dictionary<string, BattlePrefabResInfo> mEnemySkillsResNameDic;
		private Dictionary<string, BattlePrefabResInfo> mSelfSkillsResNameDic;
		/// <summary>
		/// Per-side buff-effect tallies, filled through UpdateBuffResourcesInfoDic, whose
		/// increments are capped by the target camp's army size.
		/// </summary>
		private Dictionary<string, BattlePrefabResInfo> mEnemyBuffResNameDic;
		private Dictionary<string, BattlePrefabResInfo> mSelfBuffResNameDic;
		private Dictionary<string, BattlePrefabResInfo> mBuffResNameDic;
		/// <summary>
		/// Sequence-skill cache keyed by sid and filled by initSequenceSkills; the sub-skill list
		/// of each entry is built by copying from m_BattleSkillInfoDic.
		/// </summary>
		private Dictionary<int, BattleSequenceSkillInfo> m_BattleSequenceSkillInfoDic;
		/// <summary>
		/// Base skill cache keyed by uid. Every other skill copy in this class is taken from it, so
		/// it has to be loaded before anything that copies from it.
		/// </summary>
		private Dictionary<int, BattleSkillInfo> m_BattleSkillInfoDic;
		/// <summary>
		/// Passive-skill cache keyed by psid; the condition and result lists of each entry are
		/// built from the two caches that follow.
		/// </summary>
		private Dictionary<int, BattleSequenceSkillInfo_Pas> m_BattleSequenceSkillInfo_PasDic;
		/// <summary>
		/// Passive condition and result caches, keyed by cid and rid, read by id when passive
		/// skills are loaded or copied.
		/// </summary>
		private Dictionary<int, PassiveConditions> m_PassiveConditionsDic;
		private Dictionary<int, PassiveResults> m_PassiveResultsDic;
		/// <summary>
		/// Side length of one grid cell for CalculateNum, which divides a skill's covered area by
		/// gridSize² × 1.25.
		/// </summary>
		private float gridSize;
		/// <summary>
		/// Army sizes of the own side and the other side, kept at 1 or more by SetArmyCount; they
		/// cap how many effect instances a multi-target skill registers.
		/// </summary>
		public int m_owerCount;
		public int m_otherCount;
		/// <summary>
		/// Upper bound on the prewarm count per prefab applied in initBattleSkillsObjectToPool.
		/// </summary>
		private int m_MaxCount;
		private int m_MinCount;

		/// <summary>
		/// Assigns the instance when the type is first used, before Instance can be read.
		/// </summary>
		static BattleSkillsManager(){
			_instance = new BattleSkillsManager ();
		}

		/// <summary>
		/// Creates every dictionary up front, so the null checks in the loaders and getters pass.
		/// Army counts start at 1, so the caps in the counting code have a non-zero size even
		/// before SetArmyCount runs.
		/// </summary>
		private BattleSkillsManager ()
		{
			ResUseDic = new Dictionary<string, bool> ();

			SkillsResNameDic = new Dictionary<string, BattlePrefabResInfo> ();
			mEnemySkillsResNameDic = new Dictionary<string, BattlePrefabResInfo> ();
			mSelfSkillsResNameDic = new Dictionary<string, BattlePrefabResInfo> ();
			mSelfBuffResNameDic = new Dictionary<string, BattlePrefabResInfo> ();
			mEnemyBuffResNameDic = new Dictionary<string, BattlePrefabResInfo> ();
			mBuffResNameDic = new Dictionary<string, BattlePrefabResInfo> ();

			// With the default of 1, CalculateNum treats one grid cell as 1.25 area units.
			gridSize = 1f;

			m_owerCount = 1;
			m_otherCount = 1;

			// 75 is the per-prefab cap applied when the combined tally is turned into pools.
			m_MaxCount = 75;
			m_MinCount = 2;

			m_BattleSkillInfoDic = new Dictionary<int, BattleSkillInfo> ();
			m_BattleSequenceSkillInfoDic = new Dictionary<int, BattleSequenceSkillInfo> ();
			m_BattleSequenceSkillInfo_PasDic = new Dictionary<int,BattleSequenceSkillInfo_Pas> ();
			m_PassiveConditionsDic = new Dictionary<int, PassiveConditions> ();
			m_PassiveResultsDic = new Dictionary<int, PassiveResults> ();
		}

		/// <summary>
		/// Access point for the singleton; the static constructor assigns it, so it is never null.
		/// </summary>
		public static BattleSkillsManager Instance {
			get {
				return _instance;
			}
		}

		/// <summary>
		/// These return the live cache dictionaries rather than copies, so a caller that changes an
		/// entry changes it for every later lookup and copy.
		/// </summary>
		public Dictionary<int, BattleSequenceSkillInfo> BattleSequenceSkillInfoDic{
			get{ return m_BattleSequenceSkillInfoDic;}
		}
		public Dictionary<int, BattleSkillInfo> BattleSkillInfoDic {
			get{ return m_BattleSkillInfoDic;}
		}
		public Dictionary<int, BattleSequenceSkillInfo_Pas> BattleSequenceSkillInfo_PasDic{
			get{ return m_BattleSequenceSkillInfo_PasDic;}
		}
		/// <summary>
		/// Read-only view of the cell size used by CalculateNum.
		/// </summary>
		public float GridSize{ get{ return gridSize;} }

		/// <summary>
		/// Stores the config manager that initBattleSkillsResData_2 uses to look up base corps data
		/// for summoned armies; it must be set before such summons are counted.
		/// </summary>
		public void SetConfigManagerInstance(ConfigManager nConfigManager){
			m_ConfigManager = nConfigManager;
		}

		/// <summary>
		///initConfig
		/// </summary>
		///<returns>true .. success ;false .. failure</returns>
		public bool initConfig(string luaTable){

			// Loads every row of the named Lua table into m_BattleSkillInfoDic. The table is
			// flattened to a Hashtable, each value is parsed as a row by the table overload of
			// GetSkillInfo, and the row is stored by its "uid" field. The method returns false
			// only when the dictionary is null, and true even when duplicate rows are skipped.
			if ( m_BattleSkillInfoDic == null ){
				return false;
			}

			// Resolves the Lua manager through the app facade and reads the global table named by
			// luaTable; the other loaders read their tables the same way.
			LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
			LuaDictTable luaDictTable = luaManager.GetLuaTable (luaTable).ToDictTable();
			Hashtable hashtable = luaDictTable.ToHashtable ();

			foreach (DictionaryEntry item in hashtable) {
				// Each value must be a LuaTable, or the cast throws; the hashtable keys themselves
				// are ignored.
				LuaTable table = (LuaTable)item.Value;
				int uid = Util.GetLuaTableValue<int> (table, "uid");
				// Base skills carry sid 0 because they are not tied to a sequence; copies made
				// later take the sid of the sequence that owns them.
				BattleSkillInfo battleSkillInfo = new BattleSkillInfo(0);
				GetSkillInfo (uid, table, ref battleSkillInfo);
				
				// When two rows share a uid, the first one iterated is kept; Hashtable order is
				// not defined, so which of them is kept is not defined either.
				if (!m_BattleSkillInfoDic.ContainsKey (uid)) {
					m_BattleSkillInfoDic.Add (uid, battleSkillInfo);
				}
			}

			return true;
		}

		/// <summary>
		///initSequenceSkillsInfo
		/// </summary>
		///<returns>true .. success ;false .. failure</returns>
		public bool initSequenceSkills(string luaTable){

			// Same loading pattern for sequence skills, keyed by "sid". It must follow initConfig:
			// each sequence's sub-skills are copied from m_BattleSkillInfoDic by uid, and a uid
			// not yet there leaves its sub-skill with constructor defaults.
			if ( m_BattleSequenceSkillInfoDic == null ){
				return false;
			}

			LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
			LuaDictTable luaDictTable = luaManager.GetLuaTable (luaTable).ToDictTable();
			Hashtable hashtable = luaDictTable.ToHashtable ();

			foreach (DictionaryEntry item in hashtable) {
				LuaTable table = (LuaTable)item.Value;
				int sid = Util.GetLuaTableValue<int> (table, "sid");
				BattleSequenceSkillInfo battleSequenceSkillInfo = new BattleSequenceSkillInfo ();
				GetSequenceSkillInfo (sid, table, ref battleSequenceSkillInfo);
				
				// Duplicate sids keep the first row iterated.
				if (!m_BattleSequenceSkillInfoDic.ContainsKey (sid)) {
					m_BattleSequenceSkillInfoDic.Add (sid, battleSequenceSkillInfo);
				}
			}
			
			return true;
		}

		//占领需求 行军分配 根据实力 实例
		public void SetArmyCount(int _owerCount, int otherCount){
			// Non-positive counts become 1; for example SetArmyCount(0, 5) leaves 1 and 5. A count
			// of 0 would switch the cap off in the capped update, which only applies when the
			// chosen army count is non-zero.
			m_owerCount = _owerCount > 0 ? _owerCount : 1;
			m_otherCount = otherCount > 0 ? otherCount : 1;
		}

		///////////////////////
		/// 战斗技能特效资源管理
		///////////////////////////////////
		public void UpdateBuffResourcesInfoDic( string effectMode, string effectModePath, int offset, int initNo, bool operation, int camp, int targetCamp, int maxOffsetCount = 0){
			// Buff effects are routed by the caster's camp (1 self, 2 enemy, any other value
			// ignored) and always take the capped update path, limited by the army size of
			// targetCamp. maxOffsetCount sets how much headroom each call adds to the pool
			// maximum.
			if( camp == 1 ){
				UpdateResourcesInfo( ref mSelfBuffResNameDic ,effectMode, effectModePath, offset, initNo, operation, true, targetCamp, maxOffsetCount);
			}else if( camp == 2 ){
				UpdateResourcesInfo( ref mEnemyBuffResNameDic, effectMode, effectModePath, offset, initNo, operation, true, targetCamp, maxOffsetCount);
			}
		}

		//刷新资源列表信息(技能特效)
		private void UpdateResourcesInfo(ref BattlePrefabResInfo nResourcesInfo, int num, string name, string path, int maxOffsetCount = 0){
			// Initializes a newly created per-side entry. The count is num and the pool maximum is
			// num + 1, or num + maxOffsetCount when that is non-zero; for example num 3 with
			// maxOffsetCount 10 gives count 3, max 13. The entry is then merged into the combined
			// map with the default sentinel, which adds its whole count.
			nResourcesInfo._count = num;
			nResourcesInfo._modeName = name;
			nResourcesInfo._modePath = path;
			if(maxOffsetCount == 0){
				nResourcesInfo._maxCount = num + 1;
			} else{
				nResourcesInfo._maxCount = num + maxOffsetCount;
			}
			UpdateAllResourcesInfo (ref nResourcesInfo);
		}

		//刷新资源列表信息(技能特效)
		private void UpdateResourcesInfo(ref BattlePrefabResInfo nResourcesInfo, int offset, bool isInMax = false, int targetCamp = 1, int maxOffsetCount = 0){
			// Adjusts an existing per-side entry by a signed offset and passes the actual change
			// on to the combined map. The army cap applies only when isInMax is true and
			// targetCamp is 1 (own count) or 2 (other count); any other targetCamp leaves
			// armyCount at 0, which turns the cap off.
			int armyCount = 0;
			if( targetCamp == 1){
				armyCount = m_owerCount;
			}else if( targetCamp == 2){
				armyCount = m_otherCount;
			}
			// Every call raises _maxCount by this headroom, whether it adds or removes: 1 by
			// default, or maxOffsetCount when one is given.
			int addOffsetCount = 1;
			if( maxOffsetCount != 0){
				addOffsetCount = maxOffsetCount;
			}
			// Capped case: the count is set to the army size, and dValue is forwarded as the
			// delta; dValue is negative when the count was already above the cap. Example: count
			// 3, offset 5 and army 6 give dValue 3, count 6, and the max raised by 1.
			if( nResourcesInfo._count + offset > armyCount && isInMax != false && armyCount != 0){
				int dValue = armyCount - nResourcesInfo._count;
				nResourcesInfo._count += dValue;
				nResourcesInfo._maxCount = nResourcesInfo._maxCount + addOffsetCount;
				if(nResourcesInfo._count < 0){
					nResourcesInfo._count = 0;
				}
				// The maximum is kept above the count with the same headroom, so a pool is never
				// sized below its in-use count.
				if( nResourcesInfo._maxCount < nResourcesInfo._count){
					nResourcesInfo._maxCount = nResourcesInfo._count + addOffsetCount;
				}
				UpdateAllResourcesInfo (ref nResourcesInfo, dValue);
			}else if( nResourcesInfo._count + offset < 0){
				int dValue = -nResourcesInfo._count;
				nResourcesInfo._count += dValue;
				nResourcesInfo._maxCount = nResourcesInfo._maxCount + addOffsetCount;
				if(nResourcesInfo._count < 0){
					nResourcesInfo._count = 0;
				}
				if( nResourcesInfo._maxCount < nResourcesInfo._count){
					nResourcesInfo._maxCount = nResourcesInfo._count + addOffsetCount;
				}
				UpdateAllResourcesInfo (ref nResourcesInfo, dValue);
			} else{
				nResourcesInfo._count += offset;
				nResourcesInfo._maxCount = nResourcesInfo._maxCount + addOffsetCount;
				if(nResourcesInfo._count < 0){
					nResourcesInfo._count = 0;
				}
				if( nResourcesInfo._maxCount < nResourcesInfo._count){
					nResourcesInfo._maxCount = nResourcesInfo._count + addOffsetCount;
				}
				UpdateAllResourcesInfo (ref nResourcesInfo, offset);
			}
		}

		//刷新当前战斗 资源列表信息 (技能特效) the All
		private void UpdateAllResourcesInfo(ref BattlePrefabResInfo nResourcesInfo, int offset = 100000){
			if (nResourcesInfo == null) {
				return;
			}
			// The dictionary is recreated here if it is null, since only the constructor creates
			// it otherwise.
			if (SkillsResNameDic == null) {
				SkillsResNameDic = new Dictionary<string,BattlePrefabResInfo> ();
			}
			if( SkillsResNameDic.ContainsKey(nResourcesInfo._modePath)){
				if( offset == 100000){
					SkillsResNameDic [nResourcesInfo._modePath]._count += nResourcesInfo._count;
					SkillsResNameDic [nResourcesInfo._modePath]._maxCount += nResourcesInfo._maxCount;
				}else{
					SkillsResNameDic [nResourcesInfo._modePath]._count += offset;
					SkillsResNameDic [nResourcesInfo._modePath]._maxCount += nResourcesInfo._maxCount;
				}
				// After a negative delta the combined count is clamped at zero, and the max is
				// kept at least one above the count.
				if(SkillsResNameDic [nResourcesInfo._modePath]._count < 0){
					SkillsResNameDic [nResourcesInfo._modePath]._count = 0;
				}
				if( SkillsResNameDic [nResourcesInfo._modePath]._maxCount < SkillsResNameDic [nResourcesInfo._modePath]._count){
					SkillsResNameDic [nResourcesInfo._modePath]._maxCount = SkillsResNameDic [nResourcesInfo._modePath]._count + 1;
				}
			}else{
				// A separate object is stored rather than the per-side entry, so later per-side
				// changes reach the combined map only through this merge.
				BattlePrefabResInfo tmpInfo = new BattlePrefabResInfo ();
				tmpInfo._count = nResourcesInfo._count;
				tmpInfo._maxCount = nResourcesInfo._maxCount;
				tmpInfo._modeName = nResourcesInfo._modeName;
				tmpInfo._modePath = nResourcesInfo._modePath;
				SkillsResNameDic.Add( nResourcesInfo._modePath, tmpInfo);
			}
		}

		//对象池 子弹资源管理
		//刷新当前战斗 资源列表信息 (子弹资源管理)
		public void UpdateResourcesInfo(string effectMode, string effectModePath, int offset, int initNo, bool operation, int camp){
			if( camp == 1 ){
				UpdateResourcesInfo(ref mSelfSkillsResNameDic, effectMode, effectModePath, offset, initNo, operation);
			}else if( camp == 2 ){
				UpdateResourcesInfo(ref mEnemySkillsResNameDic, effectMode, effectModePath, offset, initNo, operation);
			}
		}

		//刷新当前战斗 资源列表信息 (技能特效)
		public void UpdateResourcesInfo(ref Dictionary<string, BattlePrefabResInfo> nSkillsResNameDic, string effectMode, string effectModePath, int offset, int initNo, bool operation, bool isInMax = false, int targrtCamp = 1, int maxOffsetCount = 0){
			// The first call for a path creates the entry from initNo and ignores offset and
			// operation; later calls add offset when operation is true and subtract it otherwise.
			// Example: initNo 2 creates count 2 with max 3, and a later call with offset 1 and
			// operation true makes it count 3, max 4.
			if (!nSkillsResNameDic.ContainsKey (effectModePath)) {
				BattlePrefabResInfo tmpInfo = new BattlePrefabResInfo();
				UpdateResourcesInfo (ref tmpInfo, initNo, effectMode, effectModePath, maxOffsetCount);
				nSkillsResNameDic.Add (effectModePath, tmpInfo);
			}else{
				if( operation ){
					//增
					BattlePrefabResInfo tmpInfo = nSkillsResNameDic [effectModePath];
					UpdateResourcesInfo (ref tmpInfo, offset, isInMax, targrtCamp, maxOffsetCount);
				}else{
					//减
					BattlePrefabResInfo tmpInfo = nSkillsResNameDic [effectModePath];
					UpdateResourcesInfo (ref tmpInfo, -offset, isInMax, targrtCamp, maxOffsetCount);
				}
			}
		}

		//刷新当前战斗 资源列表信息 (动态技能) (技能特效)
		private static Dictionary<string, int> passiveResType;
		public bool initBattleSkillsResData_Pas(int _psid, bool operation, int leader, int camp){
			return false;
		}

		//刷新当前战斗 资源列表信息 (动态技能) (技能特效)
		//offset 每_sid 的偏移量 num 每_sid * offset 最大值      refer
		//leader=1 左方队长处理 leader=2 右方队长处理
		private static Dictionary<string, int> skillResType;
		/// <summary>
		///刷新当前战斗 资源列表信息 (动态技能) (技能特效)
		///offset 每_sid 的偏移量 num 每_sid * offset 最大值 
		///leader=1 左方队长处理 leader=2 右方队长处理
		/// </summary>
		///<returns>true .. success ;false .. failure</returns>
		public bool initBattleSkillsResData(int _sid, bool operation, int leader, int camp, BattleSequenceSkillInfo nBattleSequenceSkillInfoUnit = null){
			return false;
		}
		//children
		public bool initAnimationEventsEffect( string effectName, string effectNamePath, int value, int camp){
			// Registers an animation-event effect for a camp, using value both as the starting
			// count and as the increment, always on the adding side and without an army cap. A
			// null path, or the literal "null" that the config uses for no effect, is skipped; the
			// method returns true either way.
			if (effectNamePath != null && !effectNamePath.Equals ("null")) {
				if(camp == 1){
					UpdateResourcesInfo (ref mSelfSkillsResNameDic, effectName, effectNamePath, value, value ,true);
				}else if(camp == 2){
					UpdateResourcesInfo (ref mEnemySkillsResNameDic, effectName, effectNamePath, value, value ,true);
				}
			}
			return true;
		}

		//计算技能覆盖面积计算 num 数量 radius 范围  rect 长度
		public void CalculateNum( ref int num, float radius, int rect, int minRect){
			//计算技能覆盖面积计算 num 数量
			if( rect > minRect ){
				// Returns through num how many pooled instances an area skill needs. A rect longer
				// than minRect gives the ceiling of rect / minRect; for example rect 7 with
				// minRect 3 gives 2 + 1 = 3. minRect must be non-zero on this branch, or the
				// integer division throws.
				num = rect / minRect + (rect %minRect > 0 ? 1 : 0);
			}else if( radius < 0){
				// A negative radius, with no qualifying rect, means no instances at all.
				num = 0;
			}else{
				// Radii of 9999 or more are replaced by 15 before the area is computed.
				if( radius >= 9999f){
					radius = 15f;
				}
				// Circle area with π taken as 3.14, divided by the cell area gridSize² × 1.25 and
				// truncated, but never below 1. Example with gridSize 1: radius 2 gives 12.56 /
				// 1.25 = 10.048, so 10; radius 0.5 gives 0.628, which is raised to 1.
				float areaStar = 3.14f * (radius * radius);
				float gridStar = gridSize * gridSize * 1.25f;
				num = (int)(areaStar / gridStar);
				num = num > 1 ? num : 1;
			}
		}

		//BaseCorpsInfo 信息
		private void UpdateBaseCorpsRes(BaseCorpsInfo nBaseCorpsInfo){
			// Runs the per-soldier skill pass for each of the five soldier slots of a corps and
			// for its summoned soldier, each with its own unit count.
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._soldier1, nBaseCorpsInfo._value1);
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._soldier2, nBaseCorpsInfo._value2);
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._soldier3, nBaseCorpsInfo._value3);
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._soldier4, nBaseCorpsInfo._value4);
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._soldier5, nBaseCorpsInfo._value5);
			UpdateBaseCorpsRes_1( nBaseCorpsInfo._summonSoldier, nBaseCorpsInfo._summonSoldierNum);
		}

		private void UpdateBaseCorpsRes_1(int _soldier1, int _value1){
			// Does nothing for a non-positive id or count. Otherwise, once per unit, it calls the
			// active and passive skill resource initializers for every entry in that warrior
			// type's two skill trees, so the number of calls scales with the unit count. The id
			// must exist in WarriorDataDic, or the indexer throws.
			if ( _soldier1 > 0 && _value1 > 0) {
				int nCount = _value1;
				for (int i = 0; i < nCount; i++) {
					// The same warrior entry is fetched on every pass of the unit loop, so each
					// pass repeats the same calls.
					UnitInfo _UnitInfo = BattleWarriorManager.Instance.WarriorDataDic [_soldier1];
					if ( _UnitInfo._skillTreeDic != null && _UnitInfo._skillTreeDic.Count > 0 ){
						foreach(KeyValuePair<int, int> kvp in _UnitInfo._skillTreeDic){
							int _sid = kvp.Value;
							initBattleSkillsResData ( _sid, true, _UnitInfo._leader, _UnitInfo._camp, null);
						}
					}
					if ( _UnitInfo._passivitySkillTreeDic != null && _UnitInfo._passivitySkillTreeDic.Count > 0 ){
						foreach(KeyValuePair<int, int> kvp in _UnitInfo._passivitySkillTreeDic){
							int _psid = kvp.Value;
							initBattleSkillsResData_Pas (_psid, true, _UnitInfo._leader, _UnitInfo._camp);
						}
					}
				}
			}
		}


		//召唤物 BaseCorpsInfo 信息
		private void initBattleSkillsResData_2( BattleSkillInfo info, Nocuity_Sequence nocuity, int rect, float radius, int minRect, int num, int maxTeam, int frameCounst, int countOffset, bool operation, int leader, int nIndex, int camp){
			// Counts resources for the objects a skill summons. Summon types 1 and 3 carry their
			// own nested skill, type 4 adds nothing, and every other type loads a base corps army.
			// A null entry in the list stops the remaining entries from being processed.
			if( info._summonedObjectData != null && info._summonedObjectData.Count > 0 ){
				for( int i = 0; i < info._summonedObjectData.Count ;i ++ ){
					SummonedObject tmpSummonedObject = info._summonedObjectData [i];
					if( tmpSummonedObject == null ){
						break;
					}
					// These are by-value parameters, reset for each summon so that one summon's
					// counts do not carry into the next.
					frameCounst = 0;
					countOffset = 0;
					if( tmpSummonedObject._summonedObjectType == 1 || tmpSummonedObject._summonedObjectType == 3 ){
						if ( tmpSummonedObject._battleSkillInfo!=null) {
							// The nested skill's own rect and radius decide, through CalculateNum,
							// how many instances it covers before it is counted like any other
							// skill with the pre-end mode enabled.
							rect = tmpSummonedObject._battleSkillInfo._rect;
							radius = tmpSummonedObject._battleSkillInfo._radius;
							//technical skill info
							CalculateNum( ref num, radius, rect, minRect);
							initBattleSkillsResData_1( tmpSummonedObject._battleSkillInfo, nocuity,num, maxTeam, frameCounst, countOffset, operation, leader, nIndex, camp,true, true);
							frameCounst = 0;
							countOffset = 0;
							string summonedEndMode = tmpSummonedObject._summonedObjectMode;
							string summonedEndModePath = tmpSummonedObject._summonedObjectModePath;
							int summonedEndModeCount = tmpSummonedObject._scount;
							// A summon without a model name or path ends the loop here, so summons
							// later in the list are not counted.
							if( summonedEndMode == null || summonedEndModePath == null){
								break;
							}
							// The summoned model itself is counted for the caster's camp with
							// _scount as both start and step, without an army cap.
							if ( !summonedEndMode.Equals("null") && !summonedEndModePath.Equals("null")) {
								if(camp == 1){
									UpdateResourcesInfo (ref mSelfSkillsResNameDic, summonedEndMode, summonedEndModePath, summonedEndModeCount, summonedEndModeCount ,operation, false, camp);
								}else if(camp == 2){
									UpdateResourcesInfo (ref mEnemySkillsResNameDic, summonedEndMode, summonedEndModePath, summonedEndModeCount, summonedEndModeCount ,operation, false, camp);
								}
							}
						}
					}else if( tmpSummonedObject._summonedObjectType == 4 ){
					}else{
						// A loadMaxCount below 1 still loads the corps once.
						int tmpSummonedObject_SummonedObjectType_2 = tmpSummonedObject._loadMaxCount;
						tmpSummonedObject_SummonedObjectType_2 = tmpSummonedObject_SummonedObjectType_2 > 0 ? tmpSummonedObject_SummonedObjectType_2 : 1;
						int tmpSummonedObject_baseCorpsID = tmpSummonedObject._baseCorpsID;
						for( int j = 0 ; j < tmpSummonedObject_SummonedObjectType_2; j ++){
							// Each load resolves the corps through m_ConfigManager, runs the
							// per-soldier skill pass on it, and hands it to the warrior manager
							// with mode 3.
							BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(tmpSummonedObject_baseCorpsID);
							UpdateBaseCorpsRes( nBaseCorpsInfo);
							BattleWarriorManager.Instance.WarriorName_Load(ref nBaseCorpsInfo, operation, 3);
						}
						// After the loads, each warrior prefab in the temporary map is combined
						// with any count already held in the full map, and its pool is grown or
						// limited to match. Example: pool size 4 and a combined count of 10 create
						// six more instances, with the combined max passed along; pool size 12
						// only sets the limit to 10.
						foreach (KeyValuePair<string, BattlePrefabResInfo> kvp in BattleWarriorManager.Instance.TmpWarriorNameDic) {
							bool contains = false;
							if(BattleWarriorManager.Instance.AllWarriorNameDic != null) {
								contains = BattleWarriorManager.Instance.AllWarriorNameDic.ContainsKey(kvp.Key);
							}
							BattlePrefabResInfo _nResoucesInfo = kvp.Value;
							int _count = _nResoucesInfo._count;
							if(contains){
								_count += BattleWarriorManager.Instance.AllWarriorNameDic[kvp.Key]._count;
							}
							string _modeName = _nResoucesInfo._modeName;
							string _modePath = _nResoucesInfo._modePath;
							int _maxCount = _nResoucesInfo._maxCount;
							if(contains){
								_maxCount += BattleWarriorManager.Instance.AllWarriorNameDic[kvp.Key]._maxCount;
							}
							int poolSize = BattlePrefabManager.Instance.GetPoolSize (_modeName);
							int poolMaxSize = BattlePrefabManager.Instance.GetPoolMaxSize (_modeName);
							GameObject unitGameObj = null;
							if( poolSize < _count){
								BattlePrefabManager.Instance.CreateBattleSummonUnitObjPool(_modeName, _modePath, _count - poolSize, _maxCount , ref unitGameObj, camp);
							}else{
								BattlePrefabManager.Instance.SetPoolLimit (_modeName, _count);
							}
						}
					}
				}
			}
		}

		//技能有效性刷新
		//sInfoList 队列信息 nWarriorTable 英雄信息 value 技能id  功能类型   count 技能数量
		//maxTeam 显示的最大队伍号 frameCounst 最大帧次  num 计算大数值
		//合并使用 每_sid * offset
		//leader=1 左方队长处理 leader=2 右方队长处理
		private void initBattleSkillsResData_1( BattleSkillInfo info, Nocuity_Sequence nocuity, int num, int maxTeam, int frameCounst, int countOffset, bool operation, int leader, int nIndex, int camp, bool isPreEndMode = true, bool more = false){
			// Counts every prefab that one skill can spawn: its main model, pre-end effect,
			// toAttributes and sequelae effects, projectile and projectile end. frameCounst, the
			// number of targets the skill can hit, comes from the scope and is capped by army
			// sizes. Trajectory 3 multiplies the target-based counts by 6 and adds acount × 6 to
			// the main model count; for example acount 2 gives countOffset 12.
			bool mISExt = false;
			int _multi = 6;
			if( info._trajectory == 3 ){
				mISExt = true;
				countOffset = info._acount * _multi;
			}
			string endMode = info._modeName;
			string endModePath = info._path;
			//每sid操作数量
			int endModeCount = 1;
			// armyCount ends up as the opposing side's size and armyCountMe as the caster's own
			// size; the two are swapped for camp 2.
			int armyCount = m_otherCount;
			int armyCountMe = m_owerCount;
			// weather is the targetCamp used to cap the pre-end and buff counts: 2 (m_otherCount)
			// only when a camp 1 skill has nocuity 1, and 1 (m_owerCount) in every other case.
			int weather = 1;
			if (info._nocuity == 1
				&& camp == 1) {
				weather = 2;
			}
			if( camp == 2 ){
				armyCount = m_owerCount;
				armyCountMe = m_otherCount;
			}
			// The integer scope from the config is cast to ScopeType; a value outside the listed
			// scopes matches no branch.
			ScopeType _scope = (ScopeType)info._scope;
			// Single-target scope: one instance for trajectory 1, two otherwise.
			if (_scope == ScopeType.Single) {
				frameCounst = 1;
				if( info._trajectory != 1 ){
					frameCounst = 2;
				}

			} else if (_scope == ScopeType.MultipleSingle || _scope == ScopeType.HorizontalEmbattle|| _scope == ScopeType.VerticalEmbattle || _scope == ScopeType.AroundEmbattle) {
				// Multi-target scopes start from num and are capped by the opposing army for
				// nocuity 1, by the own army for nocuity 2, and by both together otherwise; the
				// main model count is multiplied by multipleCount. Example: num 10, nocuity 1 and
				// an opposing army of 6 give 6.
				frameCounst = num;
				if( info._nocuity == 1 && num > armyCount ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 && num > armyCountMe){
					frameCounst = armyCountMe;
				}else if( num > armyCountMe + armyCount){
					frameCounst = armyCountMe + armyCount;
				}
				endModeCount *= info._multipleCount;

			} else if (_scope == ScopeType.Part || _scope == ScopeType.SelfOffsetPosPart) {
				// Part scopes use the same caps without multiplying the main model count.
				frameCounst = num;
				if( info._nocuity == 1 && num > armyCount ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 && num > armyCountMe){
					frameCounst = armyCountMe;
				}else if( num > armyCountMe + armyCount){
					frameCounst = armyCountMe + armyCount;
				}

			} else if (_scope == ScopeType.Sector) {
				// Sector scope takes the share of num covered by the angle, truncated, after a num
				// of 1 or less is replaced by acount; for example num 12 at 90 degrees gives 3.
				// That target count is also used as the main model count.
				float angle = info._sectorAngle;
				if( num <= 1){
					num = info._acount;
				}
				frameCounst = (int)(num * (angle / 360f));
				if( info._nocuity == 1 && frameCounst > armyCount ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 && frameCounst > armyCountMe){
					frameCounst = armyCountMe;
				}else if( frameCounst > armyCountMe + armyCount){
					frameCounst = armyCountMe + armyCount;
				}
				endModeCount = frameCounst;

			} else if (_scope == ScopeType.FullField || _scope == ScopeType.Race) {
				// Full-field and race scopes cover a whole army, or both armies when nocuity is
				// neither 1 nor 2.
				if( info._nocuity == 1 ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 ){
					frameCounst = armyCountMe;
				}else{
					frameCounst = armyCountMe + armyCount;
				}

			} else if (_scope == ScopeType.Team) {
				// Team scope starts from maxTeam and is capped the same way as the other scopes.
				frameCounst = maxTeam;			
				if( info._nocuity == 1 && frameCounst > armyCount ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 && frameCounst > armyCountMe){
					frameCounst = armyCountMe;
				}else if( frameCounst > armyCountMe + armyCount){
					frameCounst = armyCountMe + armyCount;
				}

			} else if (_scope == ScopeType.MultiplePart) {
				// Multiple-part scope multiplies num by multipleCount before capping and also
				// scales the main model count; for example num 3, multipleCount 2, nocuity 1 and
				// an opposing army of 5 give 5.
				frameCounst = num * info._multipleCount;
				if( info._nocuity == 1 && frameCounst > armyCount ){
					frameCounst = armyCount;
				}else if( info._nocuity == 2 && frameCounst > armyCountMe){
					frameCounst = armyCountMe;
				}else if( frameCounst > armyCountMe + armyCount){
					frameCounst = armyCountMe + armyCount;
				}
				endModeCount *= info._multipleCount;

			}else if(  _scope == ScopeType.ChildSummon){
				// Child-summon scope uses acount for both counts. Scopes that match no branch keep
				// the frameCounst passed in and a main count of 1.
				endModeCount = info._acount;
				frameCounst = info._acount;
			}

			// The main model is counted without an army cap, with countOffset added; the config
			// marks an absent model with the literal "null".
			if (!endMode.Equals ("null") && !endModePath.Equals ("null")) {
				if(camp == 1){
					UpdateResourcesInfo (ref mSelfSkillsResNameDic, endMode, endModePath, countOffset + endModeCount, countOffset + endModeCount, operation, false);
				}else if(camp == 2){
					UpdateResourcesInfo (ref mEnemySkillsResNameDic, endMode, endModePath, countOffset + endModeCount, countOffset + endModeCount, operation, false);
				}
			}

			int endModeCategory = info._endModeCategory;
			int endModeLoading = info._endModeLoading;
			string endPreMode = info._endMode;
			string endPreModePath = info._endModePath;
			float endModeDelay = info._sDelay - 1;

			int isMore = 1;
			if( more){
				isMore = 1;
			}
			// The pre-end effect is counted only when endModeLoading is 0 and isPreEndMode is set.
			// It uses frameCounst instances, six times as many for trajectory 3, through the
			// capped path, so later increments stop at the army size chosen by weather.
			if (!endPreMode.Equals ("null") && !endPreModePath.Equals ("null") && endModeLoading == 0) {
				if(isPreEndMode){
					if(camp == 1){
						UpdateResourcesInfo (ref mSelfSkillsResNameDic, endPreMode, endPreModePath, isMore * frameCounst * (!mISExt ? 1 : _multi), isMore * frameCounst * (!mISExt ? 1 : _multi), operation, true, weather);
					}else if(camp == 2){
						UpdateResourcesInfo (ref mEnemySkillsResNameDic, endPreMode, endPreModePath, isMore * frameCounst * (!mISExt ? 1 : _multi), isMore * frameCounst * (!mISExt ? 1 : _multi), operation, true, weather);
					}
				}
			}

			//一次性 状态特效 刷新
			if ( info._sattributeData!= null && info._sattributeData.Count > 0) {
				for( int i = 0; i < info._sattributeData.Count; i++){
					string effectStr = info._sattributeData [i]._effectStr;
					string effectPath = info._sattributeData [i]._effectPath;
					if (effectStr != null && effectPath != null) {
						if (!effectStr.Equals ("null") && !effectPath.Equals ("null")) {
							UpdateBuffResourcesInfoDic(effectStr, effectPath, frameCounst * (!mISExt ? 1 : _multi), frameCounst * (!mISExt ? 1 : _multi), operation, camp, weather, 10);
						}
					}
				}
			}

			//附属召唤物resource 刷新
			if ( info._sequelaeData!= null && info._sequelaeData.Count > 0) {
				for( int i = 0; i < info._sequelaeData.Count; i++){
					string effectStr = info._sequelaeData [i]._effectStr;
					string effectPath = info._sequelaeData [i]._effectPath;
					if (effectStr != null && effectPath != null) {
						if (!effectStr.Equals ("null") && !effectPath.Equals ("null")) {
							UpdateBuffResourcesInfoDic( effectStr, effectPath,  frameCounst * (!mISExt ? 1 : _multi), frameCounst * (!mISExt ? 1 : _multi), operation, camp, weather, 10);
						}
					}
				}
			}

			//基础投射物 refresh
			string projectile = info._projectile;
			// The projectile prefab is looked up under a fixed folder and counted as one instance
			// per call, without an army cap and with a headroom of 14.
			string projectilePath = "Model/Other/"+ projectile;
			int projectileCount = 1;
			if ( projectile != null ) {
				if (!projectile.Equals ("null") ) {
					if(camp == 1){
						UpdateResourcesInfo( ref mSelfSkillsResNameDic ,projectile, projectilePath, projectileCount, projectileCount, operation, false, 1, 14);
					}else if(camp == 2){
						UpdateResourcesInfo( ref mEnemySkillsResNameDic, projectile, projectilePath, projectileCount, projectileCount, operation, false, 1, 14);
					}
				}
			}
			// The projectile end effect likewise counts as one instance per call, with a headroom
			// of 12.
			string projectileEnd = info._projectileEnd;
			string projectileEndPath = info._projectileEndPath;
			int projectileEndCount = 1;
			if (projectileEnd != null && projectileEndPath != null ) {
				if (!projectileEnd.Equals ("null") && !projectileEndPath.Equals ("null")) {
					//afterEffect添加特效预加载
					if (camp == 1) {
						UpdateResourcesInfo (ref mSelfSkillsResNameDic, projectileEnd, projectileEndPath, projectileEndCount, projectileEndCount, operation, false, 1, 12);
					} else if (camp == 2) {
						UpdateResourcesInfo (ref mEnemySkillsResNameDic, projectileEnd, projectileEndPath, projectileEndCount, projectileEndCount, operation, false, 1, 12);
					}
				}
			}
		}

		/// <summary>
		/// Turns the combined tally into pools. The count is capped at m_MaxCount and, from 10
		/// upward, rounded down to a multiple of 10, with the remainder moved into the maximum; for
		/// example count 37 and max 40 become 30 and 47, while a count of 8 stays 8. A prefab whose
		/// pool size is zero or less gets a pool created from its path; otherwise only the pool
		/// limit is set.
		/// </summary>
		public void initBattleSkillsObjectToPool(bool nCase){
			foreach( KeyValuePair<string,BattlePrefabResInfo> kvp in SkillsResNameDic ){
				string key = kvp.Key;
				BattlePrefabResInfo _nResoucesInfo = kvp.Value;
				string _modeName = _nResoucesInfo._modeName;
				int _count = _nResoucesInfo._count;
				_count = _count < m_MaxCount ? _count : m_MaxCount;
				int _maxCount = _nResoucesInfo._maxCount;
				int setCount = _count;
				if( setCount/10 > 0 ){
					int _offset = setCount % 10;
					setCount -= _offset;
					_maxCount += _offset;
				}
				int poolSize = BattlePrefabManager.Instance.GetPoolSize (_modeName);
				int poolMaxSize = BattlePrefabManager.Instance.GetPoolMaxSize (_modeName);
				if( poolSize <= 0){
					BattlePrefabManager.Instance.CreateBattleObjPool (_modeName, key, setCount , _maxCount );
				}else{
					BattlePrefabManager.Instance.SetPoolLimit (_modeName, setCount);
				}
			}
		}

		//移除资源
		public bool DestroyBattleRes(){
			// Destroys the pool of every tallied prefab and then empties all per-battle tallies,
			// keeping the config caches for the next battle. The clearing comes after the loop
			// because a Dictionary throws if it is changed while being enumerated.
			foreach( KeyValuePair<string,BattlePrefabResInfo> kvp in SkillsResNameDic ){
				string key = kvp.Key;
				BattlePrefabResInfo _nResoucesInfo = kvp.Value;
				string _modeName = _nResoucesInfo._modeName;
				BattlePrefabManager.Instance.DestroyBattleObjectToPool (_modeName);
				_nResoucesInfo = null;
			}
			SkillsResNameDic.Clear ();

			mSelfSkillsResNameDic.Clear ();
			mSelfBuffResNameDic.Clear ();
			mEnemyBuffResNameDic.Clear ();
			mEnemySkillsResNameDic.Clear ();

			ResUseDic.Clear ();
			return true;
		}

		// 协战技能信息组填充
		private bool GetSequenceSkillInfo(int sid, LuaTable table, ref BattleSequenceSkillInfo info){
			// Fills a sequence skill from one Lua row. The display name is not read from the row:
			// it comes from calling the Lua function SkillMovieDataMgr.FunGetNameBySkillId with
			// the sid and reading "name" from the table it returns, so that first result must be a
			// table.
			if (null == table
				|| null == info) {
				return false;
			}

			info._sid = Util.GetLuaTableValue<int> (table, "sid");
			info._utype = Util.GetLuaTableValue<int> (table, "utype");
			info._utypeMini = Util.GetLuaTableValue<int> (table, "utypeMini");
			object[] nameResult = Util.CallMethod("SkillMovieDataMgr", "FunGetNameBySkillId", new object[]{ info._sid });
			LuaTable nameTable = (LuaTable)nameResult[0];
			info._name = Util.GetLuaTableValue<string> (nameTable, "name");
			info._des = Util.GetLuaTableValue<string> (table, "des");
			info._cd = Util.GetLuaTableValue<int> (table, "cd");
			info._cdtype = Util.GetLuaTableValue<int> (table, "cdtype");
			info._cost = Util.GetLuaTableValue<int> (table, "cost");

			//SequenceSkillInfo 特殊处理
			//每个技能种类避免混淆 需增加sid来区分
			object[] intervalTimeTable = Util.GetLuaTableValue<object[]> (table, "intervalTimeTable");
			if (null != intervalTimeTable
				&& intervalTimeTable.Length > 0) {
				info._intervalTimeList = new List<float> ();
				for (int n = 0; n < intervalTimeTable.Length; ++n) {
					float tmpIntervalTimeValue = GetSkillInfo_Common_Float( intervalTimeTable [n], "actionTime");
					info._intervalTimeList.Add (tmpIntervalTimeValue);
				}
			}
			info._intervalTime = Util.GetLuaTableValue<float> (table, "intervalTime");
			info._sequenceCount = Util.GetLuaTableValue<int> (table, "sequenceCount");
			info._sustainTime = Util.GetLuaTableValue<float> (table, "sustainTime");
			info._destinationCount = Util.GetLuaTableValue<int> (table, "destinationCount");
			info._conjureRidus = Util.GetLuaTableValue<float> (table, "conjureRidus");
			info._destinationType = Util.GetLuaTableValue<int> (table, "destinationType");
			info._atkFrequency = Util.GetLuaTableValue<int> (table, "atkFrequency");
			info._defFrequency = Util.GetLuaTableValue<int> (table, "defFrequency");
			info._skillFrequency = Util.GetLuaTableValue<int> (table, "skillFrequency");
			info._hpChange = Util.GetLuaTableValue<int> (table, "hpChange");
			info._probabilityChange = Util.GetLuaTableValue<int> (table, "probabilityChange");
			info._immuneBufInfo = Util.GetLuaTableValue<string>(table, "immuneBufInfo");
			info._immuneBufInfoAction = Util.GetLuaTableValue<int> (table, "immuneBufInfoAction");
			info._nBattleSkillInfoBy = Util.GetLuaTableValue<int> (table, "battleSkillInfoBy");
			info._actionName = Util.GetLuaTableValue<string> (table, "actionName");
			info._radius = Util.GetLuaTableValue<float> (table, "radius");
			info._rect = Util.GetLuaTableValue <int> (table, "rect");
			info._nocuity = Util.GetLuaTableValue<int> (table, "nocuity");
			info._effectMode = Util.GetLuaTableValue<string>(table, "effectMode");
			info._effectPath = Util.GetLuaTableValue<string>(table, "effectPath");
			info._effectModeHero = Util.GetLuaTableValue<string>(table, "effectModeHero");
			info._effectPathHero = Util.GetLuaTableValue<string>(table, "effectPathHero");
			info._cartoonType = Util.GetLuaTableValue<int>(table, "cartoonType");
			info._moveType = Util.GetLuaTableValue<int>(table, "moveType");
			info._conditionType = Util.GetLuaTableValue<int>(table, "conditionType");
			info._levAnalysis = Util.GetLuaTableValue<string>(table, "levAnalysis");
			info._intensifyLevAnalysis = Util.GetLuaTableValue<string>(table, "intensifyLevAnalysis");
			info._starLevAnalysis = Util.GetLuaTableValue<string>(table, "starLevAnalysis");
			info._desAnalysis = Util.GetLuaTableValue<string>(table, "desAnalysis");
			info._delay_takehand = Util.GetLuaTableValue<float>(table, "delay_takehand");
			info._delay_logic = Util.GetLuaTableValue<float>(table, "delay_logic");
			info._actionTime_1 = Util.GetLuaTableValue<float>(table, "actionTime_1");
			info._actionTime_2 = Util.GetLuaTableValue<float>(table, "actionTime_2");
			info._actionTime_3 = Util.GetLuaTableValue<float>(table, "actionTime_3");
			info._sEffectTime = Util.GetLuaTableValue<int>(table, "sEffectTime");
			info._shake = Util.GetLuaTableValue<float>(table, "shake");
			info._delay_shakeTime = Util.GetLuaTableValue<float>(table, "delay_shakeTime");
			info._shakeAngle = Util.GetLuaTableValue<float>(table, "shakeAngle");
			info._isShowName = Util.GetLuaTableValue<int>(table, "isShowName");
			info._isBehined = Util.GetLuaTableValue<int>(table, "isBehined");
			info._isShowNum = Util.GetLuaTableValue<int>(table, "isShowNum");
			info._isShowHpBar = Util.GetLuaTableValue<int>(table, "isShowHpBar");
			info._breakIn = Util.GetLuaTableValue<int>(table, "breakIn");
			info._skillPriority = Util.GetLuaTableValue<int>(table, "skillPriority");
			info._symbolType = Util.GetLuaTableValue<int>(table, "symbolType");
			info._selectType = Util.GetLuaTableValue<int>(table, "selectType");
			info._skills_auto_location = Util.GetLuaTableValue<int>(table, "skills_auto_location");
			info._useTimes = Util.GetLuaTableValue<int>(table, "useTimes");
			info._assignmented_by_fighting = Util.GetLuaTableValue<int>(table, "assignmented_by_fighting");
			info._hitRateCorrect = Util.GetLuaTableValue<float>(table, "hitRateCorrect");
			info._quadrantSequence = Util.GetLuaTableValue<int>(table, "quadrantSequence");
			info._quadrantRadius = Util.GetLuaTableValue<float>(table, "quadrantRadius");
			info._linkChange = Util.GetLuaTableValue<float>(table, "linkChange");
			info._resertCdByKillCount = Util.GetLuaTableValue<int>(table, "resertCdByKillCount");
			info._summonCount = Util.GetLuaTableValue<int>(table, "summonCount");
			info._preEndModeIndex = Util.GetLuaTableValue<int>(table, "preEndModeIndex");
			info._isShowWarnEffect = Util.GetLuaTableValue<int>(table, "isShowWarnEffect");
			info._warnEffectRadius = Util.GetLuaTableValue<float>(table, "warnEffectRadius");
			info._warnEffectRect = Util.GetLuaTableValue<int>(table, "warnEffectRect");
			info._warnEffectAngle = Util.GetLuaTableValue<float>(table, "warnEffectAngle");
			info._warnEffectName = Util.GetLuaTableValue<string>(table, "warnEffectName");
			info._warnEffectTime = Util.GetLuaTableValue<float>(table, "warnEffectTime");
			// Every loaded sequence starts enabled and with _breakIn_logic switched off.
			info._enable = true;
			info._breakIn_logic = false;
			//SkillBaseInfo 
			object[] additionTable = Util.GetLuaTableValue<object[]> (table, "additionTable");
			object[] sequence = Util.GetLuaTableValue<object[]>(table , "sequence");
			object[] passivenessTable = Util.GetLuaTableValue<object[]> (table, "passivenessTable");

			if (null != passivenessTable
				&& passivenessTable.Length > 0){
				info._battlePassivenessVec = new List<int>();
				for (int n = 0; n < passivenessTable.Length; ++n) {
					int tmpu = GetSkillInfo_Common_Int( passivenessTable[n], "rid");
					info._battlePassivenessVec.Add(tmpu);
				}
			}

			// Each "sequence" element names a base skill by uid. The skill is copied from
			// m_BattleSkillInfoDic into a new BattleSkillInfo tagged with this sid, so the base
			// skill must already be loaded.
			if (null != sequence
				&& sequence.Length > 0) {
				info._battleSkillInfoVec = new List<BattleSkillInfo>();
				for (int n = 0; n < sequence.Length; ++n) {
					BattleSkillInfo battleSkillInfo = new BattleSkillInfo(sid);
					int uid = GetSkillInfo_Common_Int( sequence[n], "uid");
					GetSkillInfo(uid, ref battleSkillInfo);
					info._battleSkillInfoVec.Add(battleSkillInfo);
				}
			}

			//SkillBaseInfo extend
			if (null != additionTable
				&& additionTable.Length > 0) {
				info._battleSkillInfoExtVec = new List<int> ();
				for (int n = 0; n < additionTable.Length; ++n) {
					int tmp_aid = GetSkillInfo_Common_Int( additionTable[n], "aid");
					info._battleSkillInfoExtVec.Add(tmp_aid);
				}
			}
			return true;
		}

		// 协战技能信息组填充
		public bool GetSequenceSkillInfo(int sid, ref BattleSequenceSkillInfo info){
			// Copies a cached sequence skill into the caller's object, returning false with info
			// untouched when the cache is empty or the sid is unknown. Lists are rebuilt rather
			// than shared, so the copy can be grown by UpdateSkillInfo without changing the cache.
			if (null == m_BattleSequenceSkillInfoDic) {
				return false;
			}
			if (m_BattleSequenceSkillInfoDic.Count <= 0) {
				return false;
			}

			if (m_BattleSequenceSkillInfoDic.ContainsKey (sid)) {
				info._sid = m_BattleSequenceSkillInfoDic[sid]._sid;
				info._utype = m_BattleSequenceSkillInfoDic[sid]._utype;
				info._utypeMini = m_BattleSequenceSkillInfoDic[sid]._utypeMini;
				info._name = m_BattleSequenceSkillInfoDic [sid]._name;
				info._des = m_BattleSequenceSkillInfoDic [sid]._des;
				info._cd = m_BattleSequenceSkillInfoDic [sid]._cd;
				info._cdtype = m_BattleSequenceSkillInfoDic [sid]._cdtype;
				info._cost = m_BattleSequenceSkillInfoDic [sid]._cost;
				// When the cached interval list is empty, info keeps whatever interval list it
				// already had.
				if (null != m_BattleSequenceSkillInfoDic [sid]._intervalTimeList
					&& m_BattleSequenceSkillInfoDic [sid]._intervalTimeList.Count > 0) {
					info._intervalTimeList = new List<float>();
					for ( int n = 0; n < m_BattleSequenceSkillInfoDic [sid]._intervalTimeList.Count; ++n) {
						info._intervalTimeList.Add (m_BattleSequenceSkillInfoDic [sid]._intervalTimeList [n]);
					}
				}
				info._intervalTime = m_BattleSequenceSkillInfoDic [sid]._intervalTime;
				info._sequenceCount = m_BattleSequenceSkillInfoDic [sid]._sequenceCount;
				info._sustainTime = m_BattleSequenceSkillInfoDic [sid]._sustainTime;
				info._destinationCount = m_BattleSequenceSkillInfoDic [sid]._destinationCount;
				info._conjureRidus = m_BattleSequenceSkillInfoDic [sid]._conjureRidus;
				info._destinationType = m_BattleSequenceSkillInfoDic [sid]._destinationType;
				info._atkFrequency = m_BattleSequenceSkillInfoDic [sid]._atkFrequency;
				info._defFrequency = m_BattleSequenceSkillInfoDic [sid]._defFrequency;
				info._skillFrequency = m_BattleSequenceSkillInfoDic [sid]._skillFrequency;
				info._hpChange = m_BattleSequenceSkillInfoDic [sid]._hpChange;
				info._probabilityChange = m_BattleSequenceSkillInfoDic [sid]._probabilityChange;
				info._immuneBufInfo = m_BattleSequenceSkillInfoDic [sid]._immuneBufInfo;
				info._immuneBufInfoAction = m_BattleSequenceSkillInfoDic [sid]._immuneBufInfoAction;
				info._nBattleSkillInfoBy = m_BattleSequenceSkillInfoDic[sid]._nBattleSkillInfoBy;
				info._actionName = m_BattleSequenceSkillInfoDic [sid]._actionName;
				info._radius = m_BattleSequenceSkillInfoDic [sid]._radius;
				info._rect = m_BattleSequenceSkillInfoDic [sid]._rect;
				info._nocuity = m_BattleSequenceSkillInfoDic [sid]._nocuity;
				info._effectMode = m_BattleSequenceSkillInfoDic [sid]._effectMode;
				info._effectPath = m_BattleSequenceSkillInfoDic [sid]._effectPath;
				info._effectModeHero = m_BattleSequenceSkillInfoDic [sid]._effectModeHero;
				info._effectPathHero = m_BattleSequenceSkillInfoDic [sid]._effectPathHero;
				info._cartoonType = m_BattleSequenceSkillInfoDic [sid]._cartoonType;
				info._moveType = m_BattleSequenceSkillInfoDic [sid]._moveType;
				info._conditionType = m_BattleSequenceSkillInfoDic [sid]._conditionType;
				info._levAnalysis = m_BattleSequenceSkillInfoDic [sid]._levAnalysis;
				info._intensifyLevAnalysis = m_BattleSequenceSkillInfoDic [sid]._intensifyLevAnalysis;
				info._starLevAnalysis = m_BattleSequenceSkillInfoDic [sid]._starLevAnalysis;
				info._desAnalysis = m_BattleSequenceSkillInfoDic [sid]._desAnalysis;
				info._symbolType = m_BattleSequenceSkillInfoDic [sid]._symbolType;
				info._selectType = m_BattleSequenceSkillInfoDic [sid]._selectType;
				info._skills_auto_location = m_BattleSequenceSkillInfoDic [sid]._skills_auto_location;
				info._useTimes = m_BattleSequenceSkillInfoDic [sid]._useTimes;
				info._assignmented_by_fighting = m_BattleSequenceSkillInfoDic [sid]._assignmented_by_fighting;
				info._hitRateCorrect = m_BattleSequenceSkillInfoDic [sid]._hitRateCorrect;
				info._quadrantSequence = m_BattleSequenceSkillInfoDic [sid]._quadrantSequence;
				info._quadrantRadius = m_BattleSequenceSkillInfoDic [sid]._quadrantRadius;
				info._linkChange = m_BattleSequenceSkillInfoDic [sid]._linkChange;
				info._enable = m_BattleSequenceSkillInfoDic [sid]._enable;
				info._breakIn_logic = m_BattleSequenceSkillInfoDic [sid]._breakIn_logic;
				info._delay_takehand = m_BattleSequenceSkillInfoDic [sid]._delay_takehand;
				info._delay_logic = m_BattleSequenceSkillInfoDic [sid]._delay_logic;
				info._actionTime_1 = m_BattleSequenceSkillInfoDic [sid]._actionTime_1;
				info._actionTime_2 = m_BattleSequenceSkillInfoDic [sid]._actionTime_2;
				info._actionTime_3 = m_BattleSequenceSkillInfoDic [sid]._actionTime_3;
				info._sEffectTime = m_BattleSequenceSkillInfoDic [sid]._sEffectTime;
				info._shake = m_BattleSequenceSkillInfoDic [sid]._shake;
				info._delay_shakeTime = m_BattleSequenceSkillInfoDic [sid]._delay_shakeTime;
				info._shakeAngle = m_BattleSequenceSkillInfoDic [sid]._shakeAngle;
				info._isShowName = m_BattleSequenceSkillInfoDic [sid]._isShowName;
				info._isBehined = m_BattleSequenceSkillInfoDic [sid]._isBehined;
				info._isShowNum = m_BattleSequenceSkillInfoDic [sid]._isShowNum;
				info._isShowHpBar = m_BattleSequenceSkillInfoDic [sid]._isShowHpBar;
				info._breakIn = m_BattleSequenceSkillInfoDic [sid]._breakIn;
				info._skillPriority = m_BattleSequenceSkillInfoDic [sid]._skillPriority;
				info._collectionAnchors = m_BattleSequenceSkillInfoDic [sid]._collectionAnchors;
				info._resertCdByKillCount = m_BattleSequenceSkillInfoDic [sid]._resertCdByKillCount;
				info._summonCount = m_BattleSequenceSkillInfoDic [sid]._summonCount;
				info._preEndModeIndex = m_BattleSequenceSkillInfoDic [sid]._preEndModeIndex;
				info._isShowWarnEffect = m_BattleSequenceSkillInfoDic [sid]._isShowWarnEffect;
				info._warnEffectRadius = m_BattleSequenceSkillInfoDic [sid]._warnEffectRadius;
				info._warnEffectRect = m_BattleSequenceSkillInfoDic [sid]._warnEffectRect;
				info._warnEffectAngle = m_BattleSequenceSkillInfoDic [sid]._warnEffectAngle;
				info._warnEffectName = m_BattleSequenceSkillInfoDic [sid]._warnEffectName;
				info._warnEffectTime = m_BattleSequenceSkillInfoDic [sid]._warnEffectTime;
				// Passiveness ids are copied before the sub-skills because each sub-skill is given
				// this list.
				if (null != m_BattleSequenceSkillInfoDic [sid]._battlePassivenessVec
					&& m_BattleSequenceSkillInfoDic [sid]._battlePassivenessVec.Count > 0) {
					info._battlePassivenessVec = new List<int> ();
					for (int n = 0; n < m_BattleSequenceSkillInfoDic [sid]._battlePassivenessVec.Count; ++n) {
						int tmpu = m_BattleSequenceSkillInfoDic [sid]._battlePassivenessVec [n];
						info._battlePassivenessVec.Add (tmpu);
					}
				}
				// Sub-skills are rebuilt from the base skill cache by uid rather than taken from
				// the cached sequence's own sub-skill objects. SetBattleSkillPassiveness runs
				// first, so a base skill that has its own passiveness list replaces the one just
				// set.
				if (null != m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoVec
					&& m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoVec.Count > 0) {
					info._battleSkillInfoVec = new List<BattleSkillInfo> ();
					for (int n = 0; n < m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoVec.Count; ++n) {
						int uid = m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoVec [n]._uid;
						BattleSkillInfo tmpInfo = new BattleSkillInfo(sid);
						//add psData
						SetBattleSkillPassiveness(ref tmpInfo, info._battlePassivenessVec, n);
						GetSkillInfo (uid, ref tmpInfo);
						info._battleSkillInfoVec.Add (tmpInfo);
					}
				}
				if (null != m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoExtVec
					&& m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoExtVec.Count > 0) {
					info._battleSkillInfoExtVec = new List<int> ();
					for (int n = 0; n < m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoExtVec.Count; ++n) {
						int tmpId = m_BattleSequenceSkillInfoDic [sid]._battleSkillInfoExtVec [n];
						info._battleSkillInfoExtVec.Add (tmpId);
					}
				}
				// A non-zero hit-rate correction is pushed into every sub-skill, into every
				// summoned object's _missCorrect, and into each summoned object's nested skill;
				// every summoned object must have a nested skill at this point.
				if( info._hitRateCorrect != 0 && info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0){
					for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
						BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec[n];
						if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
							for( int ii = 0; ii < battleSkillInfo._summonedObjectData.Count ; ii++ ){
								SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [ii];
								tmpSummonedObject._missCorrect = info._hitRateCorrect;
								tmpSummonedObject._battleSkillInfo._hitRateCorrect = info._hitRateCorrect;
							}
						}
						battleSkillInfo._hitRateCorrect = info._hitRateCorrect;
					}
				}
				return true;
			} else {
				return false;
			}
		}

		//copy 单个sid技能
		public void GetSequenceSkillInfo(ref BattleSequenceSkillInfo info, BattleSequenceSkillInfo copyInfo, int sid){
			// Copies one sequence skill from another instance rather than from the cache, tagging
			// the rebuilt sub-skills with the given sid. Unlike the cache copy, each sub-skill is
			// copied field by field from copyInfo's own sub-skill object, so growth already
			// applied to copyInfo carries over.
			info._sid = copyInfo._sid;
			info._utype = copyInfo._utype;
			info._utypeMini = copyInfo._utypeMini;
			info._name = copyInfo._name;
			info._des = copyInfo._des;
			info._cd = copyInfo._cd;
			info._cdtype = copyInfo._cdtype;
			info._cost = copyInfo._cost;
			// info's old list is emptied first, so when copyInfo has none, info is left with an
			// empty list instead of stale values.
			if (null != info._intervalTimeList
				&& info._intervalTimeList.Count > 0) {
				info._intervalTimeList.Clear();
			}
			if (null != copyInfo._intervalTimeList
				&& copyInfo._intervalTimeList.Count > 0) {
				info._intervalTimeList = new List<float>();
				for ( int n = 0; n < copyInfo._intervalTimeList.Count; ++n) {
					info._intervalTimeList.Add (copyInfo._intervalTimeList [n]);
				}
			}
			info._intervalTime = copyInfo._intervalTime;
			info._sequenceCount = copyInfo._sequenceCount;
			info._sustainTime = copyInfo._sustainTime;
			info._destinationCount = copyInfo._destinationCount;
			info._conjureRidus = copyInfo._conjureRidus;
			info._destinationType = copyInfo._destinationType;
			info._atkFrequency = copyInfo._atkFrequency;
			info._defFrequency = copyInfo._defFrequency;
			info._skillFrequency = copyInfo._skillFrequency;
			info._hpChange = copyInfo._hpChange;
			info._probabilityChange = copyInfo._probabilityChange;
			info._immuneBufInfo = copyInfo._immuneBufInfo;
			info._immuneBufInfoAction = copyInfo._immuneBufInfoAction;
			info._nBattleSkillInfoBy = copyInfo._nBattleSkillInfoBy;
			info._actionName = copyInfo._actionName;
			info._radius = copyInfo._radius;
			info._rect = copyInfo._rect;
			info._nocuity = copyInfo._nocuity;
			info._effectMode = copyInfo._effectMode;
			info._effectPath = copyInfo._effectPath;
			info._effectModeHero = copyInfo._effectModeHero;
			info._effectPathHero = copyInfo._effectPathHero;
			info._cartoonType = copyInfo._cartoonType;
			info._moveType = copyInfo._moveType;
			info._conditionType = copyInfo._conditionType;
			info._levAnalysis = copyInfo._levAnalysis;
			info._intensifyLevAnalysis = copyInfo._intensifyLevAnalysis;
			info._starLevAnalysis = copyInfo._starLevAnalysis;
			info._desAnalysis = copyInfo._desAnalysis;
			info._symbolType = copyInfo._symbolType;
			info._selectType = copyInfo._selectType;
			info._skills_auto_location = copyInfo._skills_auto_location;
			info._useTimes = copyInfo._useTimes;
			info._assignmented_by_fighting = copyInfo._assignmented_by_fighting;
			info._hitRateCorrect = copyInfo._hitRateCorrect;
			info._quadrantSequence = copyInfo._quadrantSequence;
			info._quadrantRadius = copyInfo._quadrantRadius;
			info._linkChange = copyInfo._linkChange;
			info._enable = copyInfo._enable;
			info._breakIn_logic = copyInfo._breakIn_logic;
			info._delay_takehand = copyInfo._delay_takehand;
			info._delay_logic = copyInfo._delay_logic;
			info._actionTime_1 = copyInfo._actionTime_1;
			info._actionTime_2 = copyInfo._actionTime_2;
			info._actionTime_3 = copyInfo._actionTime_3;
			info._shake = copyInfo._shake;
			info._delay_shakeTime = copyInfo._delay_shakeTime;
			info._shakeAngle = copyInfo._shakeAngle;
			info._isShowName = copyInfo._isShowName;
			info._isBehined = copyInfo._isBehined;
			info._isShowNum = copyInfo._isShowNum;
			info._isShowHpBar = copyInfo._isShowHpBar;
			info._sEffectTime = copyInfo._sEffectTime;
			info._breakIn = copyInfo._breakIn;
			info._skillPriority = copyInfo._skillPriority;
			info._collectionAnchors = copyInfo._collectionAnchors;
			info._resertCdByKillCount = copyInfo._resertCdByKillCount;
			info._summonCount = copyInfo._summonCount;
			info._preEndModeIndex = copyInfo._preEndModeIndex;
			info._isShowWarnEffect = copyInfo._isShowWarnEffect;
			info._warnEffectRadius = copyInfo._warnEffectRadius;
			info._warnEffectRect = copyInfo._warnEffectRect;
			info._warnEffectAngle = copyInfo._warnEffectAngle;
			info._warnEffectName = copyInfo._warnEffectName;
			info._warnEffectTime = copyInfo._warnEffectTime;
			if (null != info._battlePassivenessVec
				&& info._battlePassivenessVec.Count > 0) {
				info._battlePassivenessVec.Clear();
			}
			if (null != copyInfo._battlePassivenessVec
				&& copyInfo._battlePassivenessVec.Count > 0) {
				info._battlePassivenessVec = new List<int> ();
				for (int n = 0; n < copyInfo._battlePassivenessVec.Count; ++n) {
					int tmpu = copyInfo._battlePassivenessVec [n];
					info._battlePassivenessVec.Add (tmpu);
				}
			}
			if (null != info._battleSkillInfoVec
				&& info._battleSkillInfoVec.Count > 0) {
				info._battleSkillInfoVec.Clear();
			}
			if (null != copyInfo._battleSkillInfoVec
				&& copyInfo._battleSkillInfoVec.Count > 0) {
				info._battleSkillInfoVec = new List<BattleSkillInfo> ();
				for (int n = 0; n < copyInfo._battleSkillInfoVec.Count; ++n) {
					int uid = copyInfo._battleSkillInfoVec [n]._uid;
					BattleSkillInfo tmpInfo = new BattleSkillInfo(sid);
					// The passiveness list copied above is applied before the field copy, which
					// replaces it when the source sub-skill has its own list.
					SetBattleSkillPassiveness(ref tmpInfo, info._battlePassivenessVec, n);
					GetSkillInfo (copyInfo._battleSkillInfoVec [n], ref tmpInfo);
					info._battleSkillInfoVec.Add (tmpInfo);
				}
			}
			if (null != info._battleSkillInfoExtVec
				&& info._battleSkillInfoExtVec.Count > 0) {
				info._battleSkillInfoExtVec.Clear();
			}
			if (null != copyInfo._battleSkillInfoExtVec
				&& copyInfo._battleSkillInfoExtVec.Count > 0) {
				info._battleSkillInfoExtVec = new List<int> ();
				for (int n = 0; n < copyInfo._battleSkillInfoExtVec.Count; ++n) {
					int tmpId = copyInfo._battleSkillInfoExtVec [n];
					info._battleSkillInfoExtVec.Add (tmpId);
				}
			}
			if( info._hitRateCorrect != 0 && info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0){
				for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
					BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec[n];
					if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
						for( int ii = 0; ii < battleSkillInfo._summonedObjectData.Count ; ii++ ){
							SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [ii];
							tmpSummonedObject._missCorrect = info._hitRateCorrect;
							tmpSummonedObject._battleSkillInfo._hitRateCorrect = info._hitRateCorrect;
						}
					}
					battleSkillInfo._hitRateCorrect = info._hitRateCorrect;
				}
			}
		}
		/// <summary>
		/// Returns the cached object itself, or null when the cache is empty or the sid is unknown;
		/// changes made to the result change the cache.
		/// </summary>
		public BattleSequenceSkillInfo GetSequenceSkillInfo(int sid){
			if (null == m_BattleSequenceSkillInfoDic) {
				return null;
			}
			if (m_BattleSequenceSkillInfoDic.Count <= 0) {
				return null;
			}

			if (m_BattleSequenceSkillInfoDic.ContainsKey (sid)) {
				return m_BattleSequenceSkillInfoDic[sid];
			}
			return null;
		}

		//获取技能信息 动态补足中  实时刷新算法
		private bool GetSkillInfo( int uid, LuaTable table, ref BattleSkillInfo info){
			// Parses one base skill row, taking the stored id from the row's "uid" field. _atkBase
			// keeps the configured attack; growth later changes only _atk and the per-stage extra
			// fields.
			if (table == null) {
				return false;
			}

			info._uid = Util.GetLuaTableValue<int> (table, "uid");
			info._utype = Util.GetLuaTableValue<int> (table, "utype");
			info._name = Util.GetLuaTableValue<string> (table, "name");
			info._des = Util.GetLuaTableValue<string> (table, "des");
			info._atk = Util.GetLuaTableValue<int> (table, "atk");
			info._atkBase = info._atk;
			info._harmType = Util.GetLuaTableValue<int> (table, "harmType");
			info._acount = Util.GetLuaTableValue<int> (table, "acount");
			info._multipleCount = Util.GetLuaTableValue<int> (table, "multipleCount");
			info._scope = Util.GetLuaTableValue<int> (table, "scope");
			info._radius = Util.GetLuaTableValue<float> (table, "radius");
			info._modeName = Util.GetLuaTableValue<string> (table, "modeName");
			info._modeResScale = Util.GetLuaTableValue<float> (table, "modeResScale");
			info._path = Util.GetLuaTableValue<string> (table, "path");
			info._nocuity = Util.GetLuaTableValue<int> (table, "nocuity");
			info._impacts = Util.GetLuaTableValue<int> (table, "impacts");
			info._endMode = Util.GetLuaTableValue<string> (table, "endMode");
			info._endModePath = Util.GetLuaTableValue<string> (table, "endModePath");
			info._isBehined = Util.GetLuaTableValue<int> (table, "isBehined");
			info._endModeCategory = Util.GetLuaTableValue<int> (table, "endModeCategory");
			info._endModeLoading = Util.GetLuaTableValue<int> (table, "endModeLoading");
			info._identifiersRequire = Util.GetLuaTableValue<int> (table, "identifiersRequire");
			info._hitRateCorrect = Util.GetLuaTableValue<float> (table, "hitRateCorrect");
			info._senderPointX = Util.GetLuaTableValue<float> (table, "senderPointX");
			info._senderPointY = Util.GetLuaTableValue<float> (table, "senderPointY");
			info._senderPointZ = Util.GetLuaTableValue<float> (table, "senderPointZ");
			// Row keys and field names differ in places: "target" fills _sTarget and "delay" fills
			// _sDelay.
			info._sTarget = Util.GetLuaTableValue<int> (table, "target");
			info._sTargetX = Util.GetLuaTableValue<float> (table, "targetX");
			info._sTargetY = Util.GetLuaTableValue<float> (table, "targetY");
			info._sDelay = Util.GetLuaTableValue<float> (table, "delay");
			info._sDelay_hithand = Util.GetLuaTableValue<float> (table, "delay_hithand");
			info._endModeBind = Util.GetLuaTableValue<int> (table, "endModeBind");
			info._sDelay_takeHand = Util.GetLuaTableValue<float> (table, "delay_takehand");
			info._projectile = Util.GetLuaTableValue<string> (table, "projectile");
			info._projectileEnd = Util.GetLuaTableValue<string> (table, "projectileEnd");
			info._projectileEndPath = Util.GetLuaTableValue<string> (table, "projectileEndPath");
			info._trajectory = Util.GetLuaTableValue<int> (table, "trajectory");
			info._uidExtType = Util.GetLuaTableValue<int> (table, "uidExtType");
			info._sustainTime = Util.GetLuaTableValue<float> (table, "sustainTime");
			info._rect = Util.GetLuaTableValue<int> (table, "rect");
			info._probability = Util.GetLuaTableValue<float> (table, "probability");
			info._probabilityExt = Util.GetLuaTableValue<float> (table, "probabilityExt");
			info._collectionAnchors = Util.GetLuaTableValue<int>(table, "collectionAnchors");
			info._sectorAngle = Util.GetLuaTableValue<float>(table, "sectorAngle");
			info._soundStr = Util.GetLuaTableValue<string>(table, "soundStr");
			info._modeSoundStr = Util.GetLuaTableValue<string>(table, "modeSoundStr");
			info._soundPriority = Util.GetLuaTableValue<int>(table, "soundPriority");
			info._destinationType = Util.GetLuaTableValue<int>(table, "destinationType");
			info._enable = true;
			info._isShowNum = Util.GetLuaTableValue<int> (table, "isShowNum");
			info._isShowHpBar = Util.GetLuaTableValue<int> (table, "isShowHpBar");
			// Runtime damage bonuses and the target count start at zero on every load.
			info._additionalDamagePercent_Phy = 0;
			info._additionalDamagePercent_Mag = 0;
			info._targetCount = 0;
			//offsetAngles
			object[] offsetAnglesTable = Util.GetLuaTableValue<object[]> (table, "offsetAngles");
			if (null != offsetAnglesTable
				&& offsetAnglesTable.Length > 0) {
				info._offsetAngles = new List< float > ();
				for (int index = 0; index < offsetAnglesTable.Length; ++index) {
					// Offset angles are parsed with the current culture, while the send point
					// further down is parsed with the invariant culture.
					float tmpOffsetAngles = float.Parse(offsetAnglesTable[index].ToString());
					info._offsetAngles.Add( tmpOffsetAngles );
				}
			}
			//summonedObjectTable to pool 需赋值 需计算 包括动态补足
			object[] summonedObjects = Util.GetLuaTableValue<object[]> (table, "summonedObjects");
			if (null != summonedObjects
				&& summonedObjects.Length > 0) {
				info._summonedObjectData = new List<SummonedObject> ();
				for (int index = 0; index < summonedObjects.Length; ++index) {
					SummonedObject tmpSummonedObject = new SummonedObject ();
					tmpSummonedObject._summonedObjectMode = GetSkillInfo_Common_String(summonedObjects [index], "summonedObjectMode");
					tmpSummonedObject._localRotains = GetSkillInfo_Common_String(summonedObjects [index], "localRotains");
					tmpSummonedObject._summonedObjectModePath = GetSkillInfo_Common_String(summonedObjects [index], "summonedObjectModePath");
					tmpSummonedObject._scount = GetSkillInfo_Common_Int(summonedObjects [index], "scount");
					tmpSummonedObject._lifeTime = GetSkillInfo_Common_Float(summonedObjects [index], "lifeTime");
					tmpSummonedObject._speed = GetSkillInfo_Common_Float(summonedObjects [index], "speed");
					int tmpSuide = GetSkillInfo_Common_Int ( summonedObjects[index], "suide");
					tmpSummonedObject._battleSkillInfo = new BattleSkillInfo (info._sid);
					GetSkillInfo (tmpSuide, ref tmpSummonedObject._battleSkillInfo);
					tmpSummonedObject._summonedObjectType = GetSkillInfo_Common_Int(summonedObjects [index], "stype");
					tmpSummonedObject._sRandomMax = GetSkillInfo_Common_Int(summonedObjects [index], "srandomMax");
					tmpSummonedObject._sRadius = GetSkillInfo_Common_Float(summonedObjects [index], "sradius");
					tmpSummonedObject._sRect = GetSkillInfo_Common_Int(summonedObjects [index], "srect");
					tmpSummonedObject._baseCorpsID = GetSkillInfo_Common_Int(summonedObjects [index], "baseCorpsID");
					tmpSummonedObject._baseSoliderID = GetSkillInfo_Common_Int(summonedObjects [index], "baseSoliderID");
					tmpSummonedObject._atkParam = GetSkillInfo_Common_Float(summonedObjects [index], "atkParam");
					tmpSummonedObject._defParam = GetSkillInfo_Common_Float(summonedObjects [index], "defParam");
					tmpSummonedObject._mdefParam = GetSkillInfo_Common_Float(summonedObjects [index], "mdefParam");
					tmpSummonedObject._hpParam = GetSkillInfo_Common_Float(summonedObjects [index], "hpParam");

					tmpSummonedObject._skillLock = GetSkillInfo_Common_Int(summonedObjects [index], "skillLock");
					tmpSummonedObject._skillLv = GetSkillInfo_Common_Int(summonedObjects [index], "skillLv");
					tmpSummonedObject._skillIntensive = GetSkillInfo_Common_Int(summonedObjects [index], "skillIntensive");

					tmpSummonedObject._loadMaxCount = GetSkillInfo_Common_Int(summonedObjects [index], "loadMaxCount");
					tmpSummonedObject._inheritStr = GetSkillInfo_Common_String(summonedObjects [index], "inheritStr");
					tmpSummonedObject._selectType = GetSkillInfo_Common_Int(summonedObjects [index], "selectType");
					tmpSummonedObject._localAngle = GetSkillInfo_Common_Float(summonedObjects [index], "localAngle");
					tmpSummonedObject._sendPointStr = GetSkillInfo_Common_String(summonedObjects [index], "sendPointStr");
					tmpSummonedObject._missCorrect = GetSkillInfo_Common_Float(summonedObjects [index], "missCorrect");
					//是否检测sp值标志位
					tmpSummonedObject._useSkillCondition =GetSkillInfo_Common_Int(summonedObjects [index], "useSkillCondition");
					//技能延迟
					tmpSummonedObject._skillLoopDelay=GetSkillInfo_Common_Float(summonedObjects [index], "skillLoopDelay");
					//召唤物id，猛将召唤技和兵书共用，要区分开
					tmpSummonedObject._summonID=GetSkillInfo_Common_Int(summonedObjects [index], "summonID");
					// The send point is written as three numbers joined by '&', such as
					// "1.5&0&-2"; fewer than three parts leave _sendPoint as it was.
					if( tmpSummonedObject._sendPointStr != null ){
						string[] _senderPointArr = tmpSummonedObject._sendPointStr.Split('&');
						if (_senderPointArr != null && _senderPointArr.Length >= 3) {
							tmpSummonedObject._sendPoint.x = float.Parse(_senderPointArr[0].Trim(), CultureInfo.InvariantCulture);
							tmpSummonedObject._sendPoint.y = float.Parse(_senderPointArr[1].Trim(), CultureInfo.InvariantCulture);
							tmpSummonedObject._sendPoint.z = float.Parse(_senderPointArr[2].Trim(), CultureInfo.InvariantCulture);
						}
					}
					tmpSummonedObject._moveType = GetSkillInfo_Common_Int(summonedObjects [index], "moveType");

					//position
					object[] positionTable = GetSkillinfo_Common_Table( summonedObjects[index], "position");
					if(positionTable != null && positionTable.Length > 0){
						for( int ii = 0 ; ii < positionTable.Length; ii ++){
							tmpSummonedObject._radius =GetSkillInfo_Common_Float(positionTable [ii], "radius");
							tmpSummonedObject._angle = GetSkillInfo_Common_Float(positionTable [ii], "angle");
							tmpSummonedObject._targetPosX = GetSkillInfo_Common_Float(positionTable [ii], "targetPosX");
							tmpSummonedObject._targetPosY = GetSkillInfo_Common_Float(positionTable [ii], "targetPosY");
							tmpSummonedObject._layout = GetSkillInfo_Common_Int(positionTable [ii], "layout");
						}
					}
					
					info._summonedObjectData.Add (tmpSummonedObject);
				}
			}
			//SkillBaseInfo 
			object[] uidExtTable = Util.GetLuaTableValue<object[]> (table, "uidExt");
			if (null != uidExtTable
				&& uidExtTable.Length > 0) {
				info._uidExtData = new List<BattleSkillInfo> ();
				for (int n = 0; n < uidExtTable.Length; ++n) {
					int tmpu = GetSkillInfo_Common_Int( uidExtTable[n], "uide");
					BattleSkillInfo battleSkillInfo = new BattleSkillInfo(info._sid);
					GetSkillInfo(tmpu, ref battleSkillInfo);
					info._uidExtData.Add(battleSkillInfo);
				}
			}
			//SkillSomethingInfo
			object[] sequelaesTable = Util.GetLuaTableValue<object[]> (table, "sequelaes");
			if (null != sequelaesTable
				&& sequelaesTable.Length > 0) {
				info._sequelaeData = new List<SequelaeData> ();
				for (int n = 0; n < sequelaesTable.Length; ++n) {
					SequelaeData tmpSequelaeData = new SequelaeData ();
					tmpSequelaeData._sequelaeid = GetSkillInfo_Common_Int(sequelaesTable [n], "sequelaeid");
					tmpSequelaeData._time = GetSkillInfo_Common_Float(sequelaesTable [n], "time");
					tmpSequelaeData._offset = GetSkillInfo_Common_Int(sequelaesTable [n], "offset");
					tmpSequelaeData._rate = GetSkillInfo_Common_Int(sequelaesTable [n], "rate");
					tmpSequelaeData._percent = GetSkillInfo_Common_Float(sequelaesTable [n], "percent");
					tmpSequelaeData._additive_s = GetSkillInfo_Common_Int(sequelaesTable [n], "additive_s");
					tmpSequelaeData._additive = GetSkillInfo_Common_Int(sequelaesTable [n], "additive");
					tmpSequelaeData._additive_s_num = GetSkillInfo_Common_Int(sequelaesTable [n], "additive_s_num");
					tmpSequelaeData._identifiers = GetSkillInfo_Common_Int(sequelaesTable [n], "identifiers");
					tmpSequelaeData._customization = 0;
					tmpSequelaeData._customization = GetSkillInfo_Common_Int(sequelaesTable [n], "customization");
					tmpSequelaeData._targetArmyType = 0;
					tmpSequelaeData._targetArmyType = GetSkillInfo_Common_Int(sequelaesTable [n], "targetArmyType");
					tmpSequelaeData._sbuffType = GetSkillInfo_Common_Int(sequelaesTable [n], "sbuffType");
					tmpSequelaeData._sbuffLev = GetSkillInfo_Common_Int(sequelaesTable [n], "sbuffLev");
					tmpSequelaeData._sbuffCategory = GetSkillInfo_Common_Int(sequelaesTable [n], "sbuffCategory");
					
					tmpSequelaeData._immuneBufInfo = GetSkillInfo_Common_String(sequelaesTable [n], "immuneBufInfo");
					tmpSequelaeData._effectStr = GetSkillInfo_Common_String(sequelaesTable [n], "effectStr");
					tmpSequelaeData._effectPath = GetSkillInfo_Common_String(sequelaesTable [n], "effectPath");
					tmpSequelaeData._effectBind = GetSkillInfo_Common_Int(sequelaesTable [n], "effectBind");
					tmpSequelaeData._soundStr = GetSkillInfo_Common_String(sequelaesTable [n], "soundStr");
					tmpSequelaeData._sequelaeConditionId = GetSkillInfo_Common_Int(sequelaesTable [n], "sequelaeConditionId");
					tmpSequelaeData._cOffset = GetSkillInfo_Common_Float(sequelaesTable [n], "cOffset");
					tmpSequelaeData._cPercent = GetSkillInfo_Common_Float(sequelaesTable [n], "cPercent");
					tmpSequelaeData._cAddOffset = GetSkillInfo_Common_Float(sequelaesTable [n], "cAddOffset");
					tmpSequelaeData._cAddPerpcent = GetSkillInfo_Common_Float(sequelaesTable [n], "cAddPerpcent");
					
					info._sequelaeData.Add (tmpSequelaeData);
				}
			}
			//SkillSomethingInfo
			object[] toAttributesTable = Util.GetLuaTableValue<object[]> (table, "toAttributes");
			if (null != toAttributesTable
				&& toAttributesTable.Length > 0) {
				info._sattributeData = new List<SattributeData> ();
				for (int n = 0; n < toAttributesTable.Length; ++n) {
					SattributeData tmpSattributeData = new SattributeData ();
					tmpSattributeData._attributesid = GetSkillInfo_Common_Int(toAttributesTable[n], "attributesid");
					tmpSattributeData._time = GetSkillInfo_Common_Float(toAttributesTable[n], "time");
					tmpSattributeData._offset = GetSkillInfo_Common_Int(toAttributesTable[n], "offset");
					tmpSattributeData._offset2 = GetSkillInfo_Common_Int(toAttributesTable[n], "offset2");
					tmpSattributeData._rate = GetSkillInfo_Common_Int(toAttributesTable[n], "rate");
					tmpSattributeData._percent = GetSkillInfo_Common_Float(toAttributesTable[n], "percent");
					tmpSattributeData._percent2 = GetSkillInfo_Common_Float(toAttributesTable[n], "percent2");
					tmpSattributeData._condition = GetSkillInfo_Common_Int(toAttributesTable[n], "condition");
					tmpSattributeData._reset = GetSkillInfo_Common_Int(toAttributesTable[n], "reset");
					tmpSattributeData._durationTime = GetSkillInfo_Common_Float(toAttributesTable[n], "durationTime");
					tmpSattributeData._acceleratedSpeed = GetSkillInfo_Common_Float(toAttributesTable[n], "acceleratedSpeed");
					tmpSattributeData._additive = GetSkillInfo_Common_Int(toAttributesTable[n], "additive");
					tmpSattributeData._additive_s = GetSkillInfo_Common_Int(toAttributesTable[n], "additive_s");
					tmpSattributeData._additive_s_num = GetSkillInfo_Common_Int(toAttributesTable[n], "additive_s_num");
					tmpSattributeData._sbuffType = GetSkillInfo_Common_Int(toAttributesTable[n], "sbuffType");
					tmpSattributeData._sbuffLev = GetSkillInfo_Common_Int(toAttributesTable[n], "sbuffLev");
					tmpSattributeData._sbuffCategory = GetSkillInfo_Common_Int(toAttributesTable[n], "sbuffCategory");
					tmpSattributeData._disperseType = GetSkillInfo_Common_Int(toAttributesTable[n], "disperseType");
					tmpSattributeData._valueIntExt_0 = GetSkillInfo_Common_Int(toAttributesTable[n], "valueIntExt_0");
					tmpSattributeData._identifiers = GetSkillInfo_Common_Int(toAttributesTable[n], "identifiers");
					tmpSattributeData._needIdentifiers = GetSkillInfo_Common_Int(toAttributesTable[n], "needIdentifiers");
					tmpSattributeData._conditionLayers = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionLayers");
					tmpSattributeData._conditionTarget = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionTarget");
					tmpSattributeData._conditionCount = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionCount");
					tmpSattributeData._needMainTarget = GetSkillInfo_Common_Int(toAttributesTable[n], "needMainTarget");
					tmpSattributeData._needSender = GetSkillInfo_Common_Int(toAttributesTable[n], "needSender");
					tmpSattributeData._harmMultipleRateByLayers = GetSkillInfo_Common_Int(toAttributesTable[n], "harmMultipleRateByLayers");
					tmpSattributeData._customization = 0;
					tmpSattributeData._customization = GetSkillInfo_Common_Int(toAttributesTable[n], "customization");
					tmpSattributeData._targetArmyType = 0;
					tmpSattributeData._targetArmyType = GetSkillInfo_Common_Int(toAttributesTable[n], "targetArmyType");
					tmpSattributeData._targetRace = 0;
					tmpSattributeData._targetRace = GetSkillInfo_Common_Int(toAttributesTable[n], "targetRace");
					tmpSattributeData._immuneBufInfo = GetSkillInfo_Common_String(toAttributesTable[n], "immuneBufInfo");
					tmpSattributeData._shaderStr = GetSkillInfo_Common_String(toAttributesTable[n], "shaderStr");
					tmpSattributeData._effectStr = GetSkillInfo_Common_String(toAttributesTable[n], "effectStr");
					tmpSattributeData._effectPath = GetSkillInfo_Common_String(toAttributesTable[n], "effectPath");
					tmpSattributeData._effectBind = GetSkillInfo_Common_Int(toAttributesTable[n], "effectBind");
					tmpSattributeData._conditionAttributeid = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionAttributeid");
					tmpSattributeData._conditionSequelaeid = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionSequelaeid");
					tmpSattributeData._conditionSid = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionSid");
					tmpSattributeData._conditionUid = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionUid");
					tmpSattributeData._conditionBuffType = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionBuffType");
					tmpSattributeData._conditionsBuffCategory = GetSkillInfo_Common_Int(toAttributesTable[n], "conditionsBuffCategory");
					tmpSattributeData._harmCount = GetSkillInfo_Common_Int(toAttributesTable[n], "harmCount");
					tmpSattributeData._probability = GetSkillInfo_Common_Float(toAttributesTable[n], "probability");
					object[] critInfoTable = GetSkillinfo_Common_Table ( toAttributesTable[n], "critInfo");
					if (null != critInfoTable
					    && critInfoTable.Length > 0) {
						tmpSattributeData._critInfoVec = new List< CritInfo > ();
						for (int m = 0; m < critInfoTable.Length; ++m) {
							CritInfo tmpcritInfo = new CritInfo ();
							tmpcritInfo._probability = GetSkillInfo_Common_Float( critInfoTable[m], "probability");
							tmpcritInfo._percent = GetSkillInfo_Common_Int( critInfoTable[m], "percent");
							tmpcritInfo._value = GetSkillInfo_Common_Int( critInfoTable[m], "value");
							tmpSattributeData._critInfoVec.Add(tmpcritInfo);
						}
					}
					info._sattributeData.Add (tmpSattributeData);
				}
			}
			return true;
		}

		//技能被动属性赋值
		private void SetBattleSkillPassiveness( ref BattleSkillInfo battleSkillInfo, List<int> battlePassivenessVec, int nIndex){
			// Gives the skill its own copy of the passiveness ids; a null or empty list leaves the
			// skill unchanged.
			if (null != battlePassivenessVec
				&& battlePassivenessVec.Count > 0) {
				battleSkillInfo._passivenessList = new List<int>();
				for(int i = 0; i < battlePassivenessVec.Count; i++){
					battleSkillInfo._passivenessList.Add(battlePassivenessVec[i]);
				}
			}
		}

		//获取技能信息 动态补足中  实时刷新算法
		private bool GetSkillInfo(int uid, ref BattleSkillInfo info){
			// Copies a cached base skill into info, returning false with info untouched when the
			// cache is empty or the uid is unknown. _sid is not copied, so the copy keeps the sid
			// given to its constructor, which is how sub-skills end up tagged with their sequence;
			// _targetCount is reset to 0.
			if (null == m_BattleSkillInfoDic) {
				return false;
			}
			if (m_BattleSkillInfoDic.Count <= 0) {
				return false;
			}

			if (m_BattleSkillInfoDic.ContainsKey (uid)) {
				info._uid = m_BattleSkillInfoDic[uid]._uid;
				info._utype = m_BattleSkillInfoDic[uid]._utype;
				info._name = m_BattleSkillInfoDic[uid]._name;
				info._des = m_BattleSkillInfoDic[uid]._des;
				info._atk = m_BattleSkillInfoDic[uid]._atk;
				info._atkBase = m_BattleSkillInfoDic[uid]._atkBase;
				info._atkExtLv = m_BattleSkillInfoDic[uid]._atkExtLv;
				info._atkExtBreakLv = m_BattleSkillInfoDic [uid]._atkExtBreakLv;
				info._harmType = m_BattleSkillInfoDic[uid]._harmType;
				info._acount = m_BattleSkillInfoDic[uid]._acount;
				info._multipleCount = m_BattleSkillInfoDic[uid]._multipleCount;
				info._scope = m_BattleSkillInfoDic[uid]._scope;
				info._radius = m_BattleSkillInfoDic[uid]._radius;
				info._modeName = m_BattleSkillInfoDic[uid]._modeName;
				info._modeResScale = m_BattleSkillInfoDic[uid]._modeResScale;
				info._path = m_BattleSkillInfoDic[uid]._path;
				info._nocuity = m_BattleSkillInfoDic[uid]._nocuity;
				info._impacts = m_BattleSkillInfoDic[uid]._impacts;
				info._endMode = m_BattleSkillInfoDic[uid]._endMode;
				info._endModePath = m_BattleSkillInfoDic[uid]._endModePath;
				info._isBehined = m_BattleSkillInfoDic [uid]._isBehined;
				info._endModeCategory = m_BattleSkillInfoDic[uid]._endModeCategory;
				info._endModeLoading = m_BattleSkillInfoDic[uid]._endModeLoading;
				info._identifiersRequire = m_BattleSkillInfoDic [uid]._identifiersRequire;
				info._hitRateCorrect = m_BattleSkillInfoDic [uid]._hitRateCorrect;
				info._additionalDamagePercent_Phy = m_BattleSkillInfoDic [uid]._additionalDamagePercent_Phy;
				info._additionalDamagePercent_Mag = m_BattleSkillInfoDic [uid]._additionalDamagePercent_Mag;
				info._targetCount = 0;
				info._senderPointX = m_BattleSkillInfoDic [uid]._senderPointX;
				info._senderPointY = m_BattleSkillInfoDic [uid]._senderPointY;
				info._senderPointZ = m_BattleSkillInfoDic [uid]._senderPointZ;
				info._sTarget = m_BattleSkillInfoDic [uid]._sTarget;
				info._sTargetX = m_BattleSkillInfoDic [uid]._sTargetX;
				info._sTargetY = m_BattleSkillInfoDic [uid]._sTargetY;
				info._sDelay = m_BattleSkillInfoDic [uid]._sDelay;
				info._sDelay_hithand = m_BattleSkillInfoDic [uid]._sDelay_hithand;
				info._sDelay_takeHand = m_BattleSkillInfoDic [uid]._sDelay_takeHand;
				info._endModeBind = m_BattleSkillInfoDic [uid]._endModeBind;
				info._projectile = m_BattleSkillInfoDic [uid]._projectile;
				info._projectileEnd = m_BattleSkillInfoDic [uid]._projectileEnd;
				info._projectileEndPath = m_BattleSkillInfoDic [uid]._projectileEndPath;
				info._trajectory = m_BattleSkillInfoDic [uid]._trajectory;
				info._uidExtType = m_BattleSkillInfoDic [uid]._uidExtType;
				info._sustainTime = m_BattleSkillInfoDic [uid]._sustainTime;
				info._rect = m_BattleSkillInfoDic [uid]._rect;
				info._probability = m_BattleSkillInfoDic [uid]._probability;
				info._probabilityExt = m_BattleSkillInfoDic [uid]._probabilityExt;
				info._collectionAnchors = m_BattleSkillInfoDic [uid]._collectionAnchors;
				info._sectorAngle = m_BattleSkillInfoDic [uid]._sectorAngle;
				info._destinationType = m_BattleSkillInfoDic [uid]._destinationType;
				info._soundStr = m_BattleSkillInfoDic [uid]._soundStr;
				info._modeSoundStr = m_BattleSkillInfoDic [uid]._modeSoundStr;
				info._soundPriority = m_BattleSkillInfoDic [uid]._soundPriority;
				info._enable = m_BattleSkillInfoDic [uid]._enable;
				info._isShowNum = m_BattleSkillInfoDic [uid]._isShowNum;
				info._isShowHpBar = m_BattleSkillInfoDic [uid]._isShowHpBar;
				//offsetAngles
				if (null != m_BattleSkillInfoDic [uid]._offsetAngles
					&& m_BattleSkillInfoDic [uid]._offsetAngles.Count > 0) {
					info._offsetAngles = new List<float> ();
					for (int index = 0; index < m_BattleSkillInfoDic [uid]._offsetAngles.Count; ++index) {
						info._offsetAngles.Add (m_BattleSkillInfoDic [uid]._offsetAngles [index]);
					}
				}
				//psData
				if (null != m_BattleSkillInfoDic [uid]._passivenessList
					&& m_BattleSkillInfoDic [uid]._passivenessList.Count > 0) {
					info._passivenessList = new List<int>();
					for (int index = 0; index < m_BattleSkillInfoDic [uid]._passivenessList.Count; ++index) {
						info._passivenessList.Add(m_BattleSkillInfoDic [uid]._passivenessList[index]);
					}
				}
				//summonedObjectTable to pool 需赋值 需计算 包括动态补足
				if (null != m_BattleSkillInfoDic [uid]._summonedObjectData
					&& m_BattleSkillInfoDic [uid]._summonedObjectData.Count > 0) {
					info._summonedObjectData = new List<SummonedObject> ();
					for (int index = 0; index < m_BattleSkillInfoDic [uid]._summonedObjectData.Count; ++index) {
						SummonedObject tmpSummonedObject = new SummonedObject ();
						tmpSummonedObject._summonedObjectMode = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._summonedObjectMode;
						tmpSummonedObject._localRotains = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._localRotains;
						tmpSummonedObject._localAngle = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._localAngle;
						tmpSummonedObject._moveType = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._moveType;
						tmpSummonedObject._summonedObjectModePath = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._summonedObjectModePath;
						tmpSummonedObject._scount = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._scount;
						tmpSummonedObject._lifeTime = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._lifeTime;
						tmpSummonedObject._speed = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._speed;
						// A summoned object's nested skill is deep-copied only when the cached one
						// exists; otherwise the new object keeps whatever its constructor sets.
						if (m_BattleSkillInfoDic [uid]._summonedObjectData [index]._battleSkillInfo != null) {
							tmpSummonedObject._battleSkillInfo = new BattleSkillInfo (info._sid);
							GetSkillInfo (m_BattleSkillInfoDic [uid]._summonedObjectData [index]._battleSkillInfo, ref tmpSummonedObject._battleSkillInfo);
						}
						tmpSummonedObject._summonedObjectType = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._summonedObjectType;
						tmpSummonedObject._sRandomMax = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._sRandomMax;
						tmpSummonedObject._sRadius = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._sRadius;
						tmpSummonedObject._sRect = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._sRect;
						tmpSummonedObject._baseCorpsID = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._baseCorpsID;
						tmpSummonedObject._baseSoliderID = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._baseSoliderID;
						tmpSummonedObject._atkParam = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._atkParam;
						tmpSummonedObject._defParam = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._defParam;
						tmpSummonedObject._mdefParam = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._mdefParam;
						tmpSummonedObject._hpParam = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._hpParam;

						tmpSummonedObject._skillLock = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._skillLock;
						tmpSummonedObject._skillLv = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._skillLv;
						tmpSummonedObject._skillIntensive = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._skillIntensive;

						tmpSummonedObject._loadMaxCount = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._loadMaxCount;
						tmpSummonedObject._inheritStr = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._inheritStr;
						tmpSummonedObject._selectType = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._selectType;
						tmpSummonedObject._radius = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._radius;
						tmpSummonedObject._angle = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._angle;
						tmpSummonedObject._targetPosX = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._targetPosX;
						tmpSummonedObject._targetPosY = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._targetPosY;
						tmpSummonedObject._layout = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._layout;
						tmpSummonedObject._sendPointStr = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._sendPointStr;
						tmpSummonedObject._sendPoint = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._sendPoint;
						tmpSummonedObject._missCorrect = m_BattleSkillInfoDic [uid]._summonedObjectData [index]._missCorrect;
						//是否检测sp值标志位
						tmpSummonedObject._useSkillCondition =m_BattleSkillInfoDic [uid]._summonedObjectData [index]._useSkillCondition;
						//技能延迟
						tmpSummonedObject._skillLoopDelay=m_BattleSkillInfoDic [uid]._summonedObjectData [index]._skillLoopDelay;
						//召唤物id，猛将召唤技和兵书共用，要区分开
						tmpSummonedObject._summonID=m_BattleSkillInfoDic [uid]._summonedObjectData [index]._summonID;
						info._summonedObjectData.Add (tmpSummonedObject);
					}
				}
				//SkillBaseInfo 
				if (null != m_BattleSkillInfoDic [uid]._uidExtData
					&& m_BattleSkillInfoDic [uid]._uidExtData.Count > 0) {
					// Extension skills are deep-copied recursively through the object overload.
					info._uidExtData = new List<BattleSkillInfo> ();
					for (int n = 0; n < m_BattleSkillInfoDic [uid]._uidExtData.Count; ++n) {
						BattleSkillInfo tmpBattleSkillInfo = new BattleSkillInfo(info._sid);
						GetSkillInfo(m_BattleSkillInfoDic [uid]._uidExtData[n], ref tmpBattleSkillInfo);
						info._uidExtData.Add(tmpBattleSkillInfo);
					}
				}
				//SkillSomethingInfo
				if (null != m_BattleSkillInfoDic [uid]._sequelaeData
					&& m_BattleSkillInfoDic [uid]._sequelaeData.Count > 0) {
					info._sequelaeData = new List<SequelaeData> ();
					for (int n = 0; n < m_BattleSkillInfoDic [uid]._sequelaeData.Count; ++n) {
						SequelaeData tmpSequelaeData = new SequelaeData ();
						tmpSequelaeData._sequelaeid = m_BattleSkillInfoDic [uid]._sequelaeData [n]._sequelaeid;
						tmpSequelaeData._time = m_BattleSkillInfoDic [uid]._sequelaeData [n]._time;
						tmpSequelaeData._offset = m_BattleSkillInfoDic [uid]._sequelaeData [n]._offset;
						tmpSequelaeData._rate = m_BattleSkillInfoDic [uid]._sequelaeData [n]._rate;
						tmpSequelaeData._percent = m_BattleSkillInfoDic [uid]._sequelaeData [n]._percent;
						tmpSequelaeData._additive_s = m_BattleSkillInfoDic [uid]._sequelaeData [n]._additive_s;
						tmpSequelaeData._additive = m_BattleSkillInfoDic [uid]._sequelaeData [n]._additive;
						tmpSequelaeData._additive_s_num = m_BattleSkillInfoDic [uid]._sequelaeData [n]._additive_s_num;
						tmpSequelaeData._identifiers = m_BattleSkillInfoDic [uid]._sequelaeData [n]._identifiers;
						tmpSequelaeData._customization = m_BattleSkillInfoDic [uid]._sequelaeData [n]._customization;
						tmpSequelaeData._targetArmyType = m_BattleSkillInfoDic [uid]._sequelaeData [n]._targetArmyType;
						tmpSequelaeData._sbuffType = m_BattleSkillInfoDic [uid]._sequelaeData [n]._sbuffType;
						tmpSequelaeData._sbuffLev = m_BattleSkillInfoDic [uid]._sequelaeData [n]._sbuffLev;
						tmpSequelaeData._sbuffCategory = m_BattleSkillInfoDic [uid]._sequelaeData [n]._sbuffCategory;

						tmpSequelaeData._immuneBufInfo = m_BattleSkillInfoDic [uid]._sequelaeData [n]._immuneBufInfo;
						tmpSequelaeData._effectStr = m_BattleSkillInfoDic [uid]._sequelaeData [n]._effectStr;
						tmpSequelaeData._effectPath = m_BattleSkillInfoDic [uid]._sequelaeData [n]._effectPath;
						tmpSequelaeData._effectBind = m_BattleSkillInfoDic [uid]._sequelaeData [n]._effectBind;
						tmpSequelaeData._soundStr = m_BattleSkillInfoDic [uid]._sequelaeData [n]._soundStr;
						tmpSequelaeData._sequelaeConditionId = m_BattleSkillInfoDic [uid]._sequelaeData [n]._sequelaeConditionId;
						tmpSequelaeData._cOffset = m_BattleSkillInfoDic [uid]._sequelaeData [n]._cOffset;
						tmpSequelaeData._cPercent = m_BattleSkillInfoDic [uid]._sequelaeData [n]._cPercent;
						tmpSequelaeData._cAddOffset = m_BattleSkillInfoDic [uid]._sequelaeData [n]._cAddOffset;
						tmpSequelaeData._cAddPerpcent = m_BattleSkillInfoDic [uid]._sequelaeData [n]._cAddPerpcent;
						
						info._sequelaeData.Add (tmpSequelaeData);
					}
				}
				//SkillSomethingInfo
				if (null != m_BattleSkillInfoDic [uid]._sattributeData
					&& m_BattleSkillInfoDic [uid]._sattributeData.Count > 0) {
					// Attribute rows, together with their crit entries, are copied into new
					// objects.
					info._sattributeData = new List<SattributeData> ();
					for (int n = 0; n < m_BattleSkillInfoDic [uid]._sattributeData.Count; ++n) {
						SattributeData tmpSattributeData = new SattributeData ();
						tmpSattributeData._attributesid = m_BattleSkillInfoDic [uid]._sattributeData [n]._attributesid;
						tmpSattributeData._time = m_BattleSkillInfoDic [uid]._sattributeData [n]._time;
						tmpSattributeData._offset = m_BattleSkillInfoDic [uid]._sattributeData [n]._offset;
						tmpSattributeData._offset2 = m_BattleSkillInfoDic [uid]._sattributeData [n]._offset2;
						tmpSattributeData._rate = m_BattleSkillInfoDic [uid]._sattributeData [n]._rate;
						tmpSattributeData._percent = m_BattleSkillInfoDic [uid]._sattributeData [n]._percent;
						tmpSattributeData._percent2 = m_BattleSkillInfoDic [uid]._sattributeData [n]._percent2;
						tmpSattributeData._condition = m_BattleSkillInfoDic [uid]._sattributeData [n]._condition;
						tmpSattributeData._reset = m_BattleSkillInfoDic [uid]._sattributeData [n]._reset;
						tmpSattributeData._durationTime = m_BattleSkillInfoDic [uid]._sattributeData [n]._durationTime;
						tmpSattributeData._acceleratedSpeed = m_BattleSkillInfoDic [uid]._sattributeData [n]._acceleratedSpeed;
						tmpSattributeData._additive = m_BattleSkillInfoDic [uid]._sattributeData [n]._additive;
						tmpSattributeData._additive_s = m_BattleSkillInfoDic [uid]._sattributeData [n]._additive_s;
						tmpSattributeData._additive_s_num = m_BattleSkillInfoDic [uid]._sattributeData [n]._additive_s_num;
						tmpSattributeData._sbuffType = m_BattleSkillInfoDic [uid]._sattributeData [n]._sbuffType;
						tmpSattributeData._sbuffLev = m_BattleSkillInfoDic [uid]._sattributeData [n]._sbuffLev;
						tmpSattributeData._sbuffCategory = m_BattleSkillInfoDic [uid]._sattributeData [n]._sbuffCategory;
						tmpSattributeData._disperseType = m_BattleSkillInfoDic [uid]._sattributeData [n]._disperseType;
						tmpSattributeData._valueIntExt_0 = m_BattleSkillInfoDic [uid]._sattributeData [n]._valueIntExt_0;
						tmpSattributeData._identifiers = m_BattleSkillInfoDic [uid]._sattributeData [n]._identifiers;
						tmpSattributeData._needIdentifiers = m_BattleSkillInfoDic [uid]._sattributeData [n]._needIdentifiers;
						tmpSattributeData._conditionLayers = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionLayers;
						tmpSattributeData._conditionTarget = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionTarget;
						tmpSattributeData._conditionCount = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionCount;
						tmpSattributeData._needMainTarget = m_BattleSkillInfoDic [uid]._sattributeData [n]._needMainTarget;
						tmpSattributeData._needSender = m_BattleSkillInfoDic [uid]._sattributeData [n]._needSender;
						tmpSattributeData._harmMultipleRateByLayers = m_BattleSkillInfoDic [uid]._sattributeData [n]._harmMultipleRateByLayers;
						tmpSattributeData._customization = m_BattleSkillInfoDic [uid]._sattributeData [n]._customization;
						tmpSattributeData._targetArmyType = m_BattleSkillInfoDic [uid]._sattributeData [n]._targetArmyType;
						tmpSattributeData._targetRace = m_BattleSkillInfoDic [uid]._sattributeData [n]._targetRace;
						tmpSattributeData._immuneBufInfo = m_BattleSkillInfoDic [uid]._sattributeData [n]._immuneBufInfo;
						tmpSattributeData._conditionAttributeid = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionAttributeid;
						tmpSattributeData._conditionSequelaeid = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionSequelaeid;
						tmpSattributeData._conditionSid = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionSid;
						tmpSattributeData._conditionUid = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionUid;
						tmpSattributeData._conditionBuffType = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionBuffType;
						tmpSattributeData._conditionsBuffCategory = m_BattleSkillInfoDic [uid]._sattributeData [n]._conditionsBuffCategory;
						tmpSattributeData._harmCount = m_BattleSkillInfoDic [uid]._sattributeData [n]._harmCount;
						tmpSattributeData._shaderStr = m_BattleSkillInfoDic [uid]._sattributeData [n]._shaderStr;
						tmpSattributeData._effectStr = m_BattleSkillInfoDic [uid]._sattributeData [n]._effectStr;
						tmpSattributeData._effectPath = m_BattleSkillInfoDic [uid]._sattributeData [n]._effectPath;
						tmpSattributeData._effectBind = m_BattleSkillInfoDic [uid]._sattributeData [n]._effectBind;
						tmpSattributeData._valueStr_0 = m_BattleSkillInfoDic [uid]._sattributeData [n]._valueStr_0;
						tmpSattributeData._valueStr_1 = m_BattleSkillInfoDic [uid]._sattributeData [n]._valueStr_1;
						tmpSattributeData._probability = m_BattleSkillInfoDic [uid]._sattributeData [n]._probability;
						if (null != m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec
							&& m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec.Count > 0) {
							tmpSattributeData._critInfoVec = new List< CritInfo > ();
							for (int m = 0; m < m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec.Count; ++m) {
								CritInfo tmpcritInfo = new CritInfo ();
								tmpcritInfo._probability = m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec [m]._probability;
								tmpcritInfo._percent = m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec [m]._percent;
								tmpcritInfo._value = m_BattleSkillInfoDic [uid]._sattributeData [n]._critInfoVec [m]._value;
								tmpSattributeData._critInfoVec.Add(tmpcritInfo);
							}
						}
						info._sattributeData.Add (tmpSattributeData);
					}
				}
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Deep-copies one skill object into info; nBattleSkillInfo must not be null. Nested
		/// summoned skills take info's sid, while extension skills take the source's sid.
		/// </summary>
		public void GetSkillInfo(BattleSkillInfo nBattleSkillInfo, ref BattleSkillInfo info){
			info._uid = nBattleSkillInfo._uid;
			info._utype = nBattleSkillInfo._utype;
			info._name = nBattleSkillInfo._name;
			info._des = nBattleSkillInfo._des;
			info._atk = nBattleSkillInfo._atk;
			info._atkBase = nBattleSkillInfo._atkBase;
			info._atkExtLv = nBattleSkillInfo._atkExtLv;
			info._atkExtBreakLv = nBattleSkillInfo._atkExtBreakLv;
			info._harmType = nBattleSkillInfo._harmType;
			info._acount = nBattleSkillInfo._acount;
			info._multipleCount = nBattleSkillInfo._multipleCount;
			info._scope = nBattleSkillInfo._scope;
			info._radius = nBattleSkillInfo._radius;
			info._modeName = nBattleSkillInfo._modeName;
			info._modeResScale = nBattleSkillInfo._modeResScale;
			info._path = nBattleSkillInfo._path;
			info._nocuity = nBattleSkillInfo._nocuity;
			info._impacts = nBattleSkillInfo._impacts;
			info._endMode = nBattleSkillInfo._endMode;
			info._endModePath = nBattleSkillInfo._endModePath;
			info._isBehined = nBattleSkillInfo._isBehined;
			info._endModeCategory = nBattleSkillInfo._endModeCategory;
			info._endModeLoading = nBattleSkillInfo._endModeLoading;
			info._identifiersRequire = nBattleSkillInfo._identifiersRequire;
			info._hitRateCorrect = nBattleSkillInfo._hitRateCorrect;
			info._additionalDamagePercent_Phy = nBattleSkillInfo._additionalDamagePercent_Phy;
			info._additionalDamagePercent_Mag = nBattleSkillInfo._additionalDamagePercent_Mag;
			info._targetCount = 0;
			info._senderPointX = nBattleSkillInfo._senderPointX;
			info._senderPointY = nBattleSkillInfo._senderPointY;
			info._senderPointZ = nBattleSkillInfo._senderPointZ;
			info._sTarget = nBattleSkillInfo._sTarget;
			info._sTargetX = nBattleSkillInfo._sTargetX;
			info._sTargetY = nBattleSkillInfo._sTargetY;
			info._sDelay = nBattleSkillInfo._sDelay;
			info._sDelay_hithand = nBattleSkillInfo._sDelay_hithand;
			info._sDelay_takeHand = nBattleSkillInfo._sDelay_takeHand;
			info._endModeBind = nBattleSkillInfo._endModeBind;
			info._projectile = nBattleSkillInfo._projectile;
			info._projectileEnd = nBattleSkillInfo._projectileEnd;
			info._projectileEndPath = nBattleSkillInfo._projectileEndPath;
			info._trajectory = nBattleSkillInfo._trajectory;
			info._uidExtType = nBattleSkillInfo._uidExtType;
			info._sustainTime = nBattleSkillInfo._sustainTime;
			info._rect = nBattleSkillInfo._rect;
			info._probability = nBattleSkillInfo._probability;
			info._probabilityExt = nBattleSkillInfo._probabilityExt;
			info._collectionAnchors = nBattleSkillInfo._collectionAnchors;
			info._sectorAngle = nBattleSkillInfo._sectorAngle;
			info._destinationType = nBattleSkillInfo._destinationType;
			info._soundStr = nBattleSkillInfo._soundStr;
			info._modeSoundStr = nBattleSkillInfo._modeSoundStr;
			info._soundPriority = nBattleSkillInfo._soundPriority;
			info._enable = nBattleSkillInfo._enable;
			info._isShowNum = nBattleSkillInfo._isShowNum;
			info._isShowHpBar = nBattleSkillInfo._isShowHpBar;
			//offsetAngles
			if (null != nBattleSkillInfo._offsetAngles
				&& nBattleSkillInfo._offsetAngles.Count > 0) {
				info._offsetAngles = new List<float> ();
				for (int index = 0; index < nBattleSkillInfo._offsetAngles.Count; ++index) {
					info._offsetAngles.Add (nBattleSkillInfo._offsetAngles [index]);
				}
			}
			//psData
			if (null != nBattleSkillInfo._passivenessList
				&& nBattleSkillInfo._passivenessList.Count > 0) {
				info._passivenessList = new List<int>();
				for (int i = 0; i < nBattleSkillInfo._passivenessList.Count; ++i) {
					info._passivenessList.Add(nBattleSkillInfo._passivenessList[i]);
				}
			}
			//summonedObjectTable to pool 需赋值 需计算 包括动态补足
			if (null != nBattleSkillInfo._summonedObjectData
				&& nBattleSkillInfo._summonedObjectData.Count > 0) {
				info._summonedObjectData = new List<SummonedObject> ();
				for (int index = 0; index < nBattleSkillInfo._summonedObjectData.Count; ++index) {
					SummonedObject tmpSummonedObject = new SummonedObject ();
					tmpSummonedObject._summonedObjectMode = nBattleSkillInfo._summonedObjectData [index]._summonedObjectMode;
					tmpSummonedObject._localRotains = nBattleSkillInfo._summonedObjectData [index]._localRotains;
					tmpSummonedObject._localAngle = nBattleSkillInfo._summonedObjectData [index]._localAngle;
					tmpSummonedObject._sendPointStr = nBattleSkillInfo._summonedObjectData [index]._sendPointStr;
					tmpSummonedObject._sendPoint = nBattleSkillInfo._summonedObjectData [index]._sendPoint;
					tmpSummonedObject._missCorrect = nBattleSkillInfo._summonedObjectData [index]._missCorrect;
					tmpSummonedObject._moveType = nBattleSkillInfo._summonedObjectData [index]._moveType;
					tmpSummonedObject._summonedObjectModePath = nBattleSkillInfo._summonedObjectData [index]._summonedObjectModePath;
					tmpSummonedObject._scount = nBattleSkillInfo._summonedObjectData [index]._scount;
					tmpSummonedObject._lifeTime = nBattleSkillInfo._summonedObjectData [index]._lifeTime;
					tmpSummonedObject._speed = nBattleSkillInfo._summonedObjectData [index]._speed;
					if (nBattleSkillInfo._summonedObjectData [index]._battleSkillInfo != null) {
						tmpSummonedObject._battleSkillInfo = new BattleSkillInfo (info._sid);
						GetSkillInfo (nBattleSkillInfo._summonedObjectData [index]._battleSkillInfo, ref tmpSummonedObject._battleSkillInfo);
					}
					tmpSummonedObject._summonedObjectType = nBattleSkillInfo._summonedObjectData [index]._summonedObjectType;
					tmpSummonedObject._sRandomMax = nBattleSkillInfo._summonedObjectData [index]._sRandomMax;
					tmpSummonedObject._sRadius = nBattleSkillInfo._summonedObjectData [index]._sRadius;
					tmpSummonedObject._sRect = nBattleSkillInfo._summonedObjectData [index]._sRect;
					tmpSummonedObject._baseCorpsID = nBattleSkillInfo._summonedObjectData [index]._baseCorpsID;
					tmpSummonedObject._baseSoliderID = nBattleSkillInfo._summonedObjectData [index]._baseSoliderID;
					tmpSummonedObject._atkParam = nBattleSkillInfo._summonedObjectData [index]._atkParam;
					tmpSummonedObject._defParam = nBattleSkillInfo._summonedObjectData [index]._defParam;
					tmpSummonedObject._mdefParam = nBattleSkillInfo._summonedObjectData [index]._mdefParam;
					tmpSummonedObject._hpParam = nBattleSkillInfo._summonedObjectData [index]._hpParam;

					tmpSummonedObject._skillLock = nBattleSkillInfo._summonedObjectData [index]._skillLock;
					tmpSummonedObject._skillLv = nBattleSkillInfo._summonedObjectData [index]._skillLv;
					tmpSummonedObject._skillIntensive = nBattleSkillInfo._summonedObjectData [index]._skillIntensive;

					tmpSummonedObject._loadMaxCount = nBattleSkillInfo._summonedObjectData [index]._loadMaxCount;
					tmpSummonedObject._inheritStr = nBattleSkillInfo._summonedObjectData [index]._inheritStr;
					tmpSummonedObject._selectType = nBattleSkillInfo._summonedObjectData [index]._selectType;
					tmpSummonedObject._radius = nBattleSkillInfo._summonedObjectData [index]._radius;
					tmpSummonedObject._angle = nBattleSkillInfo._summonedObjectData [index]._angle;
					tmpSummonedObject._targetPosX = nBattleSkillInfo._summonedObjectData [index]._targetPosX;
					tmpSummonedObject._targetPosY = nBattleSkillInfo._summonedObjectData [index]._targetPosY;
					tmpSummonedObject._layout = nBattleSkillInfo._summonedObjectData [index]._layout;
					//是否检测sp值标志位
					tmpSummonedObject._useSkillCondition =nBattleSkillInfo._summonedObjectData [index]._useSkillCondition;
					//技能延迟
					tmpSummonedObject._skillLoopDelay=nBattleSkillInfo._summonedObjectData [index]._skillLoopDelay;
					//召唤物id，猛将召唤技和兵书共用，要区分开
					tmpSummonedObject._summonID=nBattleSkillInfo._summonedObjectData [index]._summonID;
					info._summonedObjectData.Add (tmpSummonedObject);
				}
			}
			//SkillBaseInfo 
			if (null != nBattleSkillInfo._uidExtData
				&& nBattleSkillInfo._uidExtData.Count > 0) {
				info._uidExtData = new List<BattleSkillInfo> ();
				for (int n = 0; n < nBattleSkillInfo._uidExtData.Count; ++n) {
					BattleSkillInfo tmpBattleSkillInfo = new BattleSkillInfo(nBattleSkillInfo._sid);
					GetSkillInfo(nBattleSkillInfo._uidExtData[n], ref tmpBattleSkillInfo);
					info._uidExtData.Add(tmpBattleSkillInfo);
				}
			}
			//SkillSomethingInfo
			if (null != nBattleSkillInfo._sequelaeData
				&& nBattleSkillInfo._sequelaeData.Count > 0) {
				info._sequelaeData = new List<SequelaeData> ();
				for (int n = 0; n < nBattleSkillInfo._sequelaeData.Count; ++n) {
					SequelaeData tmpSequelaeData = new SequelaeData ();
					tmpSequelaeData._sequelaeid = nBattleSkillInfo._sequelaeData [n]._sequelaeid;
					tmpSequelaeData._time = nBattleSkillInfo._sequelaeData [n]._time;
					tmpSequelaeData._offset = nBattleSkillInfo._sequelaeData [n]._offset;
					tmpSequelaeData._rate = nBattleSkillInfo._sequelaeData [n]._rate;
					tmpSequelaeData._percent = nBattleSkillInfo._sequelaeData [n]._percent;
					tmpSequelaeData._additive_s = nBattleSkillInfo._sequelaeData [n]._additive_s;
					tmpSequelaeData._additive = nBattleSkillInfo._sequelaeData [n]._additive;
					tmpSequelaeData._additive_s_num = nBattleSkillInfo._sequelaeData [n]._additive_s_num;
					tmpSequelaeData._identifiers = nBattleSkillInfo._sequelaeData [n]._identifiers;
					tmpSequelaeData._customization = nBattleSkillInfo._sequelaeData [n]._customization;
					tmpSequelaeData._targetArmyType = nBattleSkillInfo._sequelaeData [n]._targetArmyType;
					tmpSequelaeData._sbuffType = nBattleSkillInfo._sequelaeData [n]._sbuffType;
					tmpSequelaeData._sbuffLev = nBattleSkillInfo._sequelaeData [n]._sbuffLev;
					tmpSequelaeData._sbuffCategory = nBattleSkillInfo._sequelaeData [n]._sbuffCategory;

					tmpSequelaeData._immuneBufInfo = nBattleSkillInfo._sequelaeData [n]._immuneBufInfo;
					tmpSequelaeData._effectStr = nBattleSkillInfo._sequelaeData [n]._effectStr;
					tmpSequelaeData._effectPath = nBattleSkillInfo._sequelaeData [n]._effectPath;
					tmpSequelaeData._effectBind = nBattleSkillInfo._sequelaeData [n]._effectBind;
					tmpSequelaeData._soundStr = nBattleSkillInfo._sequelaeData [n]._soundStr;
					tmpSequelaeData._sequelaeConditionId = nBattleSkillInfo._sequelaeData [n]._sequelaeConditionId;
					tmpSequelaeData._cOffset = nBattleSkillInfo._sequelaeData [n]._cOffset;
					tmpSequelaeData._cPercent = nBattleSkillInfo._sequelaeData [n]._cPercent;
					tmpSequelaeData._cAddOffset = nBattleSkillInfo._sequelaeData [n]._cAddOffset;
					tmpSequelaeData._cAddPerpcent = nBattleSkillInfo._sequelaeData [n]._cAddPerpcent;
					
					info._sequelaeData.Add (tmpSequelaeData);
				}
			}
			//SkillSomethingInfo
			if (null != nBattleSkillInfo._sattributeData
				&& nBattleSkillInfo._sattributeData.Count > 0) {
				info._sattributeData = new List<SattributeData> ();
				for (int n = 0; n < nBattleSkillInfo._sattributeData.Count; ++n) {
					SattributeData tmpSattributeData = new SattributeData ();
					tmpSattributeData._attributesid = nBattleSkillInfo._sattributeData [n]._attributesid;
					tmpSattributeData._time = nBattleSkillInfo._sattributeData [n]._time;
					tmpSattributeData._offset = nBattleSkillInfo._sattributeData [n]._offset;
					tmpSattributeData._offset2 = nBattleSkillInfo._sattributeData [n]._offset2;
					tmpSattributeData._rate = nBattleSkillInfo._sattributeData [n]._rate;
					tmpSattributeData._percent = nBattleSkillInfo._sattributeData [n]._percent;
					tmpSattributeData._percent2 = nBattleSkillInfo._sattributeData [n]._percent2;
					tmpSattributeData._condition = nBattleSkillInfo._sattributeData [n]._condition;
					tmpSattributeData._reset = nBattleSkillInfo._sattributeData [n]._reset;
					tmpSattributeData._durationTime = nBattleSkillInfo._sattributeData [n]._durationTime;
					tmpSattributeData._acceleratedSpeed = nBattleSkillInfo._sattributeData [n]._acceleratedSpeed;
					tmpSattributeData._additive = nBattleSkillInfo._sattributeData [n]._additive;
					tmpSattributeData._additive_s = nBattleSkillInfo._sattributeData [n]._additive_s;
					tmpSattributeData._additive_s_num = nBattleSkillInfo._sattributeData [n]._additive_s_num;
					tmpSattributeData._sbuffType = nBattleSkillInfo._sattributeData [n]._sbuffType;
					tmpSattributeData._sbuffLev = nBattleSkillInfo._sattributeData [n]._sbuffLev;
					tmpSattributeData._sbuffCategory = nBattleSkillInfo._sattributeData [n]._sbuffCategory;
					tmpSattributeData._disperseType = nBattleSkillInfo._sattributeData [n]._disperseType;
					tmpSattributeData._valueIntExt_0 = nBattleSkillInfo._sattributeData [n]._valueIntExt_0;
					tmpSattributeData._identifiers = nBattleSkillInfo._sattributeData [n]._identifiers;
					tmpSattributeData._needIdentifiers = nBattleSkillInfo._sattributeData [n]._needIdentifiers;
					tmpSattributeData._conditionLayers = nBattleSkillInfo._sattributeData [n]._conditionLayers;
					tmpSattributeData._conditionTarget = nBattleSkillInfo._sattributeData [n]._conditionTarget;
					tmpSattributeData._conditionCount = nBattleSkillInfo._sattributeData [n]._conditionCount;
					tmpSattributeData._needMainTarget = nBattleSkillInfo._sattributeData [n]._needMainTarget;
					tmpSattributeData._needSender = nBattleSkillInfo._sattributeData [n]._needSender;
					tmpSattributeData._harmMultipleRateByLayers = nBattleSkillInfo._sattributeData [n]._harmMultipleRateByLayers;
					tmpSattributeData._customization = nBattleSkillInfo._sattributeData [n]._customization;
					tmpSattributeData._targetArmyType = nBattleSkillInfo._sattributeData [n]._targetArmyType;
					tmpSattributeData._targetRace = nBattleSkillInfo._sattributeData [n]._targetRace;
					tmpSattributeData._immuneBufInfo = nBattleSkillInfo._sattributeData [n]._immuneBufInfo;
					tmpSattributeData._conditionAttributeid = nBattleSkillInfo._sattributeData [n]._conditionAttributeid;
					tmpSattributeData._conditionSequelaeid = nBattleSkillInfo._sattributeData [n]._conditionSequelaeid;
					tmpSattributeData._conditionSid = nBattleSkillInfo._sattributeData [n]._conditionSid;
					tmpSattributeData._conditionUid = nBattleSkillInfo._sattributeData [n]._conditionUid;
					tmpSattributeData._conditionBuffType = nBattleSkillInfo._sattributeData [n]._conditionBuffType;
					tmpSattributeData._conditionsBuffCategory = nBattleSkillInfo._sattributeData [n]._conditionsBuffCategory;
					tmpSattributeData._harmCount = nBattleSkillInfo._sattributeData [n]._harmCount;
					tmpSattributeData._shaderStr = nBattleSkillInfo._sattributeData [n]._shaderStr;
					tmpSattributeData._effectStr = nBattleSkillInfo._sattributeData [n]._effectStr;
					tmpSattributeData._effectPath = nBattleSkillInfo._sattributeData [n]._effectPath;
					tmpSattributeData._effectBind = nBattleSkillInfo._sattributeData [n]._effectBind;
					tmpSattributeData._valueStr_0 = nBattleSkillInfo._sattributeData [n]._valueStr_0;
					tmpSattributeData._valueStr_1 = nBattleSkillInfo._sattributeData [n]._valueStr_1;
					tmpSattributeData._probability = nBattleSkillInfo._sattributeData [n]._probability;
					if (null != nBattleSkillInfo._sattributeData [n]._critInfoVec
						&& nBattleSkillInfo._sattributeData [n]._critInfoVec.Count > 0) {
						tmpSattributeData._critInfoVec = new List< CritInfo > ();
						for (int m = 0; m < nBattleSkillInfo._sattributeData [n]._critInfoVec.Count; ++m) {
							CritInfo tmpcritInfo = new CritInfo ();
							tmpcritInfo._probability = nBattleSkillInfo._sattributeData [n]._critInfoVec [m]._probability;
							tmpcritInfo._percent = nBattleSkillInfo._sattributeData [n]._critInfoVec [m]._percent;
							tmpcritInfo._value = nBattleSkillInfo._sattributeData [n]._critInfoVec [m]._value;
							tmpSattributeData._critInfoVec.Add(tmpcritInfo);
						}
					}
					info._sattributeData.Add (tmpSattributeData);
				}
			}
		}

		//psSkillInfo
		public bool initSequencePassiveSkills(string luaTable){
			// Loads passive skills only while the cache is empty, so later calls return true
			// without reloading. Each row's condition and result ids are resolved from
			// m_PassiveConditionsDic and m_PassiveResultsDic, so initPassiveConditions and
			// initPassiveResults must run first.
			if ( m_BattleSequenceSkillInfo_PasDic == null ){
				return false;
			}
			if (m_BattleSequenceSkillInfo_PasDic.Count <= 0) {
				LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
				LuaDictTable luaDictTable = luaManager.GetLuaTable (luaTable).ToDictTable();
				Hashtable hashtable = luaDictTable.ToHashtable ();
				
				foreach (DictionaryEntry item in hashtable) {
					LuaTable table = (LuaTable)item.Value;
					// "psid" is parsed from its text with int.Parse, which throws when the key is
					// missing or its value is not an integer.
					int psid = int.Parse (table ["psid"].ToString ());
					BattleSequenceSkillInfo_Pas battleSequenceSkillInfo = new BattleSequenceSkillInfo_Pas ();
					GetSequencePassiveSkillInfo (psid, table, ref battleSequenceSkillInfo);
					
					if (!m_BattleSequenceSkillInfo_PasDic.ContainsKey (psid)) {
						m_BattleSequenceSkillInfo_PasDic.Add (psid, battleSequenceSkillInfo);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the cached passive skill itself, or null when the cache is empty or the psid is
		/// unknown.
		/// </summary>
		public BattleSequenceSkillInfo_Pas GetSequencePassiveSkillInfo(int psid){
			if (null == m_BattleSequenceSkillInfo_PasDic) {
				return null;
			}
			if (m_BattleSequenceSkillInfo_PasDic.Count <= 0) {
				return null;
			}
			
			if (m_BattleSequenceSkillInfo_PasDic.ContainsKey (psid)) {
				return m_BattleSequenceSkillInfo_PasDic[psid];
			}
			return null;
		}

		// 协战被动技能信息组填充
		public bool GetSequencePassiveSkillInfo(int psid, ref BattleSequenceSkillInfo_Pas info){
			// Copies a cached passive skill into info, rebuilding its condition and result lists
			// from their caches by id, so the copy's entries are separate objects that
			// UpdateSkillPasInfo can change. Returns false, with info untouched, when the psid is
			// unknown.
			if (null == m_BattleSequenceSkillInfo_PasDic) {
				return false;
			}
			if (m_BattleSequenceSkillInfo_PasDic.Count <= 0) {
				return false;
			}
			
			if (m_BattleSequenceSkillInfo_PasDic.ContainsKey (psid)) {
				info._psid = m_BattleSequenceSkillInfo_PasDic[psid]._psid;
				info._utype = m_BattleSequenceSkillInfo_PasDic[psid]._utype;
				info._name = m_BattleSequenceSkillInfo_PasDic [psid]._name;
				info._des = m_BattleSequenceSkillInfo_PasDic [psid]._des;
				info._effectMode = m_BattleSequenceSkillInfo_PasDic [psid]._effectMode;
				info._effectPath = m_BattleSequenceSkillInfo_PasDic [psid]._effectPath;
				info._effectBind = m_BattleSequenceSkillInfo_PasDic [psid]._effectBind;
				info._skills_auto_location = m_BattleSequenceSkillInfo_PasDic [psid]._skills_auto_location;
				info._useTimes = m_BattleSequenceSkillInfo_PasDic [psid]._useTimes;
				info._assignmented_by_fighting = m_BattleSequenceSkillInfo_PasDic [psid]._assignmented_by_fighting;
				info._influenced = m_BattleSequenceSkillInfo_PasDic [psid]._influenced;
				info._levAnalysis = m_BattleSequenceSkillInfo_PasDic [psid]._levAnalysis;
				info._desAnalysis = m_BattleSequenceSkillInfo_PasDic [psid]._desAnalysis;
				info._enable = m_BattleSequenceSkillInfo_PasDic [psid]._enable;
				info._intensifyLevAnalysis = m_BattleSequenceSkillInfo_PasDic [psid]._intensifyLevAnalysis;
				info._starLevAnalysis = m_BattleSequenceSkillInfo_PasDic [psid]._starLevAnalysis;
				info._symbolType = m_BattleSequenceSkillInfo_PasDic [psid]._symbolType;
				if (null != m_BattleSequenceSkillInfo_PasDic [psid]._passiveConditionsList
					&& m_BattleSequenceSkillInfo_PasDic [psid]._passiveConditionsList.Count > 0) {
					info._passiveConditionsList = new List<PassiveConditions> ();
					for ( int n = 0; n < m_BattleSequenceSkillInfo_PasDic [psid]._passiveConditionsList.Count; ++n) {
						int cid = m_BattleSequenceSkillInfo_PasDic [psid]._passiveConditionsList [n]._cid;
						PassiveConditions tmpConditions = new PassiveConditions();
						GetPassiveConditions(cid, ref tmpConditions);
						info._passiveConditionsList.Add(tmpConditions);
					}
				}
				if (null != m_BattleSequenceSkillInfo_PasDic [psid]._passiveResultsList
					&& m_BattleSequenceSkillInfo_PasDic [psid]._passiveResultsList.Count > 0) {
					info._passiveResultsList = new List<PassiveResults> ();
					for ( int n = 0; n < m_BattleSequenceSkillInfo_PasDic [psid]._passiveResultsList.Count; ++n) {
						int rid = m_BattleSequenceSkillInfo_PasDic [psid]._passiveResultsList [n]._rid;
						PassiveResults tmpResults = new PassiveResults();
						// The extension skill copied into each result is tagged with this psid.
						GetPassiveResults(psid, rid, ref tmpResults);
						info._passiveResultsList.Add(tmpResults);
					}
				}
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Parses one passive skill row. Its "sequence" is a list of tables, each holding a "cid"
		/// array and a "rid" array, and all conditions and results are flattened in order into two
		/// lists. Every element must carry both arrays, or the foreach over a null array throws.
		/// </summary>
		private bool GetSequencePassiveSkillInfo(int psid, LuaTable table, ref BattleSequenceSkillInfo_Pas info){
			if (null == table) {
				return false;
			}
			info._psid = Util.GetLuaTableValue<int> (table, "psid");
			info._utype = Util.GetLuaTableValue<int> (table, "utype");
			info._name = Util.GetLuaTableValue<string> (table, "name");
			info._des = Util.GetLuaTableValue<string> (table, "des");
			info._effectMode = Util.GetLuaTableValue<string> (table, "effectMode");
			info._effectPath = Util.GetLuaTableValue<string> (table, "effectPath");
			info._effectBind = Util.GetLuaTableValue<int> (table, "effectBind");
			info._skills_auto_location = Util.GetLuaTableValue<int> (table, "skills_auto_location");
			info._useTimes = Util.GetLuaTableValue<int> (table, "useTimes");
			info._assignmented_by_fighting = Util.GetLuaTableValue<int> (table, "assignmented_by_fighting");
			info._influenced = Util.GetLuaTableValue<int> (table, "influenced");
			info._levAnalysis = Util.GetLuaTableValue<string>(table, "levAnalysis");
			info._desAnalysis = Util.GetLuaTableValue<string>(table, "desAnalysis");
			info._enable = true;
			info._intensifyLevAnalysis = Util.GetLuaTableValue<string>(table, "intensifyLevAnalysis");
			info._starLevAnalysis = Util.GetLuaTableValue<string>(table, "starLevAnalysis");
			info._symbolType = Util.GetLuaTableValue<int> (table, "symbolType");
			//SkillBaseInfo
			if (table ["sequence"] != null) {
				LuaTable sequence = (LuaTable)table ["sequence"];
				object[] sequenceInfo = sequence.ToArray ();
				if (null != sequenceInfo
					&& sequenceInfo.Length > 0) {
					info._passiveConditionsList = new List<PassiveConditions> ();
					info._passiveResultsList = new List<PassiveResults> ();
					for (int n = 0; n < sequenceInfo.Length; ++n) {
						object[] cidTable = GetSkillinfo_Common_Table(sequenceInfo[n], "cid");
						foreach (object item in cidTable) {
							// Ids are parsed from text; an id that is not in its cache still adds
							// a default entry.
							int tmpCid = int.Parse (item.ToString ());
							PassiveConditions tmpConditions = new PassiveConditions ();
							GetPassiveConditions (tmpCid, ref tmpConditions);
							info._passiveConditionsList.Add (tmpConditions);
						}
						object[] ridTable = GetSkillinfo_Common_Table(sequenceInfo[n], "rid");
						foreach (object item in ridTable) {
							int tmpRid = int.Parse (item.ToString ());
							PassiveResults tmpResults = new PassiveResults ();
							GetPassiveResults (psid, tmpRid, ref tmpResults);
							info._passiveResultsList.Add (tmpResults);
						}
					}
				}
			}
			
			return true;
		}

		//Passive 相关异常管理
		//passive Conditions
		public bool initPassiveConditions(string luaTable){
			// Loads conditions only while the cache is empty; duplicate cids keep the first row
			// iterated.
			if ( m_PassiveConditionsDic == null ){
				return false;
			}
			if( m_PassiveConditionsDic.Count <= 0 ){
				LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
				LuaDictTable luaDictTable = luaManager.GetLuaTable (luaTable).ToDictTable();
				Hashtable hashtable = luaDictTable.ToHashtable ();

				foreach (DictionaryEntry item in hashtable) {
					LuaTable table = (LuaTable)item.Value;
					int cid = Util.GetLuaTableValue<int> (table, "cid");
					PassiveConditions tmp = new PassiveConditions ();
					GetPassiveConditions (cid, table, ref tmp);
					
					if (!m_PassiveConditionsDic.ContainsKey (cid)) {
						m_PassiveConditionsDic.Add (cid, tmp);
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Returns the cached condition itself, or null.
		/// </summary>
		private PassiveConditions GetPassiveConditions(int cid){
			if (null == m_PassiveConditionsDic) {
				return null;
			}
			if (m_PassiveConditionsDic.Count <= 0) {
				return null;
			}
			
			if (m_PassiveConditionsDic.ContainsKey (cid)) {
				return m_PassiveConditionsDic[cid];
			}
			return null;
		}
		/// <summary>
		/// Copies the five condition fields; info is left untouched when the cid is unknown.
		/// </summary>
		private bool GetPassiveConditions(int cid, ref PassiveConditions info){
			if (null == m_PassiveConditionsDic) {
				return false;
			}
			if (m_PassiveConditionsDic.Count <= 0) {
				return false;
			}
			
			if (m_PassiveConditionsDic.ContainsKey (cid)) {
				info._cid = m_PassiveConditionsDic[cid]._cid;
				info._pcType = m_PassiveConditionsDic[cid]._pcType;
				info._compare = m_PassiveConditionsDic[cid]._compare;
				info._percent = m_PassiveConditionsDic[cid]._percent;
				info._value = m_PassiveConditionsDic[cid]._value;
				return true;
			} else {
				return false;
			}
		}
		private bool GetPassiveConditions(int cid, LuaTable table, ref PassiveConditions info){
			if (null == table) {
				return false;
			}
			info._cid = Util.GetLuaTableValue<int> (table, "cid");
			info._pcType = Util.GetLuaTableValue<int> (table, "pcType");
			info._compare = Util.GetLuaTableValue<int> (table, "compare");
			info._percent = Util.GetLuaTableValue<float> (table, "percent");
			info._value = Util.GetLuaTableValue<int> (table, "value");
			return true;
		}

		//passive Results
		public bool initPassiveResults(string luaTable){
			// Loads results only while the cache is empty; "rid" is parsed with int.Parse, so it
			// must be present in every row.
			if ( m_PassiveResultsDic == null ){
				return false;
			}
			if( m_PassiveResultsDic.Count <= 0 ){
				LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
				LuaDictTable luaDictTable = luaManager.GetLuaTable (luaTable).ToDictTable();
				Hashtable hashtable = luaDictTable.ToHashtable ();

				foreach (DictionaryEntry item in hashtable) {
					LuaTable table = (LuaTable)item.Value;
					int rid = int.Parse (table ["rid"].ToString ());
					PassiveResults tmp = new PassiveResults ();
					GetPassiveResults (rid, table, ref tmp);
					
					if (!m_PassiveResultsDic.ContainsKey (rid)) {
						m_PassiveResultsDic.Add (rid, tmp);
					}
				}
			}
			return true;
		}
		private PassiveResults GetPassiveResults(int rid){
			if (null == m_PassiveResultsDic) {
				return null;
			}
			if (m_PassiveResultsDic.Count <= 0) {
				return null;
			}
			
			if (m_PassiveResultsDic.ContainsKey (rid)) {
				return m_PassiveResultsDic[rid];
			}
			return null;
		}
		/// <summary>
		/// Copies a cached result into info. A positive _uidExt also gets a fresh copy of that base
		/// skill tagged with psid, so growth applied to the copy stays local.
		/// </summary>
		private bool GetPassiveResults(int psid, int rid, ref PassiveResults info){
			if (null == m_PassiveResultsDic) {
				return false;
			}
			if (m_PassiveResultsDic.Count <= 0) {
				return false;
			}
			
			if (m_PassiveResultsDic.ContainsKey (rid)) {
				info._psid = m_PassiveResultsDic[rid]._psid;
				info._rid = m_PassiveResultsDic[rid]._rid;
				info._prType = m_PassiveResultsDic[rid]._prType;
				info._intervalTime = m_PassiveResultsDic [rid]._intervalTime;
				info._radius = m_PassiveResultsDic [rid]._radius;
				info._percent = m_PassiveResultsDic [rid]._percent;
				info._value = m_PassiveResultsDic [rid]._value;
				info._scope = m_PassiveResultsDic [rid]._scope;
				info._compare_c = m_PassiveResultsDic [rid]._compare_c;
				info._value_c = m_PassiveResultsDic [rid]._value_c;
				info._value_h = m_PassiveResultsDic [rid]._value_h;
				info._percent_c = m_PassiveResultsDic [rid]._percent_c;
				info._percent_h = m_PassiveResultsDic [rid]._percent_h;
				info._struckDownCount = m_PassiveResultsDic [rid]._struckDownCount;
				info._additive_s = m_PassiveResultsDic [rid]._additive_s;
				info._identification = m_PassiveResultsDic [rid]._identification;
				info._effectMode_Opp = m_PassiveResultsDic [rid]._effectMode_Opp;
				info._effectPath_Opp = m_PassiveResultsDic [rid]._effectPath_Opp;
				info._enable = m_PassiveResultsDic [rid]._enable;
				info._maxLayers = m_PassiveResultsDic [rid]._maxLayers;
				info._strengthenUId = m_PassiveResultsDic [rid]._strengthenUId;
				info._strengthenValueType = m_PassiveResultsDic [rid]._strengthenValueType;
				info._pskillCD = m_PassiveResultsDic [rid]._pskillCD;
				info._needAttributesid = m_PassiveResultsDic [rid]._needAttributesid;
				info._sbuffCategory = m_PassiveResultsDic [rid]._sbuffCategory;
				info._needNoIdentifiers = m_PassiveResultsDic [rid]._needNoIdentifiers;
				info._needIdentifiers = m_PassiveResultsDic [rid]._needIdentifiers;
				info._targetCamp = m_PassiveResultsDic [rid]._targetCamp;
				info._needSequelaeid = m_PassiveResultsDic [rid]._needSequelaeid;
				info._delayTime = m_PassiveResultsDic [rid]._delayTime;
				info._targetRace = m_PassiveResultsDic [rid]._targetRace;
				info._conditionCount = m_PassiveResultsDic [rid]._conditionCount;
				info._conditionCount_c = m_PassiveResultsDic [rid]._conditionCount_c;
				info._conditionUid = m_PassiveResultsDic [rid]._conditionUid;
				info._conditionSid = m_PassiveResultsDic [rid]._conditionSid;
				//SkillBaseInfo extend
				int tmp_uidExt = m_PassiveResultsDic [rid]._uidExt;
				if (tmp_uidExt > 0) {
					info._uidExt = tmp_uidExt;
					info._uidExtData = new BattleSkillInfo (psid);
					GetSkillInfo (tmp_uidExt, ref info._uidExtData);
				}
			
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Parses one result row. The extension skill is copied from m_BattleSkillInfoDic, so
		/// initConfig must come first, and it is tagged with sid 0.
		/// </summary>
		private bool GetPassiveResults(int rid, LuaTable table, ref PassiveResults info){
			if (null == table) {
				return false;
			}
			info._rid = Util.GetLuaTableValue<int> (table, "rid");
			info._prType = Util.GetLuaTableValue<int> (table, "prType");
			info._intervalTime = Util.GetLuaTableValue<float> (table, "intervalTime");
			info._radius = Util.GetLuaTableValue<float> (table, "radius");
			info._percent = Util.GetLuaTableValue<float> (table, "percent");
			info._value = Util.GetLuaTableValue<int> (table, "value");
			info._scope = Util.GetLuaTableValue<int> (table, "scope");
			info._compare_c = Util.GetLuaTableValue<int> (table, "compare_c");
			info._value_c = Util.GetLuaTableValue<int> (table, "value_c");
			info._value_h = Util.GetLuaTableValue<int> (table, "value_h");
			info._percent_c = Util.GetLuaTableValue<float> (table, "percent_c");
			info._percent_h = Util.GetLuaTableValue<float> (table, "percent_h");
			info._struckDownCount = Util.GetLuaTableValue<int> (table, "struckDownCount");
			info._additive_s = Util.GetLuaTableValue<int> (table, "additive_s");
			info._identification = Util.GetLuaTableValue<int> (table, "identification");
			info._effectMode_Opp = Util.GetLuaTableValue<string> (table, "effectMode_Opp");
			info._effectPath_Opp = Util.GetLuaTableValue<string> (table, "effectPath_Opp");
			info._maxLayers = Util.GetLuaTableValue<int> (table, "maxLayers");
			info._strengthenUId = Util.GetLuaTableValue<int> (table, "strengthenUId");
			info._strengthenValueType = Util.GetLuaTableValue<string> (table, "strengthenValueType");
			info._pskillCD = Util.GetLuaTableValue<float> (table, "pskillCD");
			info._delayTime = Util.GetLuaTableValue<float> (table, "delayTime");
			info._needAttributesid = Util.GetLuaTableValue<int> (table, "needAttributesid");
			info._sbuffCategory = Util.GetLuaTableValue<int> (table, "sbuffCategory");
			info._needNoIdentifiers = Util.GetLuaTableValue<int> (table, "needNoIdentifiers");
			info._needIdentifiers = Util.GetLuaTableValue<int> (table, "needIdentifiers");
			info._targetCamp = Util.GetLuaTableValue<int> (table, "targetCamp");
			info._needSequelaeid = Util.GetLuaTableValue<int> (table, "needSequelaeid");
			info._targetRace = Util.GetLuaTableValue<int> (table, "targetRace");
			info._conditionCount = Util.GetLuaTableValue<int> (table, "conditionCount");
			info._conditionCount_c = Util.GetLuaTableValue<int> (table, "conditionCount_c");
			info._conditionUid = Util.GetLuaTableValue<int> (table, "conditionUid");
			info._conditionSid = Util.GetLuaTableValue<int> (table, "conditionSid");
			info._enable = true;
			//SkillBaseInfo extend
			int tmp_uidExt = Util.GetLuaTableValue<int> (table, "uidExt");
			if (tmp_uidExt > 0) {
				info._uidExt = tmp_uidExt;
				info._uidExtData = new BattleSkillInfo (0);
				GetSkillInfo (tmp_uidExt, ref info._uidExtData);
			}

			return true;
		}

		//getSkillType
		public SkillsType GetSkillType(int sid){
			// Looks the id up as a sequence skill first and as a passive skill second; an id found
			// in neither gives SkillsType 0.
			int type = 0;
			if( GetSequenceSkillInfo(sid) != null ){
				type = GetSequenceSkillInfo(sid)._utype;
			}else if( GetSequencePassiveSkillInfo(sid) != null ){
				type = GetSequencePassiveSkillInfo(sid)._utype;
			}
			return (SkillsType)type;
		}

		///////////
		/// SkillPasInfo
		public bool UpdateSkillPasInfo(ref BattleSequenceSkillInfo_Pas info, int lev, int intensifyLev, int starLev){
			// Applies growth to a passive skill in place. Each analysis string is split on '&' and
			// every piece is applied with its stage: level (no 0) with the level coefficient,
			// break (no 1) with the break coefficient, and star (no 2) with the star level minus
			// one, so star 3 applies 2 and star 1 applies nothing. A stage is skipped when its
			// factor is not positive, and calling this twice on the same object applies the growth
			// twice.
			lev = lev > 0 ? lev : 0;
			float nLevValue = BattleAlgorithm.GetSkillLvCoefficient( lev );
			intensifyLev = intensifyLev > 0 ? intensifyLev : 0;
			float nBreakLevValue = (float)BattleAlgorithm.GetSkillBreakLvCoefficient( intensifyLev );
			starLev = starLev > 0 ? starLev - 1 : 0;
			if (info._levAnalysis != null
				&& nLevValue > 0) {
				string levStr = info._levAnalysis.Trim ();
				string[] levinfo = levStr.Split ('&');
				for (int i = 0; i < levinfo.Length; i++) {
					AnalysisString_Pas (ref info, levinfo [i].Trim (), nLevValue, 0);
				}
			}
			if (info._intensifyLevAnalysis != null
				&& nBreakLevValue > 0) {
				string breakLevStr = info._intensifyLevAnalysis.Trim ();
				string[] breaklevinfo = breakLevStr.Split ('&');
				for (int i = 0; i < breaklevinfo.Length; i++) {
					AnalysisString_Pas (ref info, breaklevinfo [i].Trim (), nBreakLevValue, 1);
				}
			}
			if (info._starLevAnalysis != null
				&& starLev > 0) {
				string starLevStr = info._starLevAnalysis.Trim ();
				string[] starlevinfo = starLevStr.Split ('&');
				for (int i = 0; i < starlevinfo.Length; i++) {
					AnalysisString_Pas (ref info, starlevinfo [i].Trim (), (float)starLev, 2);
				}
			}
			return true;
		}

		//SkillPassiveness
		private bool AnalysisStringCondition_Pas( ref BattleSequenceSkillInfo_Pas info, string valueType , string valueNo, int ridInt, int suid, int uidExt, int attributesid, int sequelaeid, float offsetLev, ref string[] vparams, int nIndex, bool loop, int no, int uideidd = 0){
			// Applies one parsed entry to every passive result whose rid matches, or only to the
			// first when loop is false. valueType picks the field; a null valueNo means read mode,
			// where the current magnitude is written to vparams[nIndex] and nothing is changed.
			if( info._passiveResultsList != null && info._passiveResultsList.Count > 0 ){
				for( int i = 0; i < info._passiveResultsList.Count; i++ ){
					if( ridInt == info._passiveResultsList[i]._rid ){
						PassiveResults tmp = info._passiveResultsList[i];
						if( valueType != null ){
							if (passiveResType == null) {
								passiveResType = new Dictionary<string, int> (7); //ValueType 最终值处理
								passiveResType.Add ("atk", 0);
								passiveResType.Add ("percent", 1);
								passiveResType.Add ("value", 2);
								passiveResType.Add ("value_c", 3);
								passiveResType.Add ("value_h", 4);
								passiveResType.Add ("offset2", 5);
								passiveResType.Add ("offset", 6);
							}
							int type;
							// A value type missing from the map changes nothing.
							if (passiveResType.TryGetValue (valueType, out type)) {
								// Cases 0, 5 and 6 change only the result's extension skill and do
								// nothing without it; case 1 falls back to the result's own
								// _percent; cases 2 to 4 change the result's own integer fields.
								switch (type) {
								//atkInfo
								case 0:
									// atk growth goes to the extension skill only when uidExt
									// matches it and no attribute or sequelae id was given.
									if (tmp._uidExtData != null) {
										if (uidExt == tmp._uidExtData._uid) {
											if( attributesid == 0 && sequelaeid == 0){
												//info._battleSkillInfoExtVec[n]子技能解决方案
												BattleSkillInfo battleSkillInfo = tmp._uidExtData;
												if( uidExt == battleSkillInfo._uid ){
													CalculateBattleSkillInfo_ATK( ref battleSkillInfo, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													if(!loop){
														break;
													}
												}
											}
										}
									}
									break;
	
								//percentInfo
								case 1:
									// percent targets a summoned object's nested skill by suid, or
									// the extension skill itself when suid is absent; a result
									// with no extension skill grows its own _percent instead.
									if (tmp._uidExtData != null) {
										if (suid > 0 && uidExt > 0) {
											if(tmp._uidExtData._summonedObjectData != null && tmp._uidExtData._summonedObjectData.Count > 0){
												for( int ii = 0; ii < tmp._uidExtData._summonedObjectData.Count ; ii ++ ){
													SummonedObject _nsummonedObject = tmp._uidExtData._summonedObjectData[ii];
													if(_nsummonedObject._battleSkillInfo._uid == suid){
														CalculateBattleSkillInfo_Attributes_Percent( ref _nsummonedObject._battleSkillInfo, attributesid, sequelaeid,valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										} else if (suid <= 0 && uidExt > 0 && uidExt == tmp._uidExtData._uid) {
											CalculateBattleSkillInfo_Attributes_Percent(ref tmp._uidExtData, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
										}
									} else {
										if (valueNo != null) {
											float start_Count = float.Parse(valueNo, CultureInfo.InvariantCulture);
											// With symbolType 0 or less, or at the level stage,
											// offsetLev × value is added. Otherwise the value,
											// without offsetLev, is used as a multiplier with its
											// sign pushed one step out, and the result is
											// truncated: a percent of 20 with value 0.5 becomes
											// 30, and with -0.5 becomes -30.
											if( info._symbolType <= 0){
												tmp._percent += offsetLev * start_Count;
											} else if( no <= 0 ) {
												//加发补偿
												tmp._percent += offsetLev * start_Count;
											} else {
												float value = tmp._percent;
												value *= start_Count + ( start_Count < 0 ? -1 : 1);
												tmp._percent = (int)value;
											}
										} else {
											vparams[nIndex] = string.Empty + Mathf.Abs(tmp._percent);
										}
									}
									break;
	
								//valueInfo
								case 2:
									// The value must be integer text; the amount added is
									// offsetLev × value, truncated, so offsetLev 1.5 with "4" adds
									// 6.
									if (valueNo != null) {
										int tmp_alue = int.Parse(valueNo);
										tmp._value += (int)(offsetLev * tmp_alue);
									} else {
										vparams[nIndex] = string.Empty + Mathf.Abs(tmp._value);
									}
									break;
	
								//valueInfo
								case 3:
									if (valueNo != null) {
										int tmp_alue = int.Parse(valueNo);
										tmp._value_c += (int)(offsetLev * tmp_alue);
									} else {
										vparams[nIndex] = string.Empty + Mathf.Abs(tmp._value_c);
									}
									break;
	
								//valueInfo
								case 4:
									if (valueNo != null) {
										int tmp_alue = int.Parse(valueNo);
										tmp._value_h += (int)(offsetLev * tmp_alue);
									} else {
										vparams[nIndex] = string.Empty + Mathf.Abs(tmp._value_h);
									}
									break;
	
								//offset2
								case 5:
									// offset2 and offset pick one of three targets: a summoned
									// nested skill by suid, the extension skill itself, or one of
									// the extension skill's own extensions by euide (uideidd).
									if (tmp._uidExtData != null) {
										if (suid > 0 && uidExt > 0 && uideidd == 0) {
											if(tmp._uidExtData._summonedObjectData != null && tmp._uidExtData._summonedObjectData.Count > 0){
												for( int ii = 0; ii < tmp._uidExtData._summonedObjectData.Count ; ii ++ ){
													SummonedObject _nsummonedObject = tmp._uidExtData._summonedObjectData[ii];
													if(_nsummonedObject._battleSkillInfo._uid == suid){
														CalculateBattleSkillInfo_Attributes_Offset2( ref _nsummonedObject._battleSkillInfo, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										} else if (suid <= 0 && uidExt > 0 && uideidd == 0) {
											CalculateBattleSkillInfo_Attributes_Offset2(ref tmp._uidExtData, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
										}else if (suid <= 0 && uideidd > 0 && uidExt > 0) {
											// The third form of target needs the extension skill's
											// own _uidExtData list to exist.
											if (tmp._uidExtData != null && tmp._uidExtData._uidExtData.Count > 0) {
												for( int ii = 0; ii < tmp._uidExtData._uidExtData.Count ; ii ++ ){
													BattleSkillInfo _nBattleSkillInfo = tmp._uidExtData._uidExtData[ii];
													if(uideidd == _nBattleSkillInfo._uid){
														CalculateBattleSkillInfo_Attributes_Offset2(ref _nBattleSkillInfo, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										}
									}
									break;
	
								//offset
								case 6:
									if (tmp._uidExtData != null) {
										if (suid > 0 && uidExt > 0 && uideidd == 0) {
											if(tmp._uidExtData._summonedObjectData != null && tmp._uidExtData._summonedObjectData.Count > 0){
												for( int ii = 0; ii < tmp._uidExtData._summonedObjectData.Count ; ii ++ ){
													SummonedObject _nsummonedObject = tmp._uidExtData._summonedObjectData[ii];
													if(_nsummonedObject._battleSkillInfo._uid == suid){
														CalculateBattleSkillInfo_Attributes_Offset( ref _nsummonedObject._battleSkillInfo, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										} else if (suid <= 0 && uidExt > 0 && uideidd == 0) {
											CalculateBattleSkillInfo_Attributes_Offset(ref tmp._uidExtData, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
										}else if (suid <= 0 && uideidd > 0 && uidExt > 0) {
											if (tmp._uidExtData != null && tmp._uidExtData._uidExtData.Count > 0) {
												for( int ii = 0; ii < tmp._uidExtData._uidExtData.Count ; ii ++ ){
													BattleSkillInfo _nBattleSkillInfo = tmp._uidExtData._uidExtData[ii];
													if(uideidd == _nBattleSkillInfo._uid){
														CalculateBattleSkillInfo_Attributes_Offset(ref _nBattleSkillInfo, attributesid, sequelaeid, valueNo, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										}
									}
									break;
								}
							}
						}
						if(!loop){
							break;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Parses one growth piece and applies it. Each id, together with the text before it, is
		/// cut off in a fixed order, each search running on what is left: rid, uidExt, euide,
		/// summoned suide, attribute id, sequelae id. The rest is "type:value"; for example
		/// "rid:5:percent:2" gives rid 5 and leaves "percent:2", so the type is "percent" and the
		/// value "2". Absent ids read as 0.
		/// </summary>
		private bool AnalysisString_Pas( ref BattleSequenceSkillInfo_Pas info, string variate, float offsetLev, int no){
			string symbolString = ":";
			int ridInt;
			AnalysisStringInfo(ref variate, "rid:", out ridInt);
			int uidExt;
			AnalysisStringInfo(ref variate, "uidExt:", out uidExt);
			int uideidd;
			AnalysisStringInfo(ref variate, "euide:", out uideidd);
			int suid;
			AnalysisStringInfo(ref variate, "summonedObjects:suide:", out suid);
			int attributesid;
			AnalysisStringInfo(ref variate, "toAttributes:attributesid:", out attributesid);
			int sequelaeid;
			AnalysisStringInfo(ref variate, "sequelaes:sequelaeid:", out sequelaeid);
			// A ':' must remain before the value; with none, LastIndexOf gives -1 and Substring(0,
			// -1) throws.
			int vindex = variate.LastIndexOf (symbolString);
			string valueNo = variate.Substring (vindex + 1);
			string valuePart = variate.Substring (0, vindex);//属性类别
			string[] vparams = new string[1];
			// Only read mode writes into vparams, so a one-slot array is enough for growth mode.
			AnalysisStringCondition_Pas( ref info, valuePart, valueNo, ridInt, suid, uidExt, attributesid, sequelaeid, offsetLev, ref vparams, 0, true, no, uideidd);
			vparams = null;
			return true;
		}
		
		/// <summary>
		/// Read-mode counterpart: the same ids are cut off, what remains is taken whole as the
		/// value type, and the first matching result's current value is written to vparams[nIndex].
		/// </summary>
		private bool AnalysisString_Pas( ref BattleSequenceSkillInfo_Pas info, string variate, ref string[] vparams, int nIndex, bool loop){
			int ridInt;
			AnalysisStringInfo(ref variate, "rid:", out ridInt);
			int uidExt;
			AnalysisStringInfo(ref variate, "uidExt:", out uidExt);
			int uideidd;
			AnalysisStringInfo(ref variate, "euide:", out uideidd);
			int suid;
			AnalysisStringInfo(ref variate, "summonedObjects:suide:", out suid);
			int attributesid;
			AnalysisStringInfo(ref variate, "toAttributes:attributesid:", out attributesid);
			int sequelaeid;
			AnalysisStringInfo(ref variate, "sequelaes:sequelaeid:", out sequelaeid);
			string valuePart = variate;//属性类别
			AnalysisStringCondition_Pas( ref info, valuePart, null, ridInt, suid, uidExt, attributesid, sequelaeid, 0f, ref vparams, nIndex, false, 0, uideidd);
			return true;
		}

		//  invokeResStr ==>eg==> "4001&"      inheritStr
		public bool ParseInheritfo(string variate, string symbolString, out int vid){
			// Reads the integer that follows the last occurrence of symbolString, up to the next
			// '&' or the end; for example "a:4001&b:7" with "a:" gives 4001. vid is 0 when
			// symbolString is absent, and the return value is false on both paths.
			string startString = symbolString;
			string endString = "&";
			int startIndex = variate.LastIndexOf(startString);
			if(startIndex < 0 ){
				vid = 0;
				return false;
			}			
			string valuePart = variate.Substring(startIndex + startString.Length);
			int endIndex = valuePart.IndexOf(endString);
			string valueNo;
			if (endIndex < 0 ){				
				valueNo = valuePart.Substring( 0, valuePart.Length).Trim();
			}else{				
				valueNo = valuePart.Substring( 0, endIndex).Trim();
			}
			vid = int.Parse(valueNo);
			variate = valuePart.Substring( endIndex + endString.Length);
			return false;
		}

		/// <summary>
		/// String form: returns true with the trimmed text after the last symbolString, up to
		/// '&amp;' or the end, or false with an empty string when the symbol is absent.
		/// </summary>
		public bool ParseInheritfoStr(string variate, string symbolString, out string outStr){
			string startString = symbolString;
			string endString = "&";
			int startIndex = variate.LastIndexOf(startString);
			if(startIndex < 0 ){
				outStr = string.Empty;
				return false;
			}			
			string valuePart = variate.Substring(startIndex + startString.Length);
			int endIndex = valuePart.IndexOf(endString);
			if (endIndex < 0 ){
				outStr = valuePart.Substring( 0, valuePart.Length).Trim();
			}else{
				outStr = valuePart.Substring( 0, endIndex).Trim();
			}
			variate = valuePart.Substring( endIndex + endString.Length);
			return true;
		}

		/// <summary>
		/// Same staged growth as UpdateSkillInfo, except that the level coefficient comes from
		/// GetSkillLvCoefficientExt.
		/// </summary>
		public bool UpdateSkillInfoGod(ref BattleSequenceSkillInfo info, int lev, int intensifyLev, int starLev){
			lev = lev > 0 ? lev : 0;
			float nLevValue = BattleAlgorithm.GetSkillLvCoefficientExt( lev );
			intensifyLev = intensifyLev > 0 ? intensifyLev : 0;
			float nBreakLevValue = (float)BattleAlgorithm.GetSkillBreakLvCoefficient( intensifyLev );
			starLev = starLev > 0 ? starLev - 1 : 0;
			if (info._levAnalysis != null
				&& nLevValue > 0) {
				string levStr = info._levAnalysis.Trim ();
				string[] levinfo = levStr.Split ('&');
				for (int i = 0; i < levinfo.Length; i++) {
					AnalysisString (ref info, levinfo [i].Trim (), nLevValue, 0);
				}
			}
			if (info._intensifyLevAnalysis != null
				&& nBreakLevValue > 0) {
				string breakLevStr = info._intensifyLevAnalysis.Trim ();
				string[] breaklevinfo = breakLevStr.Split ('&');
				for (int i = 0; i < breaklevinfo.Length; i++) {
					AnalysisString (ref info, breaklevinfo [i].Trim (), nBreakLevValue, 1);
				}
			}
			if (info._starLevAnalysis != null
				&& starLev > 0) {
				string starLevStr = info._starLevAnalysis.Trim ();
				string[] starlevinfo = starLevStr.Split ('&');
				for (int i = 0; i < starlevinfo.Length; i++) {
					AnalysisString (ref info, starlevinfo [i].Trim (), (float)starLev, 2);
				}
			}
			return true;
		}

		///////////////
		/// SkillBaseInfo
		public bool UpdateSkillInfo(ref BattleSequenceSkillInfo info, int lev, int intensifyLev, int starLev){
			// Applies level, break and star growth strings to a sequence skill in place, splitting
			// each on '&' and handing every piece to AnalysisString with its stage number. The
			// star level is reduced by one first, and a stage whose factor is not positive is
			// skipped. Applied to the cached object from GetSequenceSkillInfo(sid), it would
			// change the cache.
			lev = lev > 0 ? lev : 0;
			float nLevValue =  BattleAlgorithm.GetSkillLvCoefficient( lev ) ;
			intensifyLev = intensifyLev > 0 ? intensifyLev : 0;
			float nBreakLevValue = (float)BattleAlgorithm.GetSkillBreakLvCoefficient( intensifyLev );
			starLev = starLev > 0 ? starLev - 1 : 0;
			if (info._levAnalysis != null
				&& nLevValue > 0) {
				string levStr = info._levAnalysis.Trim ();
				string[] levinfo = levStr.Split ('&');
				for (int i = 0; i < levinfo.Length; i++) {
					AnalysisString (ref info, levinfo [i].Trim (), nLevValue, 0);
				}
			}
			if (info._intensifyLevAnalysis != null
				&& nBreakLevValue > 0) {
				string breakLevStr = info._intensifyLevAnalysis.Trim ();
				string[] breaklevinfo = breakLevStr.Split ('&');
				for (int i = 0; i < breaklevinfo.Length; i++) {
					AnalysisString (ref info, breaklevinfo [i].Trim (), nBreakLevValue, 1);
				}
			}
			if (info._starLevAnalysis != null
				&& starLev > 0) {
				string starLevStr = info._starLevAnalysis.Trim ();
				string[] starlevinfo = starLevStr.Split ('&');
				for (int i = 0; i < starlevinfo.Length; i++) {
					AnalysisString (ref info, starlevinfo [i].Trim (), (float)starLev, 2);
				}
			}
			return true;
		}

		//参数计算
		//atkInfo
		private void CalculateBattleSkillInfo_ATK( ref BattleSkillInfo nBattleSkillInfo, string valueStr, float offsetLev, int symbolType, ref string[] vparams, int nIndex, int no){
			// Grows or reads a skill's attack, where vvalue is offsetLev × the parsed value. With
			// symbolType 0 or less, vvalue is added to _atk and also recorded in _atkExtLv for the
			// level stage or _atkExtBreakLv for the break stage. With a positive symbolType the
			// level stage still adds, and other stages multiply _atk by vvalue with its sign
			// pushed one step out; for example atk 100 and vvalue 0.2 give 120.
			if (valueStr != null) {
				float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
				if( symbolType <= 0){
					nBattleSkillInfo._atk += (int)vvalue;
					if( no == 0 ){
						nBattleSkillInfo._atkExtLv += (int)vvalue;
					} else if( no == 1 ){
						nBattleSkillInfo._atkExtBreakLv += (int)vvalue;
					}
				} else if( no <= 0 ) {
					//加发补偿
					nBattleSkillInfo._atk += (int)vvalue;
				} else {
					float value = nBattleSkillInfo._atk;
					value *= vvalue + ( vvalue < 0 ? -1 : 1);
					nBattleSkillInfo._atk = (int)value;
				}
			} else {
				// Read mode writes the magnitude of the current attack.
				vparams[nIndex] = string.Empty + Math.Abs(nBattleSkillInfo._atk);
			}
		}

		//summonedObjects
		private void CalculateBattleSkillInfo_SummonedObjects_Object(ref float parameter, float offsetLev, string valueStr, ref string[] vparams, int nIndex){
			// Adds offsetLev × value to a float field of a summoned object; read mode writes the
			// field's magnitude instead.
			if (valueStr != null) {
				float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
				parameter = parameter + vvalue;
			} else {
				vparams[nIndex] = string.Empty + Math.Abs(parameter);
			}
		}
		/// <summary>
		/// The integer form truncates the product before adding, so offsetLev 1.5 with "3" adds 4.
		/// </summary>
		private void CalculateBattleSkillInfo_SummonedObjects_Object(ref int parameter, float offsetLev, string valueStr, ref string[] vparams, int nIndex){
			if (valueStr != null) {
				float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
				parameter = parameter + (int)vvalue;
			} else {
				vparams[nIndex] = string.Empty + Math.Abs(parameter);
			}
		}

		//percentInfo
		private void CalculateBattleSkillInfo_Attributes_Percent( ref BattleSkillInfo nBattleSkillInfo, int attributesid, int sequelaeid, string valueStr, float offsetLev, int symbolType, ref string[] vparams, int nIndex, int no){
			// When attributesid is positive, grows _percent on every toAttributes entry whose id
			// matches; otherwise on every sequelae entry whose id equals sequelaeid. All matching
			// entries change, not just the first, and the choice between adding and multiplying
			// follows the attack rules.
			if (attributesid > 0) {
				List<SattributeData> tmpList = nBattleSkillInfo._sattributeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (attributesid == tmpList [i]._attributesid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0){
									tmpList [i]._percent += vvalue;
								} else if( no <= 0){
									//补充发
									tmpList [i]._percent += vvalue;
								} else{
									float value = tmpList [i]._percent;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._percent = value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._percent);
							}

						}						
					}
				}
			} else {
				List<SequelaeData> tmpList = nBattleSkillInfo._sequelaeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (sequelaeid == tmpList [i]._sequelaeid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0 ){
									tmpList [i]._percent += vvalue;
								} else if( no <= 0){
									//加发补偿
									tmpList [i]._percent += vvalue;
								} else{
									float value = tmpList [i]._percent;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._percent = value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._percent);
							}
						
						}						
					}
				}
			}
		}

		//offsetInfo
		private void CalculateBattleSkillInfo_Attributes_Offset( ref BattleSkillInfo nBattleSkillInfo, int attributesid, int sequelaeid, string valueStr, float offsetLev, int symbolType, ref string[] vparams, int nIndex, int no){
			// Same targeting and rules as the percent version, for the integer _offset field;
			// every step is truncated.
			if (attributesid > 0) {
				List<SattributeData> tmpList = nBattleSkillInfo._sattributeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (attributesid == tmpList [i]._attributesid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0){
									tmpList [i]._offset += (int)vvalue;
								} else if( no <= 0){
									//加发补偿
									tmpList [i]._offset += (int)vvalue;
								} else{
									float value = tmpList [i]._offset;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._offset = (int)value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset);
							}
						}						
					}
				}
			} else {
				List<SequelaeData> tmpList = nBattleSkillInfo._sequelaeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (sequelaeid == tmpList [i]._sequelaeid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0){
									tmpList [i]._offset += (int)vvalue;
								} else if( no <= 0){
									//加发补偿
									tmpList [i]._offset += (int)vvalue;
								} else{
									float value = tmpList [i]._offset;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._offset = (int)value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset);
							}						
						}						
					}
				}
			}
		}

		//offset2Info
		private void CalculateBattleSkillInfo_Attributes_Offset2( ref BattleSkillInfo nBattleSkillInfo, int attributesid, int sequelaeid, string valueStr, float offsetLev, int symbolType, ref string[] vparams, int nIndex, int no){
			// Same targeting as the offset version; toAttributes entries change _offset2, while
			// sequelae entries change _offset.
			if (attributesid > 0) {
				List<SattributeData> tmpList = nBattleSkillInfo._sattributeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (attributesid == tmpList [i]._attributesid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0){
									tmpList [i]._offset2 += (int)vvalue;
								} else if( no <= 0){
									//加发补偿
									tmpList [i]._offset2 += (int)vvalue;
								} else{
									float value = tmpList [i]._offset2;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._offset2 = (int)value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset2);
							}
						}						
					}
				}
			} else {
				List<SequelaeData> tmpList = nBattleSkillInfo._sequelaeData;
				if (null != tmpList
					&& tmpList.Count > 0) {
					for (int i = 0; i < tmpList.Count; ++i) {
						if (sequelaeid == tmpList [i]._sequelaeid) {
							if (valueStr != null) {
								float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
								if( symbolType <= 0){
									tmpList [i]._offset += (int)vvalue;
								} else if( no <= 0){
									//加发补偿
									tmpList [i]._offset += (int)vvalue;
								} else{
									float value = tmpList [i]._offset;
									value *= vvalue + (vvalue < 0 ? -1 : 1);
									tmpList [i]._offset = (int)value;
								}
							} else {
								vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset);
							}						
						}						
					}
				}
			}
		}

		//lastPost : int
		public bool AnalysisStringInfo(ref string variate,string symbolString, out int vid){
			// Finds the last occurrence of symbolString, parses the integer up to the next ':',
			// and cuts variate down to the text after that colon; for example "uid:1001:percent:5"
			// with "uid:" gives 1001 and leaves "percent:5". When the symbol is absent, vid is 0
			// and variate is unchanged. The number must be followed by ':', or Substring throws.
			string startString = symbolString;
			string endString = ":";
			int startIndex = variate.LastIndexOf(startString);
			if(startIndex<0){
				vid = 0;
				return false;
			}
			
			string valuePart = variate.Substring(startIndex + startString.Length);
			int endIndex = valuePart.IndexOf (endString);
			string valueNo = valuePart.Substring(0,endIndex);
			vid = int.Parse (valueNo);
			variate = valuePart.Substring (endIndex + endString.Length);
			return false;
		}

		//SkillBaseInfo 分析
		/// <summary>
		/// Analysises the string condition.&& condition && 建议读取次数尽量降低
		/// </summary>
		/// <returns><c>true</c>, if string condition was analysised, <c>false</c> otherwise.</returns>
		/// <param name="info">Info.</param>
		//offsetLev 达成条件系数 前提条件需要运算
		private bool AnalysisStringCondition(ref BattleSequenceSkillInfo info, string valueType, string valueStr, int uid, int uideid, int baseCorpsid, int suid, int attributesid, int sequelaeid, int critInfoid, float offsetLev, ref string[] vparams, int nIndex, bool loop, int no){
			// Applies one parsed growth entry to the sub-skills of info whose uid matches, or only
			// to the first when loop is false. uideid narrows the target to an extension skill,
			// suid to a summoned object's nested skill, and baseCorpsid selects the summoned
			// objects that cases 7 to 14 change. A null valueStr means read mode, where the
			// current magnitude goes to vparams[nIndex].
			if (valueType != null) {
				// Fifteen keywords map to cases 0 to 14; a value type missing from the map changes
				// nothing.
				if (skillResType == null) {
					skillResType = new Dictionary<string, int> (15); //ValueType 最终值处理
					skillResType.Add ("value", 0);
					skillResType.Add ("atk", 1);
					skillResType.Add ("percent", 2);
					skillResType.Add ("time", 3);
					skillResType.Add ("delay", 4);
					skillResType.Add ("offset2", 5);
					skillResType.Add ("offset", 6);
					skillResType.Add ("lifeTime", 7);

					//Pool 单独特效播放要求
					skillResType.Add ("atkParam", 8);
					skillResType.Add ("defParam", 9);
					skillResType.Add ("mdefParam", 10);
					skillResType.Add ("hpParam", 11);

					skillResType.Add ("skillLock", 12);
					skillResType.Add ("skillLv", 13);
					skillResType.Add ("skillIntensive", 14);
				}
				int type;
				if (skillResType.TryGetValue (valueType, out type)) {
					switch (type) {
					//valueInfo
					case 0:
						// value targets a crit entry of a matching attribute, and the growth is
						// subtracted from that entry's _value. critInfoid counts from 1, so it
						// must be at least 1, or the list index is out of range.
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
								if (uid == battleSkillInfo._uid) {
									if( attributesid > 0 ){
										List<SattributeData> tmpList = battleSkillInfo._sattributeData;
										if (null != tmpList
											&& tmpList.Count > 0) {
											for (int i = 0; i < tmpList.Count; ++i) {
												if (attributesid == tmpList [i]._attributesid) {
													List<CritInfo> _critInfoVec = tmpList[i]._critInfoVec;
													if( null != _critInfoVec && _critInfoVec.Count > 0){
														CritInfo tmpCritInfo = _critInfoVec [critInfoid - 1];
														if (valueStr != null) {
															float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
															tmpCritInfo._value -= (int)vvalue;
														} else {
															vparams [nIndex] = string.Empty + Math.Abs (tmpCritInfo._value);
														}
														if(!loop){
															break;
														}
													}
												}
											}
										}
									}
									if(!loop){
										break;
									}
								}
							}
						}
						break;

					//atkInfo
					case 1:
						// atk applies only when no attribute or sequelae id was given.
						if( attributesid == 0 && sequelaeid == 0 ){
							if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
								for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
									BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
									if (uid == battleSkillInfo._uid) {
										if( uideid == 0 && suid == 0 ){
											CalculateBattleSkillInfo_ATK( ref battleSkillInfo, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
										}else if( uideid > 0 && suid == 0 ){
											if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0){
												for( int i = 0; i < battleSkillInfo._uidExtData.Count ; i ++ ){
													BattleSkillInfo battleSkillInfoSum = battleSkillInfo._uidExtData[i];
													if(uideid == battleSkillInfoSum._uid){
														CalculateBattleSkillInfo_ATK( ref battleSkillInfoSum, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										}else if( uideid == 0 && suid > 0 ){
											if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
												for( int i = 0; i < battleSkillInfo._summonedObjectData.Count ; i ++ ){
													BattleSkillInfo battleSkillInfoSum = battleSkillInfo._summonedObjectData[i]._battleSkillInfo;
													if(suid == battleSkillInfoSum._uid){
														CalculateBattleSkillInfo_ATK( ref battleSkillInfoSum, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
													}
												}
											}
										}
										if(!loop){
											break;
										}
									}
								}
							}
						}
						break;

					//percentInfo
					case 2:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
								if (uid == battleSkillInfo._uid) {
									if( uideid == 0 && suid == 0 ){
										CalculateBattleSkillInfo_Attributes_Percent( ref battleSkillInfo, attributesid, sequelaeid, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
									}else if( uideid > 0 && suid == 0 ){
										if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0){
											for( int i = 0; i < battleSkillInfo._uidExtData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._uidExtData[i];
												if(uideid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Percent( ref battleSkillInfoSum, attributesid, sequelaeid, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}else if( uideid == 0 && suid > 0 ){
										if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
											for( int i = 0; i < battleSkillInfo._summonedObjectData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._summonedObjectData[i]._battleSkillInfo;
												if(suid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Percent( ref battleSkillInfoSum, attributesid, sequelaeid, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}
									if(!loop){
										break;
									}
								}
							}
						}
						break;

					//time
					case 3:
						// time adds offsetLev × value to _time of the matching attribute entries,
						// on the summoned nested skill when suid is set; without an attribute id
						// it targets sequelae entries instead.
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
								if (uid == battleSkillInfo._uid) {
									if (attributesid > 0) {
										//主条件+子条件
										if( suid > 0 ){
											if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
												for( int i = 0; i < battleSkillInfo._summonedObjectData.Count ; i ++ ){
													BattleSkillInfo battleSkillInfoSum = battleSkillInfo._summonedObjectData[i]._battleSkillInfo;
													if(suid == battleSkillInfoSum._uid){
														List<SattributeData> tmpList = battleSkillInfoSum._sattributeData;
														if (null != tmpList
															&& tmpList.Count > 0) {
															for (int j = 0; j < tmpList.Count; ++j) {
																if (attributesid == tmpList [j]._attributesid) {
																	if (valueStr != null) {
																		float vvalue = tmpList [j]._time + (offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture));
																		tmpList [j]._time = vvalue;
																	} else {
																		vparams [nIndex] = string.Empty + Math.Abs (tmpList [j]._time);
																	}
																	if(!loop){
																		break;
																	}
																}
															}
														}
													}
												}
											}
										} else {
											List<SattributeData> tmpList = battleSkillInfo._sattributeData;
											if (null != tmpList
												&& tmpList.Count > 0) {
												for (int i = 0; i < tmpList.Count; ++i) {
													if (attributesid == tmpList [i]._attributesid) {
														if (valueStr != null) {
															float vvalue = tmpList [i]._time + (offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture));
															tmpList [i]._time = vvalue;
														} else {
															vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._time);
														}
														if(!loop){
															break;
														}
													}
												}
											}
										}
									} else {
										List<SequelaeData> tmpList = battleSkillInfo._sequelaeData;
										if (null != tmpList
											&& tmpList.Count > 0) {
											for (int i = 0; i < tmpList.Count; ++i) {
												if (sequelaeid == tmpList [i]._sequelaeid) {
													if (valueStr != null) {
														float vvalue = tmpList [i]._time + (offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture));
														tmpList [i]._time = vvalue;
													} else {
														vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._time);
													}
													if(!loop){
														break;
													}
												}
											}
										}
									}
									if(!loop){
										break;
									}
								}
							}
						}
						break;

					//delay
					case 4:
						// delay adds offsetLev × value to the sub-skill's _sDelay and applies only
						// when no attribute or sequelae id was given.
						if( attributesid == 0 && sequelaeid == 0 ){
							if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
								for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
									BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
									if (uid == battleSkillInfo._uid) {
										if (valueStr != null) {
											float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
											battleSkillInfo._sDelay += vvalue;
										} else {
											vparams [nIndex] = string.Empty + Math.Abs (battleSkillInfo._sDelay);
										}
										if(!loop){
											break;
										}
									}
								}
							}
						}
						break;

					//offset2Info
					case 5:
						// With an attribute id, offset2 goes to the sub-skill or to an extension
						// skill, with sequelaeid forced to 0. Summoned targets pass both ids on,
						// and anything else adds to the sub-skill's own sequelae _offset.
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
								if (uid == battleSkillInfo._uid) {
									if( attributesid >0 && uideid == 0 && suid == 0 ){
										CalculateBattleSkillInfo_Attributes_Offset2( ref battleSkillInfo, attributesid, 0, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
									}else if( attributesid >0 && uideid > 0 && suid == 0 ){
										if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0){
											for( int i = 0; i < battleSkillInfo._uidExtData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._uidExtData[i];
												if(uideid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Offset2( ref battleSkillInfoSum, attributesid, 0, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}else if( uideid == 0 && suid > 0){
										if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
											for( int i = 0; i < battleSkillInfo._summonedObjectData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._summonedObjectData[i]._battleSkillInfo;
												if(suid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Offset2( ref battleSkillInfoSum, attributesid, sequelaeid, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}else{
										List<SequelaeData> tmpList = battleSkillInfo._sequelaeData;
										if (null != tmpList
											&& tmpList.Count > 0) {
											for (int i = 0; i < tmpList.Count; ++i) {
												if (sequelaeid == tmpList [i]._sequelaeid) {
													if (valueStr != null) {
														float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
														tmpList [i]._offset += (int)vvalue;
													} else {
														vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset);
													}
													if(!loop){
														break;
													}
												}
											}
										}
									}
									if(!loop){
										break;
									}
								}
							}
						}
						break;

					//offsetInfo
					case 6:
						// offset follows the same routing as offset2 but changes _offset on
						// attribute entries.
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int n = 0; n < info._battleSkillInfoVec.Count; ++n) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [n];
								if (uid == battleSkillInfo._uid) {
									if( attributesid >0 && uideid == 0 && suid == 0 ){
										CalculateBattleSkillInfo_Attributes_Offset( ref battleSkillInfo, attributesid, 0, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
									}else if( attributesid > 0 && uideid > 0 && suid == 0 ){
										if(battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0){
											for( int i = 0; i < battleSkillInfo._uidExtData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._uidExtData[i];
												if(uideid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Offset( ref battleSkillInfoSum, attributesid, 0, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}else if(uideid == 0 && suid > 0 ){
										if(battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0){
											for( int i = 0; i < battleSkillInfo._summonedObjectData.Count ; i ++ ){
												BattleSkillInfo battleSkillInfoSum = battleSkillInfo._summonedObjectData[i]._battleSkillInfo;
												if(suid == battleSkillInfoSum._uid){
													CalculateBattleSkillInfo_Attributes_Offset( ref battleSkillInfoSum, attributesid, sequelaeid, valueStr, offsetLev, info._symbolType, ref vparams, nIndex, no);
												}
											}
										}
									}else{
										List<SequelaeData> tmpList = battleSkillInfo._sequelaeData;
										if (null != tmpList
											&& tmpList.Count > 0) {
											for (int i = 0; i < tmpList.Count; ++i) {
												if (sequelaeid == tmpList [i]._sequelaeid) {
													if (valueStr != null) {
														float vvalue = offsetLev * float.Parse (valueStr, CultureInfo.InvariantCulture);
														tmpList [i]._offset += (int)vvalue;
													} else {
														vparams [nIndex] = string.Empty + Math.Abs (tmpList [i]._offset);
													}
													if(!loop){
														break;
													}
												}
											}
										}
									}
									if(!loop){
										break;
									}
								}
							}
						}
						break;

					//lifeTime
					case 7:
						// Cases 7 to 14 change fields of the summoned objects whose _baseCorpsID
						// equals baseCorpsid, by offsetLev × value. lifeTime and the four params
						// are floats; skillLock, skillLv and skillIntensive are integers and are
						// truncated.
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._lifeTime, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//atkParam
					case 8:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._atkParam, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//defParam
					case 9:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._defParam, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//mdefParam
					case 10:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._mdefParam, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//hpParam
					case 11:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._hpParam, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//skillLock
					case 12:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._skillLock, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//skillLv
					case 13:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._skillLv, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;

					//skillIntensive
					case 14:
						if (info._battleSkillInfoVec != null && info._battleSkillInfoVec.Count > 0) {
							for (int ii = 0; ii < info._battleSkillInfoVec.Count; ++ii) {
								BattleSkillInfo battleSkillInfo = info._battleSkillInfoVec [ii];
								if (uid == battleSkillInfo._uid) {
									if (battleSkillInfo._summonedObjectData != null && battleSkillInfo._summonedObjectData.Count > 0) {
										for (int n = 0; n < battleSkillInfo._summonedObjectData.Count; ++n) {
											SummonedObject tmpSummonedObject = battleSkillInfo._summonedObjectData [n];
											if (baseCorpsid == tmpSummonedObject._baseCorpsID) {
												CalculateBattleSkillInfo_SummonedObjects_Object(ref tmpSummonedObject._skillIntensive, offsetLev, valueStr, ref vparams, nIndex);
												if(!loop){
													break;
												}
											}
										}
									}
								}
							}
						}
						break;
					
					}
				}
			}
			return false;
		}
		//根据搜出来的旁门自动操作，
		private bool AnalysisString(ref BattleSequenceSkillInfo info, string variate, ref string[] vparams, int nIndex){
			// Read-mode parser: it needs a positive uid and cuts off the optional ids in a fixed
			// order (corps id, summoned suid, extension uide, attribute id, sequelae id, crit
			// index). It takes the rest as the value type and reads the current value into
			// vparams[nIndex] for the first matching sub-skill.
			int startuid;
			AnalysisStringInfo(ref variate, "uid:", out startuid);
			if (startuid <= 0) {
				return false;
			}

			//target SummonedObjects or UidExt
			int baseCorpsid;
			AnalysisStringInfo(ref variate, "summonedObjects:baseCorpsID:", out baseCorpsid);
			int startsuid;
			AnalysisStringInfo(ref variate, "summonedObjects:suide:", out startsuid);
			int startuideid;
			AnalysisStringInfo(ref variate, "uidExt:uide:", out startuideid);
			int attributesid;
			AnalysisStringInfo(ref variate, "toAttributes:attributesid:", out attributesid);
			int sequelaeid;
			AnalysisStringInfo(ref variate, "sequelaes:sequelaeid:", out sequelaeid);
			int critInfoid;
			AnalysisStringInfo(ref variate, "critInfo:", out critInfoid);
			AnalysisStringCondition(ref info, variate, null, startuid, startuideid, baseCorpsid, startsuid, attributesid, sequelaeid, critInfoid, 0f, ref vparams, nIndex, false, 0);
			return true;
		}

		//等级补偿初始化
		private bool AnalysisString(ref BattleSequenceSkillInfo info, string variate, float offsetLev, int no){
			// Growth parser: after the same id cuts, the rest must be "type:value", split at its
			// last ':'. For example "uid:1001:toAttributes:attributesid:3:percent:5" applies 5 ×
			// offsetLev to attribute 3 of sub-skill 1001. When no colon is left, it returns false.
			string symbolString = ":";
			int startuid;
			AnalysisStringInfo(ref variate, "uid:", out startuid);
			if (startuid <= 0) {
				return false;
			}
			
			//target SummonedObjects or UidExt
			int baseCorpsid;
			AnalysisStringInfo(ref variate, "summonedObjects:baseCorpsID:", out baseCorpsid);
			int startsuid;
			AnalysisStringInfo(ref variate, "summonedObjects:suide:", out startsuid);
			int startuideid;
			AnalysisStringInfo(ref variate, "uidExt:uide:", out startuideid);
			int attributesid;
			AnalysisStringInfo(ref variate, "toAttributes:attributesid:", out attributesid);
			int sequelaeid;
			AnalysisStringInfo(ref variate, "sequelaes:sequelaeid:", out sequelaeid);
			int critInfoid;
			AnalysisStringInfo(ref variate, "critInfo:", out critInfoid);

			int vindex = variate.LastIndexOf (symbolString);
			if(vindex < 0){
				return false;
			}
			string valueNo = variate.Substring (vindex + 1);
			string valuePart = variate.Substring (0, vindex);
			// Only read mode writes into vparams, so a one-slot array is enough here.
			string[] vparams = new string[1];
			AnalysisStringCondition(ref info, valuePart, valueNo, startuid, startuideid, baseCorpsid, startsuid, attributesid, sequelaeid, critInfoid, offsetLev, ref vparams, 0, true, no);
			vparams = null;
			return true;
		}

		//U3d Lua交互处理
		public bool SetSkillInfo_Common_Int(object obj, string key, int value){
			// Writes a value only under a key that already exists, storing it as text; returns
			// false when the key is missing.
			LuaTable luaTable =(LuaTable)obj;
			if (luaTable [key] == null) {
				return false;
			}
			luaTable [key] = string.Empty + value;
			return true;
		}
		/// <summary>
		/// A missing key reads as 0; otherwise the value's text must be an integer, or int.Parse
		/// throws.
		/// </summary>
		public int GetSkillInfo_Common_Int(object obj, string key) {
			LuaTable luaTable = (LuaTable)obj;
			if (luaTable [key] == null) {
				return 0;
			}
			int value = int.Parse( luaTable[key].ToString() );
			return value;
		}
		public bool SetSkillInfo_Common_String(object obj, string key, string value){
			LuaTable luaTable =(LuaTable)obj;
			if (luaTable [key] == null) {
				return false;
			}
			luaTable [key] = value;
			return true;
		}
		/// <summary>
		/// A missing key reads as null; callers in this class test both for null and for the
		/// literal "null" text.
		/// </summary>
		public string GetSkillInfo_Common_String(object obj, string key) {
			LuaTable luaTable = (LuaTable)obj;
			if (luaTable [key] == null) {
				return null;
			}
			string value = luaTable [key].ToString();
			return value;
		}
		/// <summary>
		/// Float counterpart of the integer setter; the value is also stored as text.
		/// </summary>
		public bool SetSkillInfo_Common_Float(object obj, string key, float value){
			LuaTable luaTable =(LuaTable)obj;
			if (luaTable [key] == null) {
				return false;
			}
			luaTable [key] = string.Empty + value;
			return true;
		}
		/// <summary>
		/// A missing key reads as 0; the text is parsed with the current culture.
		/// </summary>
		public float GetSkillInfo_Common_Float(object obj, string key) {
			LuaTable luaTable = (LuaTable)obj;
			if (luaTable [key] == null) {
				return 0;
			}
			float value = float.Parse( luaTable[key].ToString() );
			return value;
		}
		/// <summary>
		/// Converts the nested Lua table under the key to an object array, or returns null when the
		/// key is missing; the value must be a table, or the cast throws.
		/// </summary>
		public object[] GetSkillinfo_Common_Table(object obj, string key){
			LuaTable luaTable = (LuaTable)obj;
			if (luaTable [key] == null) {
				return null;
			}

			LuaTable tmpResult = (LuaTable)luaTable[key];
			object[] returnVarible = tmpResult.ToArray();
			return returnVarible;
		}
		/// <summary>
		/// Same as the string-key form, for integer keys.
		/// </summary>
		public object[] GetSkillinfo_Common_Table(object obj, int key){
			LuaTable luaTable = (LuaTable)obj;
			if (luaTable [key] == null) {
				return null;
			}
			
			LuaTable tmpResult = (LuaTable)luaTable[key];
			object[] returnVarible = tmpResult.ToArray();
			return returnVarible;
		}

	}
}
