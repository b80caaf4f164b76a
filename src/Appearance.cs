/*
 * A component whose Awake is empty, so it adds no behaviour.
 */
using UnityEngine;
using LuaFramework;

public class Appearance : MonoBehaviour
{
	void Awake()
	{
	}
}
