using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
#if GROUP_DEBUG
#endif

namespace LuaFramework
{
	public partial class CPyroar : CUnit
	{
		public CPyroar(uint id):base(id)
		{
		}

		public override void Awake()
		{
			base.Awake();
			
			_dictObj							= new Dictionary< uint, CUnit > ();
			_dictTroop						= new Dictionary< uint, CTroop > ();

			iActionSkilling					= false;
			_skillTime						= 0;
			m_countDowm_Atk					= 0f;
			m_iAttack						= false;
			m_hiterList					= new List< Hiter >();
			m_skillHiteList					= new List< Coroutine >();
			
			m_assaultHitDic					= new Dictionary< uint, CUnit > ();
			m_ResurgenceFunction_Count		= 0;

			mChildSummonDic					= new Dictionary< uint, CUnit > ();
			m_childSummonFunction			= 0;
			m_childSummonFunction_rid		= 0;
		}

		private void ReSetData()
		{
			m_hiterList.Clear();
			m_skillHiteList.Clear();

			_dictObj.Clear();
			_dictTroop.Clear();

			iActionSkilling					= false;
			_skillTime						= 0;
			m_countDowm_Atk					= 0f;
			m_iAttack						= false;
			
			m_assaultHitDic.Clear();
			m_ResurgenceFunction_Count		= 0;

			mChildSummonDic.Clear();
		}

		public override void OnDestroy()
		{

		}

		public override void Start()
		{
			base.Start();

			iActionSkilling					= false;
			_skillTime						= 0;
			m_countDowm_Atk					= 0f;
			m_iAttack						= false;
			
			m_assaultHitDic.Clear();

			m_hiterList.Clear();
			m_skillHiteList.Clear();
			mChildSummonDic.Clear();
		}

		public override void UpdateExt()
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			if( m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight == true )
			{
				return;
			}

			base.UpdateFightInfoExt();
			base.UpdateFightInfo();
			base.UpdateExt();
		}

		public override void TakeBackHand()
		{
			
		}

		public override void FixedUpdate()
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			if( m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight == true )
			{
				return;
			}
			
			base.FixedUpdate();

			_skillTime						= (_skillTime <= 0.000001f) ? 0 : (_skillTime - Time.deltaTime);
			
			GetInitiativenessManager().UpdateAtkCurTime( Time.deltaTime );
			Attack_IE_Update();
			Common_Attack_Callback();
			
