/*
 * Each trigger entry adds 50 to the saved "tank" value and plays this object's sound. An unset key
 * reads as 0, so the first refill stores 50.
 */
using System;
using UnityEngine;

[Serializable]
public class refillGas : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter()
	{
		PlayerPrefs.SetFloat("tank",PlayerPrefs.GetFloat("tank") + 50);
		gameObject.audio.Play();
	}
}
