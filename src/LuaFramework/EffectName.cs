/*
 * Gives slash-separated hierarchy paths to the nodes of a battle prefab where particle and buff
 * effects attach. All of them start at the Bip node, whose value has no trailing slash.
 */
using UnityEngine;

namespace LuaFramework
{
    //外观配置常量
    public class EffectName
    {
        //战斗预设物件根节点
        public const string Bip = "Bip";

        //特效父节点
        public const string Particle_View = "Bip/Particle_View";
        //BUFF父节点
        public const string Particle_View_Buff = "Bip/Particle_View_Buff";

        /// <summary>
        /// Each bind point below sits under Bip/Particle_View. The three weapon entries end at a
        /// child called Weapon_Bind, so that final name recurs under three different parents.
        /// </summary>
        public const string Particle_View_Foot = "Bip/Particle_View/Foot_Bind";
        public const string Particle_View_Body = "Bip/Particle_View/Body_Bind";
        public const string Particle_View_Head = "Bip/Particle_View/Head_Bind";
        public const string Particle_View_WeaponRight = "Bip/Particle_View/WeaponRight_Bind/Weapon_Bind";
        public const string Particle_View_WeaponLeft = "Bip/Particle_View/WeaponLeft_Bind/Weapon_Bind";
        public const string Particle_View_WeaponMid = "Bip/Particle_View/WeaponMid_Bind/Weapon_Bind";
        /// <summary>
        /// Ends at FX_fireball_Bind, a name that does not follow the WeaponPoint constant name.
        /// </summary>
        public const string Particle_View_WeaponPoint = "Bip/Particle_View/FX_fireball_Bind";
        public const string Particle_View_Hit = "Bip/Particle_View/Hit_Bind";
        public const string Particle_View_Mouth = "Bip/Particle_View/Mouth_Bind";
        public const string Particle_View_HandLeft = "Bip/Particle_View/HandLeft_Bind";
        public const string Particle_View_HandRight = "Bip/Particle_View/HandRight_Bind";
        public const string Particle_View_FXweaponLeft = "Bip/Particle_View/FXweaponLeft_Bind";
        public const string Particle_View_FXweaponRight = "Bip/Particle_View/FXweaponRight_Bind";
    }
}
