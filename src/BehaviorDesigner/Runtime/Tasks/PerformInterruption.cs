/*
 * Calls DoInterrupt on each Interrupt in interruptTasks, passing Success or Failure depending on
 * interruptSuccess. The task itself then reports Success regardless of that choice.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks
{
    [TaskDescription("Perform the actual interruption. This will immediately stop the specified tasks from running and will return success or failure depending on the value of interrupt success.")]
    [TaskIcon("{SkinColor}PerformInterruptionIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=17")]
    public class PerformInterruption : Action
    {
        [Tooltip("The list of tasks to interrupt. Can be any number of tasks")]
        public Interrupt[] interruptTasks;
        [Tooltip("When we interrupt the task should we return a task status of success?")]
        public SharedBool interruptSuccess;

        public override TaskStatus OnUpdate()
        {
            // A null array, which is the state OnReset leaves, would throw here, so the array must
            // be assigned before the task runs. An empty array interrupts nothing and the task
            // still succeeds.
            for (int i = 0; i < interruptTasks.Length; ++i) {
                interruptTasks[i].DoInterrupt(interruptSuccess.Value ? TaskStatus.Success : TaskStatus.Failure);
            }

            return TaskStatus.Success;
        }

        public override void OnReset()
        {
            interruptTasks = null;
            interruptSuccess = false;
        }
    }
}
