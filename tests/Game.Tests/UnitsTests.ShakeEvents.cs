using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The screen-shake animation event (OnShakeCallBack) of the unit kinds.
    public partial class UnitsTests
    {
        // A shake event whose int is no skill of the unit falls back to its string: an action name ("Attack") is no
        // skill either and gives the common addition's values; a skill id of the unit (here 1013) gives that skill's. (The
        // duel rows' common skill lists no additions, so the empty addition a listing gives is set by hand.)
        [Fact]
        public void AShakeEventWithAnActionNameOrAStringSkillIdIsHandled()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            string[] kinds = { "CSoulKing", "CSpirit", "CSuccubus", "CThreeEyeDemon", "CTiger", "CTroll", "CUnicorn", "CWerewolf", "CWolfKing" };
            for (int i = 0; i < kinds.Length; i++)
            {
                CUnit unit = Deploy(bm, 100000 + (uint)i * 100, 1, 305, kinds[i], 1, i + 1).UnitsMap.Values.First();
                unit.GetInitiativenessManager().GetSkillsMap()[1013] = new BattleSequenceSkillInfo();
                unit.GetInitiativenessManager().m_commonSkill_addition = new BattleSequenceSkillInfo();
                System.Reflection.MethodInfo shake = unit.GetType().GetMethod("OnShakeCallBack");
                foreach (string s in new[] { "Attack", "1013" })
                    shake.Invoke(unit, new object[] { new AnimationEvent { functionName = "OnShakeCallBack", intParameter = 7, stringParameter = s } });
            }
            lm.Close();
            Player.Reset();
        }
    }
}
