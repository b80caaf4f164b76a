/*
 * Process-wide publish/subscribe hub for battle events, reached through the static Instance.
 * Callbacks sit in four dictionaries keyed by BattleEventsEnum, one for each callback signature:
 * no argument, float, CUnit, and CUnit plus int. The overload the compiler picks from the delegate
 * type decides which dictionary a Register, UnRegister or Notify call touches. A callback
 * therefore fires only through the Notify overload with its own signature. Each dictionary is
 * created on its first registration, so a Notify or UnRegister before that simply returns.
 */
namespace LuaFramework
{
    using System;
    using System.Collections.Generic;

    public partial class BattleEventsLister
    {
        /// <summary>
        /// Parameterless callbacks per event; each list keeps registration order, which is also the
        /// order they are called in.
        /// </summary>
        private Dictionary<BattleEventsEnum, List<Action>> mEventsCallbackDic;
        /// <summary>
        /// Float callbacks per event, kept apart from the parameterless ones, so one event key can
        /// have an independent list in each dictionary.
        /// </summary>
        private Dictionary<BattleEventsEnum, List<Action<float>>> mFeventsCallbackDic;
        /// <summary>
        /// Created by the static initializer, so Instance is never null and every caller shares one
        /// set of dictionaries.
        /// </summary>
        private static readonly BattleEventsLister _instance = new BattleEventsLister();

        public static BattleEventsLister Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Drops every registration of all four signatures at once; dictionaries that were never
        /// created stay null, and the emptied ones are reused by later registrations.
        /// </summary>
        public void ClearAllCallback()
        {
            if (this.mEventsCallbackDic != null)
            {
                this.mEventsCallbackDic.Clear();
            }
            if (this.mFeventsCallbackDic != null)
            {
                this.mFeventsCallbackDic.Clear();
            }
            if (this.mUnitEventsCallbackDic != null)
            {
                this.mUnitEventsCallbackDic.Clear();
            }
            if (this.mUnitUseSkillCallbackDic != null)
            {
                this.mUnitUseSkillCallbackDic.Clear();
            }
        }

        /// <summary>
        /// Appends without a duplicate check, so registering the same delegate twice makes it run
        /// twice per notify. The first registration for an event creates its list, so a key present
        /// in the dictionary always maps to a list.
        /// </summary>
        public void RegisterEventsCallback(BattleEventsEnum nEenent, Action nAction)
        {
            if (this.mEventsCallbackDic == null)
            {
                this.mEventsCallbackDic = new Dictionary<BattleEventsEnum, List<Action>>();
            }
            if (this.mEventsCallbackDic.ContainsKey(nEenent))
            {
                this.mEventsCallbackDic[nEenent].Add(nAction);
            }
            else
            {
                List<Action> list = new List<Action>();
                list.Add(nAction);
                this.mEventsCallbackDic.Add(nEenent, list);
            }
        }

        public void RegisterEventsCallback(BattleEventsEnum nEenent, Action<float> nAction)
        {
            if (this.mFeventsCallbackDic == null)
            {
                this.mFeventsCallbackDic = new Dictionary<BattleEventsEnum, List<Action<float>>>();
            }
            if (this.mFeventsCallbackDic.ContainsKey(nEenent))
            {
                this.mFeventsCallbackDic[nEenent].Add(nAction);
            }
            else
            {
                List<Action<float>> list = new List<Action<float>>();
                list.Add(nAction);
                this.mFeventsCallbackDic.Add(nEenent, list);
            }
        }

        public void RegisterEventsCallback(BattleEventsEnum nEenent, Action<CUnit> nAction)
        {
            if (this.mUnitEventsCallbackDic == null)
            {
                this.mUnitEventsCallbackDic = new Dictionary<BattleEventsEnum, List<Action<CUnit>>>();
            }
            if (this.mUnitEventsCallbackDic.ContainsKey(nEenent))
            {
                this.mUnitEventsCallbackDic[nEenent].Add(nAction);
            }
            else
            {
                List<Action<CUnit>> list = new List<Action<CUnit>>();
                list.Add(nAction);
                this.mUnitEventsCallbackDic.Add(nEenent, list);
            }
        }

        public void RegisterEventsCallback(BattleEventsEnum nEenent, Action<CUnit, int> nAction)
        {
            if (this.mUnitUseSkillCallbackDic == null)
            {
                this.mUnitUseSkillCallbackDic = new Dictionary<BattleEventsEnum, List<Action<CUnit, int>>>();
            }
            if (this.mUnitUseSkillCallbackDic.ContainsKey(nEenent))
            {
                this.mUnitUseSkillCallbackDic[nEenent].Add(nAction);
            }
            else
            {
                List<Action<CUnit, int>> list = new List<Action<CUnit, int>>();
                list.Add(nAction);
                this.mUnitUseSkillCallbackDic.Add(nEenent, list);
            }
        }

