using LuaFramework;
using System;
using UnityEngine;

/// <summary>
/// One skill entry placed at a time point within the whole cooldown.
/// </summary>
public class SerialInformation_Skills
{
    //在整个CD中技能所在时间点
    public Int32 _sid;       //技能编号
    public float _time;      //技能时间点
    public Vector3 _targetPosition;     //技能释放的目标对象位置
}

public class CombinationOrder
{
    public Int32 _sid;       //技能编号
    public Int32 _nIndex;     //组合序号

    /// <summary>
    /// Set once this entry has been consumed, so it is not used again.
    /// </summary>
    public Boolean _used; //是否已经使用
}
///帮定参数
public partial class CHeroAI_Parme
{
    public Int32 nSid;  //技能Id
    public Int32 nCamp; //阵营
}
