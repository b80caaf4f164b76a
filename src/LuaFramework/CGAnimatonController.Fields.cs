/*
 * Keeps a flag for changing the ambient color, plus the target and default Color values.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CGAnimatonController
    {
        public bool mNeedChangeAmbientColor;
        public Color mAmbientColor;
        public Color mDefautleColor;
    }
}
