/*
 * Collects resource paths and names for model materials, other models, the HP slider prefab, the
 * summon model and the morale-change UI effects. Its Bip value ends with a slash, unlike
 * EffectName.Bip, so appending a child name to it gives a path directly.
 */
using UnityEngine;

namespace LuaFramework
{
    //SkillConfig 部分英雄还没有绑定blood血条,模型故未重点编辑,如果整个项目设计修改,故不在这里写具体路径常量Appearance.asset
    //主要一些 模型 脚本 动作 的 名

    //模型资源常量
    public class ModesName
    {
        //战斗预设物件根节点
        public const string Bip = "Bip/";
        //材质外观路径
        public const string AppearancePath = "Model/Monster/Materials/";
        //创建模型路径
        public const string Model_Other_Path = "Model/Other/";
        //血条预设路径
        public const string HpSlider_Path = "Model/Other/HpSlider";
        //血条预设名
        public const string HpSlider_Name = "HpSlider";
        //C召唤师名字
        public const string Summon_Name = "summon";

        /// <summary>
        /// This is Model/Monster/ plus Summon_Name, while the HP slider lives under Model/Other/.
        /// </summary>
        public const string Summon_Path = "Model/Monster/summon";

        //士气变化UP
        public const string FX_UI_MoraleDOWN_03_Name = "FX_UI_MoraleDOWN_03";
        /// <summary>
        /// Each morale effect pairs a _Name with a _Path made of Animation/effect/ plus that same
        /// name, so a rename has to change both strings.
        /// </summary>
        public const string FX_UI_MoraleDOWN_03_Path = "Animation/effect/FX_UI_MoraleDOWN_03";

        //士气变化Normal
        public const string FX_UI_MoraleDOWN_02_Name = "FX_UI_MoraleDOWN_02";
        public const string FX_UI_MoraleDOWN_02_Path = "Animation/effect/FX_UI_MoraleDOWN_02";

        //士气变化Down
        public const string FX_UI_MoraleDOWN_01_Name = "FX_UI_MoraleDOWN_01";
        public const string FX_UI_MoraleDOWN_01_Path = "Animation/effect/FX_UI_MoraleDOWN_01";

        /// <summary>
        /// The three UP effects follow the same name-and-path pattern as the DOWN ones.
        /// </summary>
        public const string FX_UI_MoraleUP_01_Name = "FX_UI_MoraleUP_01";
        public const string FX_UI_MoraleUP_01_Path = "Animation/effect/FX_UI_MoraleUP_01";

        public const string FX_UI_MoraleUP_02_Name = "FX_UI_MoraleUP_02";
        public const string FX_UI_MoraleUP_02_Path = "Animation/effect/FX_UI_MoraleUP_02";

        public const string FX_UI_MoraleUP_03_Name = "FX_UI_MoraleUP_03";
        public const string FX_UI_MoraleUP_03_Path = "Animation/effect/FX_UI_MoraleUP_03";

        public const string YinYing = "yinying";
    }
}
