/*
 * Declares CopyNpcInfo's single field, tData, a NodeBaseInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CopyNpcInfo
    {
        public NodeBaseInfo tData;
    }
}
