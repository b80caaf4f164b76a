/*
 * Writes the configured text to the Unity console once per update, as an error or as a normal
 * message depending on logError, then reports Success.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using LuaFramework;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription("Log is a simple task which will output the specified text and return success. It can be used for debugging.")]
	[TaskIcon("{SkinColor}LogIcon.png")]
	[HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=16")]
	public class Log : Action
	{
		[Tooltip("Text to output to the log")]
		public SharedString text;
		[Tooltip("Is this text an error?")]
		public SharedBool logError;

		public override TaskStatus OnUpdate()
		{
			if (logError.Value)
			{
				Debug.LogError(text);
			}
			else
			{
				Debug.Log(text);
			}
			return TaskStatus.Success;
		}

		/// <summary>
		/// Restores the editor defaults, empty text and non-error logging, through the implicit
		/// conversions into the shared variable types.
		/// </summary>
		public override void OnReset()
		{
			text = string.Empty;
			logError = false;
		}
	}
}
