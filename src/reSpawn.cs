/*
 * Each enabled instance spawns copies of SpawnPrefab at its own position and rotation once per
 * frame, stopping after two copies.
 */
using System;
using UnityEngine;

[Serializable]
public class reSpawn : MonoBehaviour
{
	public GameObject SpawnPrefab;
	
	public bool IsActive;
	
	public int SpawnCount;
	
	// Update is called once per frame
	public virtual void Update()
	{
		Spawn();
	}
	
	public virtual void Spawn()
	{
		// SpawnCount starts at 0 unless set in the Inspector. For example, frames one and two each
		// spawn a copy, and no later frame spawns again.
		if ( SpawnCount < 2 )
		{
			SpawnCount++;
			GameObject.Instantiate(SpawnPrefab,transform.position,transform.rotation);
		}
	}
}
