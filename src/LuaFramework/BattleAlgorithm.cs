/*
 * Supplies static battle formulas that keep no state: skill and break-level coefficients,
 * physical, critical and magic damage, attack frequency, crit and dodge chances, healing and
 * cooldown times. Each call turns its arguments into one number, so calls can come in any order.
 * Several use k*x/(1+k*x), which rises toward 1 as x grows and is then scaled to cap the effect.
 */
using UnityEngine;

namespace LuaFramework
{
    public class BattleAlgorithm
    {
        public BattleAlgorithm() { }
        //检测技能等级方法函数
        public static float GetSkillLvCoefficient(int nLv)
        {
            float nResult = 0.0f;
            // The arithmetic is all integer and is converted to float only at the end. For nLv 25:
            // 2*3/2*10 gives 30, 5*(1+2) gives 15, and 30+15-1 gives 44. nLv 0 gives -1.
            nResult = (nLv / 10) * ((nLv / 10) + 1) / 2 * 10 + (nLv % 10) * (1 + nLv / 10) - 1;
            return nResult;
        }

        //检测技能等级方法函数
        public static float GetSkillLvCoefficientExt(int nLv)
        {
            float nResult = 0.0f;
            // nLv*(nLv+1)/4 is integer division done before the double terms are added: nLv 5
            // gives 30/4 = 7, plus 2.5, minus 1, which is 8.5.
            nResult = ((float)(nLv * (nLv + 1) / 4 + 0.5 * nLv - 1));
            return nResult;
        }

        //技能突破检测方法函数
        public static double GetSkillBreakLvCoefficient(int nBreakLv)
        {
            double nResult = 0.0;
            // The 8.0f divisor keeps this division from truncating: nBreakLv 3 gives 12/8 = 1.5,
            // plus 2.25, which is 3.75.
            nResult = nBreakLv * (nBreakLv + 1) / 8.0f + 0.75f * nBreakLv;
            return nResult;
        }

        //物理伤害计算函数
        public static double GetPhysicalDamage(
            double phyDamageValue,  //参数1:物理攻击值
            double selfPower,  //参数2:攻击方战力
            double enemyCommand,  //参数3:被攻击方统率
            double phyDamageCorrectATK,  //参数4:物理伤害修正系数(攻击发起方)
            double phyDamageCorrectTGA,  //参数5:物理伤害修正系数(被攻击方)
            double defense,  //参数6:防御
            double enPhyPenetrat   //参数7:被攻击方物理穿透 - 破甲最大到-180
        )
        {
            //物理伤害值=（攻击方攻击值*（1-物理减免率）*（1+物理伤害修正系数ATK+物理伤害修正系数TGA）
            //物理减免率=（防御-对方物理穿透）*0.002/（1 ＋ 0.002*（防御-对方物理穿透））*0.6
            //防御最多被破甲-180
            double dfensenEx = defense - enPhyPenetrat;
            // The floor keeps the denominator 1+0.002x at 0.64 or more. The reduction then bottoms
            // out at -0.3375, which means at most 33.75% extra damage.
            if (dfensenEx < -180)
                dfensenEx = -180;
            double nPhyResReduce = dfensenEx * 0.002 / (1f + 0.002 * dfensenEx) * 0.6;
            // The two corrections are added, not multiplied: attack 1000, reduction 0.3 and
            // corrections 0.1 and -0.05 give 1000*0.7*1.05 = 735.
            double nResult = phyDamageValue * (1 - nPhyResReduce) * (1 + phyDamageCorrectATK + phyDamageCorrectTGA);
            return nResult;
        }
        //暴击伤害计算函数
        public static double GetCritDamage(
            double phyDamage,  //参数1:物理伤害
            double critOverride,  //参数2:暴击倍数
            double toughPenetrat, //AF3:抗暴穿透
            double tough,        //AF3:抗暴率
            double critCorrect,  //参数4:暴击修正系数(攻击发起方)
            double critHarmExt   //额外伤害  
        )
        {
            double toughEx = toughPenetrat - tough;
            if (toughEx < -500)
                toughEx = -500;
            // Example with phyDamage 100, critOverride 1.5, toughEx -200 and no correction:
            // -0.2/0.8*0.5 = -0.125, so 100*1.375 = 137.5. critHarmExt is added after the
            // multiply.
            double nResult = phyDamage * (critOverride + toughEx * 0.001 / (1f + 0.001 * toughEx) * 0.5 + critCorrect) + critHarmExt;
            return nResult;
        }


        //魔法伤害计算函数
        public static double GetMagicDamage(
            double magDamageValue,  //参数1:魔法攻击值
            double ATKIntelligence,  //参数2:攻击方智力
            double TGAKnowledge,  //参数3:被攻击方知识
            double magDamageCorrectATK,  //参数4:魔法伤害修正系数(攻击发起方)
            double magDamageCorrectTGA  //参数5:魔法伤害修正系数(被攻击方)
        )
        {
            //magDamageValue.......加成后的魔法伤害值
            //rate.................智力小于知识，有惩罚
            //result...............最终值=加成后的魔法伤害值*（1+智力-知识修正）
            double rate = ATKIntelligence * 0.002 - TGAKnowledge * 0.0018;
            // Clamps the rate to the range -0.8 to 10; intelligence 500 against knowledge 600
            // gives 1.0-1.08 = -0.08.
            if (rate > 10)
                rate = 10;
            else if (rate < -0.8)
                rate = -0.8;
            double _tempVaule = 1 + rate + magDamageCorrectATK + magDamageCorrectTGA;
            if (_tempVaule < 0)
                _tempVaule = 0;
            double nResult = magDamageValue * _tempVaule;
            return nResult;
        }

