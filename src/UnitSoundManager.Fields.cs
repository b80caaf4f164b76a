/*
 * Public state: a path string, an AudioSource and the unit, which other code can read and assign.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class UnitSoundManager
{
    public string mAudioPath;
    public AudioSource m_soundSource;
    public CUnit m_unit;
}
