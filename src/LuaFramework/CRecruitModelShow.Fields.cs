/*
 * Keeps a private show-finished flag and the recruit model's Animator.
 */
using UnityEngine;

namespace LuaFramework
{
	public partial class CRecruitModelShow
	{
		bool bShowActionFinish;
		Animator pRecruitModel;
	}
}
