/*
 * Creates battle prefab object pools, deferring each one whose index is divisible by 3 to the end
 * of the frame through a coroutine and creating the rest at once. One overload also wraps this in
 * a try/catch that logs the pool name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
	//处理每帧池化对象个数
	public class BattlePrefabCreateController : MonoBehaviour
	{
		public void CreateBattleObjPool(ObjectPoolManager objectPoolManager, string poolName, string resPath,int initSize, int maxSize,int camp ,int  index)
        {
			try
			{
                if (objectPoolManager == null)
                {
					Debug.LogError("(objectPoolManager == null , poolName = "+ poolName);
				}

				// For indexes 0 to 5, pools 0 and 3 wait for the end of the frame while 1, 2, 4
				// and 5 are created immediately.
				if (index % 3 == 0)
				{
					StartCoroutine(CreateBattleObjPoolIE(objectPoolManager,poolName, resPath, initSize, maxSize, camp));
				}
				else
				{
					objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);
				}

			}
			catch
			{
				Debug.LogError("CreateBattleObjPool error , poolName = "+ poolName);
			}
		}

		public IEnumerator CreateBattleObjPoolIE(ObjectPoolManager objectPoolManager, string poolName, string resPath, int initSize, int maxSize,int camp =2)
        {
			// WaitForEndOfFrame resumes after the current frame renders, so CreatePool runs later
			// in that frame, outside the caller's try/catch.
			yield return new WaitForEndOfFrame();
			objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);

		}

		public void CreateBattleObjPool(ObjectPoolManager objectPoolManager, string poolName, string resPath, int initSize, int maxSize, int index)
		{
			if (index % 3 == 0)
			{
				StartCoroutine(CreateBattleObjPoolIE(objectPoolManager, poolName, resPath, initSize, maxSize));
			}
			else
			{
				objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);
			}


		}

		public IEnumerator CreateBattleObjPoolIE(ObjectPoolManager objectPoolManager, string poolName, string resPath, int initSize, int maxSize)
		{
			yield return new WaitForEndOfFrame();
			objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);

		}
	}

}
