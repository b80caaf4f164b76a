using UnityEngine;
using LuaFramework;

public partial class Ex3DHolder
{
    /// <summary>The model or particle object shown in the holder graph, set by SetModel/SetParticle.</summary>
    GameObject Model;
    CorpsDataManager m_corpsDataManager;
}
