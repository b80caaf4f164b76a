/*
 * Reports whether the attached Animator's show animation has finished. playModelShowAction clears
 * the flag and plays "Show". The flag is set again by either event method, or by Update once layer
 * 0 is in the Idle state.
 */
using UnityEngine;
using Mina;

namespace LuaFramework
{
	public partial class CRecruitModelShow : MonoBehaviour {


		void Awake () 
		{
			bShowActionFinish = false;
			pRecruitModel = this.transform.GetComponent<Animator>();
		}

		// Use this for initialization
		void Start () 
		{
	
		}

		void OnDestroy()
		{

		}
		
		// Update is called once per frame
		void Update () 
		{
			if (bShowActionFinish == false)
			{
				if(pRecruitModel.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
				{
					bShowActionFinish = true;
				}
			} 
		}



		public void eventModelShowActionFinish()
		{
			bShowActionFinish = true;
		}



		public void eventBoxShowActionFinish()
		{
			bShowActionFinish = true;
		}

		public void playModelShowAction()
		{
			if (pRecruitModel)
			{
				bShowActionFinish = false;
				pRecruitModel.Play("Show");
				// Update(0f) applies the new state at once, so the next Update does not still see
				// Idle.
				pRecruitModel.Update(0f);
			}

		}

		public bool getShowActionFinish()
		{
			return bShowActionFinish;
		}
	}
}
