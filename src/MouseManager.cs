/*
 * On each left click, casts a ray from this object's camera and either selects or clears a
 * copy-map NPC. Clicks on FairyGUI are ignored unless they land on Panel_CopyTouch. Clicks over
 * uGUI elements, or made while the camera is disabled, are ignored too. A hit with CopyNpcInfo is
 * passed to CopyMapManager.Current.addSelectNpc; any other hit clears the selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using FairyGUI;
using System;
using DG.Tweening;

public class MouseManager : MonoBehaviour
{
	void Start()
	{
		
	}

	/// <summary>
	/// 利用射线检查对象
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (Stage.isTouchOnUI)
			{
				if (Stage.inst.touchTarget.gOwner == null)
				{
					return;
				}

				string szName = Stage.inst.touchTarget.gOwner.name;
				if (szName.Equals("Panel_CopyTouch") == false)
				{
					return;
				}
			}

			EventSystem eventSystem = EventSystem.current;
			if (eventSystem != null && eventSystem.IsPointerOverGameObject())
			{
				return;
			}
			Camera ca = transform.GetComponent<Camera>();
			if (!ca.enabled)
				return;
			RaycastHit hit;
			Ray ray = ca.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				LuaFramework.CopyNpcInfo fightunit = hit.transform.GetComponent<LuaFramework.CopyNpcInfo>();
				if (fightunit == null)
				{
					if (CopyMapManager.Current != null)
					{
						CopyMapManager.Current.clearSelectNpc();
					}
					return;
				}

				CopyMapManager.Current.addSelectNpc(hit.transform.gameObject);
			}

		}

	}
}
