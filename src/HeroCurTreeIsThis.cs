/*
 * Condition whose result depends only on whether a CUnit component was found at awake: Failure
 * when none was, otherwise Success on every update.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public partial class HeroCurTreeIsThis : Conditional
{
    public BehaviorTreeType m_thisTreeTyoe;
    public HeroCurTreeIsThis()
    {
     
    }

    public override void OnAwake()
    {
        m_unit = gameObject.GetComponent<CUnit>();
    }

    public override void OnStart()
    {
        if (null == m_unit)
        {
            return;
        }
    }

    public override TaskStatus OnUpdate()
    {
        if(null == m_unit)
        {
            return TaskStatus.Failure;
        }

        return TaskStatus.Success;
    }
}
