/*
 * Loads the hero behavior tree assets and attaches them to units on request. Init loads each asset
 * by resource path, tags it with a slot index from 0 to 9 and a name, and registers it in a
 * dictionary keyed by path. AddBehaviorTree looks up each path a unit lists and places a new
 * BehaviorTree component in that slot of the unit's ArrayBehaviorTree, and RemoveBehaviorTree
 * tears those slots down again. Tick and SetUpdateManual drive the shared BehaviorManager by hand,
 * and UnInit unloads the assets.
 */
using ResManager;
using BehaviorDesigner.Runtime;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
	public partial class HeroBehaviorManager
	{
		/// <summary>
		/// Set to true by each Tick and back to false by Init.
		/// </summary>
		private bool m_preIsTick;

		private ExternalBehaviorTree extBehaviorTree;

		private ExternalBehaviorTree extBTAttack;

		private ExternalBehaviorTree extBTSkill;

		private ExternalBehaviorTree extBTSkillSword;

		private ExternalBehaviorTree extBTDragonKnight;

		private ExternalBehaviorTree extBTSkillJump;

		private ExternalBehaviorTree extBTSuddenStrike;

		private ExternalBehaviorTree extBTCharm;

		private ExternalBehaviorTree extBTTDMode;

		private ExternalBehaviorTree extChannelSkill;

		private ExternalBehaviorTree extBTSkillRaid;

		/// <summary>
		/// Maps resource path to loaded asset; the keys must match the strings in a unit's
		/// BehaviorTreeStrList for AddBehaviorTree to find them.
		/// </summary>
		private Dictionary<string, ExternalBehaviorTree> mExtBehaviorTreeDic;

		/// <summary>
		/// Loading happens in the constructor, so a new manager is ready for AddBehaviorTree at
		/// once.
		/// </summary>
		public HeroBehaviorManager()
		{
			this.Init();
		}

		/// <summary>
		/// Unloads each loaded tree and nulls its field, so a later Init loads it again. The path
		/// dictionary keeps its entries until Init replaces it.
		/// </summary>
		public void UnInit()
		{
			if (this.extBTAttack != null)
			{
				ResourceLoad.UnloadResource(this.extBTAttack);
				this.extBTAttack = null;
			}
			if (this.extBTSkill != null)
			{
				ResourceLoad.UnloadResource(this.extBTSkill);
				this.extBTSkill = null;
			}
			if (this.extBTSkillSword != null)
			{
				ResourceLoad.UnloadResource(this.extBTSkillSword);
				this.extBTSkillSword = null;
			}
			if (this.extBTDragonKnight != null)
			{
				ResourceLoad.UnloadResource(this.extBTDragonKnight);
				this.extBTDragonKnight = null;
			}
			if (this.extBTSkillJump != null)
			{
				ResourceLoad.UnloadResource(this.extBTSkillJump);
				this.extBTSkillJump = null;
			}
			if (this.extBTSuddenStrike != null)
			{
				ResourceLoad.UnloadResource(this.extBTSuddenStrike);
				this.extBTSuddenStrike = null;
			}
			if (this.extBTCharm != null)
			{
				ResourceLoad.UnloadResource(this.extBTCharm);
				this.extBTCharm = null;
			}
			if (this.extBTTDMode != null)
			{
				ResourceLoad.UnloadResource(this.extBTTDMode);
				this.extBTTDMode = null;
			}
			if (this.extChannelSkill != null)
			{
				ResourceLoad.UnloadResource(this.extChannelSkill);
				this.extChannelSkill = null;
			}
			if (this.extBTSkillRaid != null)
			{
				ResourceLoad.UnloadResource(this.extBTSkillRaid);
				this.extBTSkillRaid = null;
			}
		}

		/// <summary>
		/// The dictionary is replaced on every call, while each asset is loaded and registered only
		/// if its field is null. BehaviorTreeType is the slot index AddBehaviorTree writes to, so
		/// the ten values 0 to 9 must stay distinct and below the length of a unit's
		/// ArrayBehaviorTree.
		/// </summary>
		public void Init()
		{
			this.mExtBehaviorTreeDic = new Dictionary<string, ExternalBehaviorTree>();
			if (this.extBTAttack == null)
			{
				this.extBTAttack = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAIAttack");
				this.extBTAttack.BehaviorTreeType = 0;
				this.extBTAttack.BehaviorTreeName = "HeroAIAttack";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAIAttack", this.extBTAttack);
			}
			if (this.extBTSkill == null)
			{
				this.extBTSkill = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAISkill");
				this.extBTSkill.BehaviorTreeType = 1;
				this.extBTSkill.BehaviorTreeName = "HeroAISkill";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAISkill", this.extBTSkill);
			}
			if (this.extBTSkillSword == null)
			{
				this.extBTSkillSword = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroSwordman");
				this.extBTSkillSword.BehaviorTreeType = 2;
				this.extBTSkillSword.BehaviorTreeName = "HeroSwordman";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroSwordman", this.extBTSkillSword);
			}
			if (this.extBTDragonKnight == null)
			{
				this.extBTDragonKnight = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroDragonKnight");
				this.extBTDragonKnight.BehaviorTreeType = 3;
				this.extBTDragonKnight.BehaviorTreeName = "HeroDragonKnight";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroDragonKnight", this.extBTDragonKnight);
			}
			if (this.extBTSkillJump == null)
			{
				this.extBTSkillJump = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAIJumpSkill");
				this.extBTSkillJump.BehaviorTreeType = 4;
				this.extBTSkillJump.BehaviorTreeName = "HeroAIJumpSkill";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAIJumpSkill", this.extBTSkillJump);
			}
			if (this.extBTSuddenStrike == null)
			{
				this.extBTSuddenStrike = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAISuddenStrike");
				this.extBTSuddenStrike.BehaviorTreeType = 5;
				this.extBTSuddenStrike.BehaviorTreeName = "HeroAISuddenStrike";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAISuddenStrike", this.extBTSuddenStrike);
			}
			if (this.extBTCharm == null)
			{
				this.extBTCharm = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAICharm");
				this.extBTCharm.BehaviorTreeType = 6;
				this.extBTCharm.BehaviorTreeName = "HeroAICharm";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAICharm", this.extBTCharm);
			}
			if (this.extBTTDMode == null)
			{
				this.extBTTDMode = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAITDMode");
				this.extBTTDMode.BehaviorTreeType = 7;
				this.extBTTDMode.BehaviorTreeName = "HeroAITDMode";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAITDMode", this.extBTTDMode);
			}
			if (this.extChannelSkill == null)
			{
				this.extChannelSkill = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAIChannelSkill");
				this.extChannelSkill.BehaviorTreeType = 8;
				this.extChannelSkill.BehaviorTreeName = "HeroAIChannelSkill";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAIChannelSkill", this.extChannelSkill);
			}
			if (this.extBTSkillRaid == null)
			{
				this.extBTSkillRaid = ResourceLoad.LoadResource<ExternalBehaviorTree>("BehaviorTreeAssets/HeroAIRaidSkill");
				this.extBTSkillRaid.BehaviorTreeType = 9;
				this.extBTSkillRaid.BehaviorTreeName = "HeroAIRaidSkill";
				this.mExtBehaviorTreeDic.Add("BehaviorTreeAssets/HeroAIRaidSkill", this.extBTSkillRaid);
			}
			this.m_preIsTick = false;
		}

		/// <summary>
		/// Returns false only for a null unit. Unknown paths, a null list and a failed component
		/// add are skipped, and the method still returns true.
		/// </summary>
		public bool AddBehaviorTree(CUnit unit)
		{
			if (null == unit)
			{
				return false;
			}
			List<string> behaviorTreeStrList = unit.BehaviorTreeStrList;
			if (behaviorTreeStrList != null)
			{
				for (int i = 0; i < behaviorTreeStrList.Count; i++)
				{
					if (this.mExtBehaviorTreeDic.ContainsKey(behaviorTreeStrList[i]))
					{
						ExternalBehaviorTree externalBehaviorTree = this.mExtBehaviorTreeDic[behaviorTreeStrList[i]];
						// The asset is tested for truth before use, and the new component is
						// tested the same way before it is configured.
						if (externalBehaviorTree)
						{
							BehaviorTree behaviorTree = unit.gameObject.AddComponent<BehaviorTree>();
							if (behaviorTree)
							{
								// A second listed path with the same type writes over this slot.
								unit.ArrayBehaviorTree[externalBehaviorTree.BehaviorTreeType] = behaviorTree;
								behaviorTree.BehaviorName = externalBehaviorTree.BehaviorTreeName;
								// With StartWhenEnabled false, enabling the component does not
								// start the tree; RestartWhenComplete makes the tree run again
								// after it finishes.
								behaviorTree.RestartWhenComplete = true;
								behaviorTree.StartWhenEnabled = false;
								behaviorTree.ExternalBehavior = externalBehaviorTree;
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false for a null unit and true otherwise, including when ArrayBehaviorTree is
		/// null.
		/// </summary>
		public bool RemoveBehaviorTree(CUnit unit)
		{
			if (null == unit)
			{
				return false;
			}
			if (unit.ArrayBehaviorTree == null)
			{
				return true;
			}
			// Walks the slots from last to first. Each non-null tree is disabled through the
			// manager when one exists and is then destroyed. Every slot is set to null so that
			// AddBehaviorTree can refill it.
			for (int i = unit.ArrayBehaviorTree.Length - 1; i >= 0; i--)
			{
				if (BehaviorManager.instance && unit.ArrayBehaviorTree[i] != null)
				{
					BehaviorManager.instance.DisableBehavior(unit.ArrayBehaviorTree[i]);
				}
				UnityEngine.Object.Destroy(unit.ArrayBehaviorTree[i]);
				unit.ArrayBehaviorTree[i] = null;
			}
			return true;
		}

		/// <summary>
		/// Disables every tree the shared manager tracks, not only the ones this class attached.
		/// Unlike Tick and SetUpdateManual, it does not check that BehaviorManager.instance exists.
		/// </summary>
		public void DisableAllBehaviorTree()
		{
			List<BehaviorManager.BehaviorTree> behaviorTrees = BehaviorManager.instance.BehaviorTrees;
			using (List<BehaviorManager.BehaviorTree>.Enumerator enumerator = behaviorTrees.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BehaviorManager.BehaviorTree current = enumerator.Current;
					BehaviorManager.instance.DisableBehavior(current.behavior);
				}
			}
		}

		/// <summary>
		/// Advances all trees one step; without a manager instance it does nothing and leaves
		/// m_preIsTick unchanged.
		/// </summary>
		public void Tick()
		{
			if (BehaviorManager.instance)
			{
				this.m_preIsTick = true;
				BehaviorManager.instance.Tick();
			}
		}

		/// <summary>
		/// Switches the shared manager to manual updates, after which trees advance only through
		/// Tick.
		/// </summary>
		public void SetUpdateManual()
		{
			if (BehaviorManager.instance)
			{
				BehaviorManager.instance.UpdateInterval = UpdateIntervalType.Manual;
			}
		}
	}
}
