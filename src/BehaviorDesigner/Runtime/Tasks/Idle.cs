/*
 * An action that reports Running on every update. It never finishes by itself and holds its branch
 * until something outside the task aborts it.
 */
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription("Returns a TaskStatus of running. Will only stop when interrupted or a conditional abort is triggered.")]
	[TaskIcon("{SkinColor}IdleIcon.png")]
	[HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=112")]
	public class Idle : Action
	{
        public override TaskStatus OnUpdate() { return TaskStatus.Running; }
	}
}