			UpdateSkillCD();
			UpdateChildSummonDic();
		}

		public override void init( uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info )
		{
			base.init( tid, id, name, mid, script, gameMgr, info );
			
			ReSetData();
			
			m_battleManager						= gameMgr;

			GetPassivenessManager().InitPassivitySkillTree		( info, GetAttributeManager().GetLeader() );
			GetInitiativenessManager().InitCommonSkillTree		( info, GetAttributeManager().GetLeader() );
			GetInitiativenessManager().InitSkillTree			( info, GetAttributeManager().GetLeader() );
			GetInitiativenessManager().InitProfessionalSkill	( info, GetAttributeManager().GetLeader() );

			for( int _i = 0; _i < 40; _i++ )
			{
				BattleSkillsManager.Instance.initBattleSkillsResData( 50020000 + _i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp() );
			}

			AI = HeroAIFactory.Inst.CreateAI( this, script );

			m_childSummonFunction				= JudgeStructDownFunction( ref m_childSummonFunction_rid, PassiveResultsType.Result_ADD_Attribute_By_ChildSummon_Count );
		}

		public override void uninit()
		{
			GetInitiativenessManager().SetAtkCurTime( 0 );

			GetInitiativenessManager().UnInitCommonSkillTree	( GetAttributeManager().GetLeader() );
			GetInitiativenessManager().UnInitSkillTree			( GetAttributeManager().GetLeader() );
			GetPassivenessManager().UnInitPassivitySkillTree	( GetAttributeManager().GetLeader() );

			for( int _i = 0; _i < 40; _i++ )
			{
				BattleSkillsManager.Instance.initBattleSkillsResData( 50020000 + _i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp() );
			}
		}
		
		public override void SetPause( bool iPause )
		{
			base.SetPause( iPause );
		}

		private void AttackCallBack_IE(ref Hiter nHiter )
		{
			if( GetInitiativenessManager().IsInitiativenessExist() == false )
			{
				return;
			}

			List< BattleSkillInfo > _listInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for( int _i = 0; _i < _listInfo.Count; _i++ )
			{
				if( _listInfo[_i]._scope == (int)ScopeType.Single || _listInfo[_i]._scope == (int)ScopeType.MultipleSingle )
				{
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nHiter._hiter, _listInfo[_i], true, nHiter._hiter.gameObject.transform.position );
				}
				else
				{
					_dictObj.Clear();
					_dictTroop.Clear();

					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, _listInfo[_i], this, ref _dictObj, ref _dictTroop, 0 );
				}
			}
		}

		public override bool PlayAttack( CUnit unit, bool iCase, int nSelect )
		{
			if( GetAttributeManager().GetPause() == true ){ return false; }
			
			if( UnitIsDead() == true ) 		{ return false; }
			if( Unmovable() == true ) 		{ return false; }
			if( iActionSkilling == true ) 	{ return false; }
			if( iCase == false )			{ return false; }

			GetInitiativenessManager().SetAtkCurTime( 0 );
			GetInitiativenessManager().SetSkillIDCur( 0 );

			if( unit != null )
			{
				m_countDowm_Atk				= 0;
				m_iAttack					= true;

				float _actionSpeed			= GetAttributeManager().GetActionSpeed();
				float _delayTime			= GetInitiativenessManager().GetCommonSkill()._delay_logic;
				_delayTime					= _delayTime / _actionSpeed;

				List< BattleSkillInfo > _listInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				for( int _i = 0; _i < _listInfo.Count; _i++ )
				{
					BattleSkillInfo _bsInfo	= _listInfo[_i];

					Hiter _hiterInfo		= m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					_hiterInfo._hiter		= unit;
					_hiterInfo._sid			= GetInitiativenessManager().GetCommonSkill()._sid;
					_hiterInfo._additionID	= nSelect;
					GetInitiativenessManager().UpdateHiterID( 1 );
					_hiterInfo._hiterID		= GetInitiativenessManager().GetHiterID();
					_hiterInfo._iBreakin	= false;
					_hiterInfo.iAction		= false;
					_hiterInfo._delayTime	= (nSelect < 0f) ? _delayTime : 0f;
					_hiterInfo._battleSkillInfo = _bsInfo;

					m_hiterList.Add( _hiterInfo );
				}
			}

			return true;
		}

		public override Dictionary< int, BattleSequenceSkillInfo > Skill_Unit_List()
		{
			return GetInitiativenessManager().GetSkillsMap();
		}

		public override int Get_Unit_CD_Time( int sid )
		{
			return GetInitiativenessManager().Get_Unit_CD_Time( sid );
		}
		
		public override int Get_Unit_CD_Time_Cur( int sid )
		{
			return GetInitiativenessManager().Get_Unit_CD_Time_Cur( sid );
		}
		
		public override bool UseSkill_Unit_Morale( CUnit nUnit, int value, int nCount )
		{
			if( value > 0 )
			{
				UseSkill_Unit_Morale( 50020000 + value, this );
			}
			else if( value < 0 )
			{
				UseSkill_Unit_Morale( 50020000 + nCount + Math.Abs( value ), this );
			}
			else
			{
				UseSkill_Unit_Morale( 50020000, this );
			}

			return true;
		}
		
		public override bool UseSkill_Unit_Morale( int _sid, CUnit nUnit )
		{
			if( BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey( _sid ) == false )
			{
				return false;
			}

			int _type							= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
			int _cd								= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
			int _cdType							= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
			float _intervalTime					= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
			List< BattleSkillInfo > _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
			float _delayTime					= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
			int _sEffectTime					= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
			List< float > _intervalTimeList		= BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
			
			Vector3 _myPosition					= nUnit.transform.position;

			if( _type == (int)SkillsType.Initiative )
			{
				for( int _i = 0; _i < _battleSkillInfoVec.Count; _i++ )
				{
					BattleSkillInfo _bsInfo		= _battleSkillInfoVec[_i] as BattleSkillInfo;

					if( _intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count )
					{
						StartCoroutine( UseSkill__Base_IE( _bsInfo, nUnit, _myPosition, _intervalTimeList[_i] + _delayTime, _i, (_i <= _sEffectTime) ) );
					}
					else
					{
						StartCoroutine( UseSkill__Base_IE( _bsInfo, nUnit, _myPosition, _i * _intervalTime + _delayTime, _i, (_i <= _sEffectTime) ) );
					}
				}
			}

			return true;
		}
		
		public override bool UseSkill_Unit( int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null )
		{
			if( GetAttributeManager().GetPause() == true ){ return false; }

			bool _iCommon						= false;

			if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _sid ) == true )
			{
				_iCommon						= true;
			}

			if( _iCommon == true && GetInitiativenessManager().GetSkillsMap()[_sid]._enable == false )
			{
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}

			if( Unmovable() == true && GetInitiativenessManager().ForceConjure( _sid ) == false )
			{
				return false;
			}

			if( iActionSkilling == true && GetInitiativenessManager().ForceConjure( _sid ) == false )
			{
				Debug.Log("Skill is playing<------------------------");
				return false;
			}

			if( UnitIsDead() == true )
			{
				Debug.Log("unit is dead<------------------------");
				return false;
			}

			GetAttributeManager().ClearAllSkillStruckDownCount();
			
			int _type							= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype;
			int _cd								= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			int _cdType							= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
			_cdType								= (_cdType == 6) ? _sid : _cdType;
			string _actionName					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			float _intervalTime					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			List< BattleSkillInfo > _battleSkillInfoVec	= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			float _delayTime					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			float _actionTime_1					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			float _actionTime_2					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			float _actionTime_3					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
			int _sEffectTime					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			string _immuneBufInfo				= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int _immuneBufInfoAction			= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			List< float > _intervalTimeList		= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			int _moveType						= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

			if( GetInitiativenessManager().GetSkillsCDMap().ContainsKey( _cdType ) == true || _cdType == 0 )
			{
				bool _iContain					= GetInitiativenessManager().GetSkillsCDMap().ContainsKey( _cdType );
				CDStruct _cdStruct				= null;
				if( _iContain == true )
				{
					_cdStruct					= GetInitiativenessManager().GetSkillsCDMap()[_cdType];
				}

				if( _cdStruct != null && _cdStruct.curTime <= 0 || _cdType == 0 )
				{
					if( iActionSkilling == true )
					{
						for( int _c = 0; _c < m_skillHiteList.Count; _c++ )
						{
							StopCoroutine( m_skillHiteList[_c] );
						}
					}
					m_skillHiteList.Clear();

					if( _type == (int)SkillsType.Initiative_Addition )
					{
						float _tempAS			= GetAttributeManager().GetActionSpeed();
						_actionTime_1			= _actionTime_1 / GetAttributeManager().GetActionSpeed();
						_actionTime_2			= _actionTime_2 / GetAttributeManager().GetActionSpeed();
						_actionTime_3			= _actionTime_3 / GetAttributeManager().GetActionSpeed();

						_delayTime				= _delayTime / GetAttributeManager().GetActionSpeed();
						_intervalTime			= _intervalTime / GetAttributeManager().GetActionSpeed();
					}

					//释放免死技能
					if( _immuneBufInfo != null && _immuneBufInfo.Equals( "null" ) == false )
					{
						if( _immuneBufInfoAction == 1 || _actionTime_1 <= 0 )
						{
							SetImmuneBuf( _immuneBufInfo, true, _actionTime_2, _sid );
						}
						else
						{
							Coroutine _coroutine	= StartCoroutine( SetImmuneBuf( _immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2 ) );
							m_skillHiteList.Add( _coroutine );
						}
					}
					//释放技能的主流程
					iActionSkilling					= true;
					if( iAction == true )
					{
						GetInitiativenessManager().SetSkillIDCur( _sid );
						if(  _actionName != null && _actionName.Equals( "null" ) == false )
						{
							if( _type == (int)SkillsType.Initiative_Addition )
							{
								_actionTime_1			= (GetInitiativenessManager().GetCommonAtkCD() * 1f) / 1000f;
							}

							GetStatusManager().ChangeAnimation( _actionName, _actionTime_1 );

							if(	 _moveType != (int)MoveType.TowardsTarget && 
								 _moveType != (int)MoveType.HitfixationMove && 
								 _moveType != (int)MoveType.FixationMove )
							{
								if( _type == (int)SkillsType.Initiative || 
									_type == (int)SkillsType.Summon_Skill || 
									_type == (int)SkillsType.forcibly )
								{
									Coroutine _coroutine	= StartCoroutine( UseSkill_Unit_Callback_Action( _actionName, _actionTime_1 + _actionTime_2, _sid ) );
									m_skillHiteList.Add( _coroutine );
								}
							}
						}
						else if( _moveType == 0 && ( _type == (int)SkillsType.Initiative || _type == (int)SkillsType.Summon_Skill || _type == (int)SkillsType.forcibly ) )
						{
							iActionSkilling				= false;
						}
					}
					else
					{
						iActionSkilling				= false;
					}

					Vector3 _targetPosition			= nUnit.transform.position;

					if( _type != (int)SkillsType.Initiative_Addition )
					{
						float _delay				= _battleSkillInfoVec.Count * _intervalTime;
						_skillTime					= (_skillTime <= _delay) ? _delay : _skillTime;

						for( int _i = 0; _i < _battleSkillInfoVec.Count; _i++ )
						{
							BattleSkillInfo _bsInfo		= _battleSkillInfoVec[_i];
							
							if( _intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count )
							{
								Coroutine _coroutine1		= StartCoroutine( UseSkill__Base_IE( _bsInfo, nUnit, _targetPosition, _intervalTimeList[_i] + _delayTime, _i, (_i <= _sEffectTime) ) );
								m_skillHiteList.Add( _coroutine1 );
							}
							else
							{
								Coroutine _coroutine2		= StartCoroutine( UseSkill__Base_IE( _bsInfo, nUnit, _targetPosition, _i * _intervalTime + _delayTime, _i, (_i <= _sEffectTime) ) );
								m_skillHiteList.Add( _coroutine2 );
							}
						}
					}

					//释放技能条件
					Dictionary< int, BattleSequenceSkillInfo > _skillMap = GetInitiativenessManager().GetSkillsMap();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition( _iCommon, ref _skillMap, _sid, ref m_iAttack, ref m_countDowm_Atk, this );
					//技能释放的连携技
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang( _iCommon, ref _skillMap, _sid, this );
					GetInitiativenessManager().Update_Unit_CD_Time_Cur( _sid, 0, 0 );
				}
			}

			return true;
		}

		public override bool SkillEnd_Callback( int skillId )
		{
			return false;
		}
		
		public override bool Atk_Projectile_Callback( int sid, int nSelect, CUnit m_target, Vector3 targetPos )
		{
			return true;
		}

		public override bool Common_Atk_Callback( int id, GameObject target )
		{
			if( UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false )
			{
				GetStatusManager().PlayFightIdle( GetAttributeManager().GetSkip() );
			}

			return true;
		}

		public override bool Update_Unit_Skill_Passiveness_Status( ref PassiveResults results )
		{
			base.Update_Unit_Skill_Passiveness_Status( ref results );
			
			bool _enable						= false;
			switch( (PassiveResultsType)results._prType )
			{
				default:
				{
					_enable						= true;
					break;
				}
			}
			
			results._enable						= _enable;
			
			return _enable;
		}

		public override bool Mark_Unit_Skill_Passiveness_Flag( int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect )
		{
			if( GetPassivenessManager().IsPassivenessFlagExist() == false )
			{
				return false;
			}
			
			Update_Unit_Skill_Passiveness_Status( ref result );

			if( operation == true && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ) == false && result._enable == true )
			{
				GetPassivenessManager().GetpassivenessFlagDic().Add( key, result._rid );
				GetPassivenessManager().UpdateOneSkill_By_Passiveness( key, result, true );
				GetPassivenessManager().SetPassiveness( key, result, true );
				GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag( psid, key, result, true, isShowEffect );
				return true;
			}
			else if( operation == false && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ) == true )
			{
				bool _iRet						= GetPassivenessManager().GetpassivenessFlagDic().Remove( key );
				GetPassivenessManager().UpdateOneSkill_By_Passiveness( key, result, false );
				GetPassivenessManager().SetPassiveness( key, result, false );
				GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag( psid, key, result, false, isShowEffect );
				return _iRet;
			}

			return false;
		}

		public override bool UseSkill_Projectile_Callback( BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex )
		{
			return true;
		}

		public override void PlayHit()
		{
			base.PlayHit();
		}
		
		public override void StopAction( string message, bool isCompel = false )
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			base.StopAction( message, isCompel );
		}

		public override void UnitDead()
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			base.UnitDead();
		}

		public override void UpdateFightInfo()
		{
		}

		public override bool Update_Unit_Skill_Passiveness()
		{
			if( GetPassivenessManager().IsPassivitySkillCountDownExist() == false )
			{
				return false;
			}

			foreach( KeyValuePair< PassiveResultsType, Dictionary< ulong, PassiveResults > > _pair in GetPassivenessManager().GetPassivitySkillCountDownDic() )
			{
				Dictionary< ulong, PassiveResults > _dictionary				= _pair.Value;
				
				foreach( KeyValuePair< ulong, PassiveResults > _pair_2 in _dictionary )
				{
					Update_Unit_Skill_PassivenessDetail( _pair_2.Value );
				}
			}
			
			return true;
		}

		public bool Update_Unit_Skill_PassivenessDetail( PassiveResults info )
		{
			return true;
		}

		public override bool UnitIsDead()
		{
			bool _iDead						= base.UnitIsDead();

			return _iDead;
		}

		public override void CollectRoundAsObject( float radius, ref Dictionary< uint, CUnit > _dictObj )
		{
			m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound( transform.position.x, transform.position.z, radius, ref _dictObj );
		}

		//--------------------------------------------------------IE_S-------------------------------------------------------
		private IEnumerator UseSkill_Unit_Callback_Action( string actionName, float delay, int sid )
		{
			int delayFixedCount             = 0;
			Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
			
			for( int i = 0; i < delayFixedCount; ++i )
			{
				yield return Yielders.FixedUpdate;
			}

			if( UnitIsDead() == false && iActionSkilling == true && m_battleManager.GetBattlefieldLodgic().OverFight == false )
			{
				GetStatusManager().PlayFightIdle( true );
			}

			iActionSkilling 				= false;
		}
		
		private IEnumerator UseSkill__Base_IE( BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect )
		{
			int delayFixedCount             = 0;
			Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
			
			for( int i = 0; i < delayFixedCount; ++i )
			{
				yield return Yielders.FixedUpdate;
			}
			
			string nameStr					= battleSkillInfo._modeName;
			string projectileStr			= battleSkillInfo._projectile;
			STarget _target					= (STarget)battleSkillInfo._sTarget;
			Trajectory _trajectory			= (Trajectory)battleSkillInfo._trajectory;
			float _takeHandTime				= battleSkillInfo._sDelay_takeHand;
			float _hithandTime				= battleSkillInfo._sDelay_hithand;
			ScopeType _scope				= (ScopeType)battleSkillInfo._scope;

			bool iContinue					= true;

			if( _scope == ScopeType.Single || _scope == ScopeType.MultipleSingle )
			{
				if( unit == null )
				{
					iContinue				= false;
				}
			}

			if( UnitIsDead() == true )
			{
				iContinue					= false;
				iActionSkilling 			= false;
				_skillTime 					= 0;
			}

			if( iContinue == true )
			{
				switch( _trajectory )
				{
					//普通子弹 	 	球分散状态   打击位置0.5秒
					case Trajectory.Common:
					{
						StartCoroutine( Logic_IE( unit, targetPositon, false, battleSkillInfo, (_takeHandTime + _hithandTime), nIndex ) );

						yield break;
					}
					//子弹类技能 
					case Trajectory.Bullet:
					{
						
						yield break;
					}
					//链子类子弹
					case Trajectory.Link:
					{
						
						yield break;
					}
					//子分散状态
					case Trajectory.Disperse:
					{
						
						yield break;
					}
				}
			}
		}
		
		private IEnumerator Logic_IE( CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex )
		{
			int delayFixedCount             = 0;
			Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
			
			for( int i = 0; i < delayFixedCount; ++i )
			{
				yield return Yielders.FixedUpdate;
			}
			
			if( unit != null && unit.UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null )
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex );
			}
		}
		//--------------------------------------------------------IE_E-------------------------------------------------------

		//--------------------------------------------------------函数流程_S-------------------------------------------------------
		private int JudgeStructDownFunction( ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType )
		{
			int _psid							= 0;
			
			//是否存在被动技能
			if( GetPassivenessManager().IsPassivityExist() == false )
			{
				return 0;	
			}
			
			foreach( KeyValuePair< int, BattleSequenceSkillInfo_Pas > pair in GetPassivenessManager().GetPassivitySkillTreeDic() )
			{
				BattleSequenceSkillInfo_Pas _BSSInfo		= pair.Value;
				
				if( _BSSInfo._passiveResultsList != null && _BSSInfo._passiveResultsList.Count > 0 )
				{
					for( int j = 0; j < _BSSInfo._passiveResultsList.Count; j++ )
					{
						PassiveResults _PassiveResults			= _BSSInfo._passiveResultsList[j];
						
						if( _PassiveResults._prType == (int)nPassiveResultsType )
						{
							_psid								= _BSSInfo._psid;	
							structDownFunction_rid				= _PassiveResults._rid;
							break;
						}
					}
				}
			}
			
			return _psid;
		}
		//--------------------------------------------------------函数流程_E-------------------------------------------------------

		private void DetectionRoundObject( Camp nCamp, float radius, ref Dictionary< uint, CUnit > nDictObj )
		{
			nDictObj.Clear();
			
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects( transform.position, 0, radius, ref nDictObj, this.gameObject );
		}

		/// <summary>
		/// 在Shake动画播放前一段时间 通知摄像机抖动
		/// </summary>
		/// <param name="nAnimationEvent">N animation event.</param>
		public void OnShakeCallBack( AnimationEvent nAnimationEvent )
		{
			int _skillID					= nAnimationEvent.intParameter;
			if( _skillID <= 0 )
			{
				return;
			}

			string _actionName				= nAnimationEvent.stringParameter;

			bool _iCommon					= false;
			int _shakeID					= _skillID;
			if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _skillID ) == true )
			{
				_iCommon					= true;
			}
			
			//兼容旧版  不同动作同一个技能ID
			int _actionID;
			if( _iCommon == false && int.TryParse( _actionName, out _actionID ) && GetInitiativenessManager().GetSkillsMap().ContainsKey( _actionID ) )
			{
				_iCommon					= true;
				_shakeID					= _actionID;
			}
			
			float _shake					= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey( _shakeID )._shake;
			float _shakeTime				= (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey( _shakeID )._delay_shakeTime;

			if( _shake >= 1 && GetAttributeManager().GetLeader() >= 1 )
			{
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow( _shake, this, _skillID );
			}
		}

		/// <summary>
		/// 显示技能的名称
		/// </summary>
		/// <param name="nAnimationEvent">N animation event.</param>
		public void OnSkillName( AnimationEvent nAnimationEvent )
		{
			int _skillID					= nAnimationEvent.intParameter;
			if( _skillID <= 0 )
			{
				return;
			}

			bool _iCommon					= false;
			if( GetInitiativenessManager().GetSkillsMap().ContainsKey( _skillID ) == true )
			{
				_iCommon					= true;
			}

			string _actionName				= nAnimationEvent.stringParameter;
			float _time						= nAnimationEvent.floatParameter;

			SetSkillName( (_iCommon == false) ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[_skillID], _time );
		}

		private void Attack_IE_Update()
		{
			if( m_hiterList == null || m_hiterList.Count <= 0 || UnitIsDead() == true )
			{
				return;
			}

			for( int _i = 0; _i < m_hiterList.Count; _i++ )
			{
				Hiter _hiterInfo			= m_hiterList[_i];
				
				_hiterInfo._delayTime		-= Time.deltaTime;
				_hiterInfo._delayTime		= (_hiterInfo._delayTime <= 0f) ? 0f : _hiterInfo._delayTime;
			}

			Hiter _hiterInfoSelect			= m_hiterList[0];
			if( _hiterInfoSelect._delayTime <= 0f )
			{
				if( _hiterInfoSelect.iAction == true )
				{
					if( _hiterInfoSelect._iBreakin == false )
					{
						if( _hiterInfoSelect._additionID < 0 )
						{
							m_curHitSkillInfo = _hiterInfoSelect._battleSkillInfo;
							AttackCallBack_IE( ref _hiterInfoSelect._hiter, _hiterInfoSelect._hiter.gameObject.transform.position );
						}
						else
						{
							int _tempSid	= GetInitiativenessManager().GetCommonSkill_Addition()._sid;
							UseSkill_Unit( _tempSid, _hiterInfoSelect._hiter, _hiterInfoSelect._additionID );
						}
					}
					else
					{
						m_iAttack			= false;
						m_countDowm_Atk		= 0f;
					}

					m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref _hiterInfoSelect );
					m_hiterList.Remove( _hiterInfoSelect );
				}
				else
				{
					_hiterInfoSelect.iAction	= true;

					if( _hiterInfoSelect._additionID < 0 && _hiterInfoSelect._iBreakin == false )
					{
						PlayAttackRandom( _hiterInfoSelect._hiter, true, _hiterInfoSelect._additionID, "Attack", "Attack_1" );
					}
				}
			}
			else
			{
				if( _hiterInfoSelect.iAction == false )
				{
					_hiterInfoSelect.iAction	= true;

					if( _hiterInfoSelect._additionID < 0 && _hiterInfoSelect._iBreakin == false )
					{
						PlayAttackRandom( _hiterInfoSelect._hiter, true, _hiterInfoSelect._additionID, "Attack", "Attack_1" );
					}
				}
			}
		}

		public void PlayAttackRandom( CUnit unit, bool iCase, int nSelect, string action_1, string action_2 )
		{
			int _iRandom					= Util.Random( 0, 2 );

			//普工的时候会导致 旅团动作干扰
			if( _iRandom == 0 || GetAttributeManager().GetLeader() == 0 )
			{
				base.PlayAttack( unit, iCase, nSelect, action_1 );	
			}
			else
			{
				base.PlayAttack( unit, iCase, nSelect, action_2 );	
			}
		}

		private BattleSkillInfo m_curHitSkillInfo;

		private void AttackCallBack_IE( ref CUnit nUnit, Vector3 targetPosition )
		{
			if( GetInitiativenessManager().IsInitiativenessExist() == false )
			{
				return;
			}
			
			List< BattleSkillInfo > _listInfo = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
			for( int _i = 0; _i < _listInfo.Count; _i++ )
			{
				if( m_curHitSkillInfo != null && _listInfo[_i] != m_curHitSkillInfo )
				{
					continue;
				}
				if( _listInfo[_i]._scope == (int)ScopeType.Single || _listInfo[_i]._scope == (int)ScopeType.MultipleSingle )
				{
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nUnit, _listInfo[_i], true, targetPosition );
				}
				else		//  ScopeType.Area            ScopeType.Sector  
				{
					_dictObj.Clear();
					_dictTroop.Clear();

					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( nUnit, targetPosition, true, _listInfo[_i], this, ref _dictObj, ref _dictTroop, 0 );
				}
			}
		}

		public void Common_Attack_Callback()
		{
			if( m_iAttack == true )
			{
				m_countDowm_Atk					+= Time.deltaTime;
				int _uAtkCD						= GetInitiativenessManager().GetCommonAtkCD();
				
				if( m_countDowm_Atk * 1000 >= _uAtkCD )
				{
					m_iAttack					= false;
					m_countDowm_Atk				= 0;
					iActionSkilling				= false;
					
					Common_Atk_Callback( GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject );
				}
			}
		}

		public override void BreakInCommonAttack( string message, bool isCompel )
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			if( isCompel == false )
			{
				return;
			}

			if( UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false )
			{
				GetStatusManager().PlayFightIdle( true );
			}

			//普工技能
			if( m_hiterList == null || m_hiterList.Count <= 0 )
			{
				return;
			}
			int _hiterID						= GetInitiativenessManager().GetHiterID();
			for( int _i = 0; _i < m_hiterList.Count; _i++ )
			{
				if( _hiterID == m_hiterList[_i]._hiterID )
				{
					m_hiterList[_i]._iBreakin	= true;
					break;
				}
			}
		}
		
		public override void BreakInSkill( string message, bool isCompel )
		{
			if( GetAttributeManager().GetPause() == true ){ return; }

			if( isCompel == false )
			{
				return;
			}

			//技能打断
			if( m_skillHiteList != null && m_skillHiteList.Count > 0 )
			{
				for( int _i = 0; _i < m_skillHiteList.Count; _i++ )
				{
					Coroutine _coroutine			= m_skillHiteList[_i] as Coroutine;
					StopCoroutine( _coroutine );
				}
				m_skillHiteList.Clear();
			}

			if( UnitIsDead() == false && m_battleManager.GetBattlefieldLodgic().OverFight == false )
			{
				GetStatusManager().PlayFightIdle( true );
			}
			iActionSkilling						= false;
			_skillTime							= 0f;

			GetInitiativenessManager().SetSkillIDCur( 0 );
		}

		private void UpdateSkillCD()
		{
			GetInitiativenessManager().UpdateSkillCD();
		}

		public override void AddChildSummon( CUnit nChild )
		{
			base.AddChildSummon( nChild );

			if( mChildSummonDic == null )
			{
				return;
			}

			if( mChildSummonDic.ContainsKey( nChild.GetAttributeManager().GetUID() ) == true )
			{
				mChildSummonDic[ nChild.GetAttributeManager().GetUID() ]	= nChild;
			}
			else
			{
				mChildSummonDic.Add( nChild.GetAttributeManager().GetUID(), nChild );
			}
		}
		
		public override void GetChildSummonInfo( ref Dictionary< uint, CUnit > dictObj, float radius = 0 )
		{
			if( mChildSummonDic == null )
			{
				return;
			}
			
			dictObj.Clear();
			foreach( KeyValuePair< uint, CUnit > _pair in mChildSummonDic )
			{
				CUnit _tempUnit				= _pair.Value as CUnit;
				if( _tempUnit != null && _tempUnit.UnitIsDead() == false && _tempUnit.GetAttributeManager().GetActivate() == true && radius == 0 )
				{
					dictObj.Add( _pair.Key, _pair.Value );
				}
			}
		}

		private void UpdateChildSummonDic()
		{
			if( mChildSummonDic == null )
			{
				return;
			}

			foreach( KeyValuePair< uint, CUnit > _pair in mChildSummonDic )
			{
				CUnit _tempUnit = _pair.Value as CUnit;
				if( _tempUnit == null || _tempUnit.UnitIsDead() == true )
				{
					mChildSummonDic.Remove( _pair.Key );
					break;
				}
			}
		}
	}
}
