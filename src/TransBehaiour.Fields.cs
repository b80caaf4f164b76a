/*
 * Holds a rotation in a public field, which Unity serializes and shows in the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class TransBehaiour
{
    public Quaternion m_fixRotation;
}
