/*
 * Extends the road. When the player is within 20 units of road, it waits five seconds, then places
 * another copy of road further along z.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jalanClone1 : MonoBehaviour {

public Transform road;
public int RoadOffset = 10;
public float jarak = 0.0f;

public Transform motor;

bool tunggu;

void Start () {
motor = GameObject.FindGameObjectWithTag("Player").transform;
}


 void Update () {
	
 
 // The distance is measured each frame, and one copy is pending at a time.
 jarak = Vector3.Distance(motor.position,road.position);
 if(this.jarak<=20 && !tunggu)
 {
 		tunggu = true;
 		StartCoroutine(relex());
 }
 }

 IEnumerator relex () {
 		yield return new WaitForSeconds(5);
		 // RoadOffset grows before each copy, so with the default of 10 the copies go at +20, +30
		 // and so on from road.
		 RoadOffset = RoadOffset + 10;
				Instantiate(road, new Vector3(road.position.x, road.position.y, road.position.z + RoadOffset),road.rotation);
		tunggu = false;
 }
}
