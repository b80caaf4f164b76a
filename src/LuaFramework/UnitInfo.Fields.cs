using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    // Read by CunitBase.init's stage block; nothing sets them, so they keep their defaults.
    public partial class UnitInfo
    {
        public int battleUnitId;
        public int basePhysicalHurt;
        public int baseMagicHurt;
        public int baseEssence;
        public int baseMind;
        public int baseSkill;
        public int baseDef;
        public int baseMagicDef;
        public int dramaHp;
        public float localRotationX;
        public float localRotationY;
        public float localRotationZ;
        public bool hideHp;
        public int sidyUid;
        public int controlStatus;
    }
}