        //攻击频率计算函数
        public static double GetAttactFrequency(
            double attackSpeed,   //参数1:攻击方攻击速度
            double atkSpdCorrect   //参数2:攻击方额外修正参数
        )
        {
            //攻击速度转换成次数
            //攻击次数 = 150 / (100 + spd * 200 + atkSpdCorrect)
            double nASpeed = !(attackSpeed < 0) ? (150 / (100 + (1 - Mathf.Pow(0.997f, (float)(attackSpeed / 10))) * 200 + atkSpdCorrect)) :
                (150 / (100 - (1 - Mathf.Pow(0.997f, Mathf.Abs((float)(attackSpeed / 10)))) * 50 + atkSpdCorrect));

            // With no correction, speed 0 gives 150/100 = 1.5 and speed 100 gives about 150/105.92
            // ≈ 1.416. The value falls toward 150/300 = 0.5 as speed grows. Negative speeds use
            // the *50 branch and rise toward 150/50 = 3.
            return nASpeed;
        }

        //暴击概率计算函数
        public static double GetCritProbability(
            double critProValue,   //参数1:暴击值
            double defCritValue,   //参数2:抗暴值
            double critCorrect,    //参数3:暴击修正参数(攻击发起方)
            double defCritCorrect  //参数4:抗暴修正参数(被攻击方)
        )
        {
            double nSubtract = critProValue - defCritValue;
            if (nSubtract < 0)
                nSubtract = 0;
            // The stat gap alone saturates at 0.5; a gap of 200 gives 1/2*0.5 = 0.25. The
            // corrections are then added with no 0..1 clamp.
            double nCritPro = nSubtract * 0.005 / (1f + 0.005 * nSubtract) * 0.5 + critCorrect + defCritCorrect;

            return nCritPro;
        }

        //闪避概率计算函数
        public static double GetMissProbability(
            double missProValue,  //参数1:闪避值
            double hitProValue,   //参数2:命中值
            double missCorrect,   //参数3:闪避修正参数(防御方)
            double hitProCorrect  //参数4:命中修正参数(进攻方)
        )
        {
            double nSubtract = missProValue - hitProValue;
            if (nSubtract < 0)
                nSubtract = 0;
            // Same shape as the crit chance, but the attacker's hit correction is subtracted; a
            // gap of 100 gives 0.5/1.5*0.5 ≈ 0.167.
            double nMissPro = nSubtract * 0.005 / (1f + 0.005 * nSubtract) * 0.5 + missCorrect - hitProCorrect;
            return nMissPro;
        }

        //治疗量计算函数
        public static double GetCureHp(
            double cureHpValue,      //参数1:治疗值
            double cureProCorrect,   //参数2:治疗加成比率
            double cureValueCorrect  //参数3:对于治疗修正系数,1+等级系数
        )
        {
            //治疗值=基本治疗值*（1+某修正）+某修正
            double nCure = cureHpValue * (1 + cureProCorrect) + cureValueCorrect;
            return nCure;
        }

        //CD时间计算函数 攻击CD
        public static double GetCDTimeOffset(
            double nMaxCDTime,      //参数1:最大CD值
            double CDProCorrect,    //参数2:CD修正系数
            double CDValueCorrect   //参数3:CD修正值
        )
        {
            //CD值=最大CD值*(CD修正系数) + CD修正值
            double nCD = nMaxCDTime * CDProCorrect + CDValueCorrect;

            // CDProCorrect multiplies directly, without the 1+ used below, so a value of 0 leaves
            // only CDValueCorrect; 10*0.5+1 = 6.
            return nCD;
        }

        //计算最大技能cd时间,策划文档中的CD时间
        public static double GetMaxCDTime(
            double cdTime,       //参数1:技能基础CD时间         
            double maxCDProCorrect,    //参数2:最大CD比率修正
            double maxCDValCorrect     //参数3:最大CD值修正
        )
        {
            //技能最大CD时间=CD时间*（1+最大CD比率修正系数）+最大CD值修正
            double maxCDTime = cdTime * (1 + maxCDProCorrect) + maxCDValCorrect;
            return maxCDTime;
        }
        //计算技能当前cd时间,game中进度条代表的时间
        public static double GetNowCDTime(
            double nMaxCDTime,      //参数1:技能最大CD时间
            double nowCDProCorrect,    //参数2:当前CD比率修正
            double nowCDValCorrect   //参数3:当前CD值修正
        )
        {
            //技能当前CD时间=技能最大CD时间*（1+当前CD比例时间）+当前CD值修正
            double nowCDTime = nMaxCDTime * (1 + nowCDProCorrect) + nowCDValCorrect;
            // Takes a maximum of the kind GetMaxCDTime returns. There, 10*(1-0.2)+0.5 = 8.5; here,
            // 8.5*(1+0.1)-1 = 8.35.
            return nowCDTime;
        }
    }
}
