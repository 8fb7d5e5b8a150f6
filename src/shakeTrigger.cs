/*
 * When a collider tagged Player enters this trigger, it starts the main camera's shake coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class shakeTrigger : MonoBehaviour
{
	private CameraShaker camS;
	
	// Use this for initialization
	public virtual void Start()
	{
		// The camera is looked up by name only once. An object named "Main Camera" must exist when
		// Start runs.
		camS = (CameraShaker)GameObject.Find("Main Camera").GetComponent(typeof(CameraShaker));
	}
	
	public virtual void OnTriggerEnter( Collider c )
	{
		if ( c.tag == "Player" )
			StartCoroutine(camS.camShake());
	}
}