        /// <summary>
        /// Removes only the first equal entry, so a delegate registered twice needs two calls.
        /// Equality means same method and same target, so a separately written lambda never matches
        /// a stored one. Unknown events and delegates that are not registered are ignored, and an
        /// emptied list stays in the dictionary.
        /// </summary>
        public void UnRegisterEventsCallback(BattleEventsEnum nEenent, Action<float> nAction)
        {
            if (this.mFeventsCallbackDic == null)
            {
                return;
            }
            if (this.mFeventsCallbackDic.ContainsKey(nEenent) && this.mFeventsCallbackDic[nEenent].Contains(nAction))
            {
                this.mFeventsCallbackDic[nEenent].Remove(nAction);
            }
        }

        public void UnRegisterEventsCallback(BattleEventsEnum nEenent, Action<CUnit> nAction)
        {
            if (this.mUnitEventsCallbackDic == null)
            {
                return;
            }
            if (this.mUnitEventsCallbackDic.ContainsKey(nEenent) && this.mUnitEventsCallbackDic[nEenent].Contains(nAction))
            {
                this.mUnitEventsCallbackDic[nEenent].Remove(nAction);
            }
        }

        public void UnRegisterEventsCallback(BattleEventsEnum nEenent, Action<CUnit, int> nAction)
        {
            if (this.mUnitUseSkillCallbackDic == null)
            {
                return;
            }
            if (this.mUnitUseSkillCallbackDic.ContainsKey(nEenent) && this.mUnitUseSkillCallbackDic[nEenent].Contains(nAction))
            {
                this.mUnitUseSkillCallbackDic[nEenent].Remove(nAction);
            }
        }

        /// <summary>
        /// Walks the list by index and rereads Count on each pass. A callback registered for this
        /// event during the walk is called in the same pass, while removing an earlier entry shifts
        /// the rest down and skips one. Null entries are skipped, and an exception from a callback
        /// stops the ones after it.
        /// </summary>
        public void NotifyEventsCallback(BattleEventsEnum nEenent)
        {
            if (this.mEventsCallbackDic == null)
            {
                return;
            }
            if (this.mEventsCallbackDic.ContainsKey(nEenent))
            {
                for (int i = 0; i < this.mEventsCallbackDic[nEenent].Count; i++)
                {
                    if (this.mEventsCallbackDic[nEenent][i] != null)
                    {
                        this.mEventsCallbackDic[nEenent][i]();
                    }
                }
            }
        }

        /// <summary>
        /// Passes fparam unchanged to each float callback for the event, with the same index walk
        /// as the parameterless notify.
        /// </summary>
        public void NotifyEventsCallback(BattleEventsEnum nEenent, float fparam)
        {
            if (this.mFeventsCallbackDic == null)
            {
                return;
            }
            if (this.mFeventsCallbackDic.ContainsKey(nEenent))
            {
                for (int i = 0; i < this.mFeventsCallbackDic[nEenent].Count; i++)
                {
                    if (this.mFeventsCallbackDic[nEenent][i] != null)
                    {
                        this.mFeventsCallbackDic[nEenent][i](fparam);
                    }
                }
            }
        }

        /// <summary>
        /// Passes nParam to each CUnit callback in registration order without checking it for null.
        /// </summary>
        public void NotifyEventsCallback(BattleEventsEnum nEenent, CUnit nParam)
        {
            if (this.mUnitEventsCallbackDic == null)
            {
                return;
            }
            if (this.mUnitEventsCallbackDic.ContainsKey(nEenent))
            {
                for (int i = 0; i < this.mUnitEventsCallbackDic[nEenent].Count; i++)
                {
                    if (this.mUnitEventsCallbackDic[nEenent][i] != null)
                    {
                        this.mUnitEventsCallbackDic[nEenent][i](nParam);
                    }
                }
            }
        }

        /// <summary>
        /// Calls each two-argument callback with both values, in registration order.
        /// </summary>
        public void NotifyEventsCallback(BattleEventsEnum nEenent, CUnit nParam, int nIParam)
        {
            if (this.mUnitUseSkillCallbackDic == null)
            {
                return;
            }
            if (this.mUnitUseSkillCallbackDic.ContainsKey(nEenent))
            {
                for (int i = 0; i < this.mUnitUseSkillCallbackDic[nEenent].Count; i++)
                {
                    if (this.mUnitUseSkillCallbackDic[nEenent][i] != null)
                    {
                        this.mUnitUseSkillCallbackDic[nEenent][i](nParam, nIParam);
                    }
                }
            }
        }
    }
}
