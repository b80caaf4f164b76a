using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CGAnimatonController
    {
        public bool mNeedChangeAmbientColor;
        public Color mAmbientColor;
        public Color mDefautleColor;
    }
}
