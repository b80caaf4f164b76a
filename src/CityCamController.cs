/*
 * Caches Camera.main in Awake; its other Unity callbacks do nothing.
 */
using UnityEngine;

public partial class CityCamController : MonoBehaviour {

	private void Awake()
	{	
		camera = Camera.main;
	}

	private void OnPreCull()
	{
	}


	private void Start()
	{
		
	}


	private void Update () 
	{

	}
}
