using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using LuaInterface;
using LuaFramework;

public partial class LevelManager
{
    GProgressBar pb;
    GComponent loadingUI;
    GTextField txtValue;
    LuaFunction _loadSuccessCall;
    AsyncOperation async;

    // toPercent, m_tempo and currentMapID are read and set from Lua (LevelManagerWrap).
    public float toPercent;         // target value of the bar
    public float m_tempo;           // bar speed per millisecond
    int m_step;                     // step reported with onLoadingStep once the target is reached
    public int currentMapID;

    bool m_eventStatus;     // onLoadingStep already fired for the current target
    bool m_bInTransition;
    bool m_bInLoadingScene;
    bool m_bGameRequire;
}
