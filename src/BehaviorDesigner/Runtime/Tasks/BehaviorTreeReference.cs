/*
 * A task that takes every field and behaviour from BehaviorReference unchanged; its attributes
 * only supply the editor description, icon and help link.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(
		"Behavior Tree Reference allows you to run another behavior tree within the current behavior tree.")]
	[TaskIcon("BehaviorTreeReferenceIcon.png")]
	[HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=53")]
	public class BehaviorTreeReference : BehaviorReference
	{
	}
}
