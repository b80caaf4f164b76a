/*
 * Behavior tree condition that succeeds on its first evaluation and fails on every later one; the
 * flag is cleared only in OnAwake, so restarting the task does not re-arm it.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public class HeroAIExecuteOnce : Conditional
{
    private bool mIsExecute;

    public HeroAIExecuteOnce()
    {

    }

    public override void OnAwake()
    {
        mIsExecute = false;
    }

    public override void OnStart()
    {
    }

    public override TaskStatus OnUpdate()
    {
        if (!mIsExecute)
        {
            mIsExecute = true;
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
