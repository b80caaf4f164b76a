using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CopyBoxOpenManager
    {
        /// <summary>The box-opening effect children, one per model, shown in turn.</summary>
        public Transform[] Effect = new Transform[0];
        public List<CoordinateData> Orientation = new List<CoordinateData>();
        public CopyDataManager m_CopyDataManager;
    }
}
