/*
 * Carries a monster group's boss identity, stat multipliers, skill settings and four weapon slots
 * for battle setup. The CopyNpcGroupInfo constructor copies most values from the group. The
 * weapon*InLv and weapon*Star fields, lifeTime, knowledge and intelligence are not copied and stay
 * 0 unless set later. Normalize can then overwrite the multipliers and skill settings with fixed
 * values, and CorpsData reads skillLock and skillLv from here to fill its skill slots.
 */
namespace LuaFramework {
    /// <summary>
    /// 怪物阵型数据
    /// </summary>
    public class BaseMonsterFormationData {
        public int bossTroopid;
        public int bossPos;
        public int bosshp;
        public float atkParam;
        public float defParam;
        public float mdefParam;
        public float hpParam;
        public float bossparam;
        public float atkBossParam;
        public float defBossParam;
        public float mdefBossMdefParam;
        public int skillLock;
        public int skillLv;
        public int skillIntensive;
        public int weapon1;
        public int weapon1Lv;
        public int weapon1InLv;
        public int weapon1Star;
        public int weapon2;
        public int weapon2Lv;
        public int weapon2InLv;
        public int weapon2Star;
        public int weapon3;
        public int weapon3Lv;
        public int weapon3InLv;
        public int weapon3Star;
        public int weapon4;
        public int weapon4Lv;
        public int weapon4InLv;
        public int weapon4Star;
        public int battleLv;
        public int linkSkillLv;
        public float lifeTime;
        public float knowledge;
        public float intelligence;

        public BaseMonsterFormationData() {
        }

        /// <summary>
        /// Every field is read straight from the argument, so a null group throws a
        /// NullReferenceException on the first access.
        /// </summary>
        public BaseMonsterFormationData(CopyNpcGroupInfo nCopyNpcGroupInfo) {
            this.bossPos = nCopyNpcGroupInfo.bossPos;
            // bossTroopid is looked up by position rather than copied. With bossPos 2 and
            // MonsIdDic {2: 5003} it becomes 5003; with bossPos 2 and no key 2 it falls back to 0
            // instead of throwing.
            if (nCopyNpcGroupInfo.MonsIdDic.ContainsKey(nCopyNpcGroupInfo.bossPos))
            {
                this.bossTroopid = nCopyNpcGroupInfo.MonsIdDic[nCopyNpcGroupInfo.bossPos];
            }
            else
            {
                this.bossTroopid = 0;
            }
            this.bosshp = nCopyNpcGroupInfo.bosshp;
            this.atkParam = nCopyNpcGroupInfo.atkParam;
            this.defParam = nCopyNpcGroupInfo.defParam;
            this.mdefParam = nCopyNpcGroupInfo.mdefParam;
            this.hpParam = nCopyNpcGroupInfo.hpParam;
            this.bossparam = nCopyNpcGroupInfo.bossparam;
            this.atkBossParam = nCopyNpcGroupInfo.atkBossParam;
            this.defBossParam = nCopyNpcGroupInfo.defBossParam;
            this.mdefBossMdefParam = nCopyNpcGroupInfo.mdefBossMdefParam;
            this.skillLock = nCopyNpcGroupInfo.skillLock;
            this.skillLv = nCopyNpcGroupInfo.skillLv;
            this.skillIntensive = nCopyNpcGroupInfo.skillIntensive;
            this.weapon1 = nCopyNpcGroupInfo.weapon1;
            this.weapon1Lv = nCopyNpcGroupInfo.weapon1Lv;
            this.weapon2 = nCopyNpcGroupInfo.weapon2;
            this.weapon2Lv = nCopyNpcGroupInfo.weapon2Lv;
            this.weapon3 = nCopyNpcGroupInfo.weapon3;
            this.weapon3Lv = nCopyNpcGroupInfo.weapon3Lv;
            this.weapon4 = nCopyNpcGroupInfo.weapon4;
            this.weapon4Lv = nCopyNpcGroupInfo.weapon4Lv;
            this.battleLv = nCopyNpcGroupInfo.battleLv;
            this.linkSkillLv = nCopyNpcGroupInfo.linkSkillLv;
        }

        /// <summary>
        /// Sets atkParam, defParam, mdefParam, hpParam, skillLock, skillLv and skillIntensive to 1,
        /// and lifeTime to -100. The boss multipliers, bosshp, weapons, battleLv and linkSkillLv
        /// keep their values.
        /// </summary>
        public void Normalize() {
            this.atkParam = 1f;
            this.atkParam = 1f;
            this.defParam = 1f;
            this.defParam = 1f;
            this.mdefParam = 1f;
            this.mdefParam = 1f;
            this.hpParam = 1f;
            this.hpParam = 1f;
            this.skillLock = 1;
            this.skillLv = 1;
            this.skillIntensive = 1;
            this.lifeTime = -100f;
        }
    }
}
