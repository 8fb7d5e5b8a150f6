/*
 * Turns a car's reSpawn behaviour on while it is inside this trigger, turns it off when the car
 * leaves, and destroys that car one second after it exits.
 */
using System;
using UnityEngine;

[Serializable]
public class CarDespawner : MonoBehaviour
{
	public GameObject TargetCar;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Refreshed every frame.
		TargetCar = GameObject.FindGameObjectWithTag("halang");
	}
	
	public virtual void OnTriggerEnter( Collider car )
	{
		var script = (reSpawn)car.gameObject.GetComponent(typeof(reSpawn));
		script.enabled = true;
	}
	
	public virtual void OnTriggerExit( Collider car )
	{
		var script = (reSpawn)car.gameObject.GetComponent(typeof(reSpawn));
		script.enabled = false;
		// The second argument is a delay in seconds, so the car stays in the scene for one more
		// second.
		GameObject.Destroy(car.gameObject,1);
	}
}
