/*
 * Moves an obstacle along its own z axis by a random 0.1 to 0.4 units per frame, and stops it one
 * second after the player hits it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class obstcMove : MonoBehaviour {

 public bool jalan = true;
 public float MoveSpeed = 0.0f;

 void Start () {
 
 this.jalan = true;
 MoveSpeed = Random.Range(0.1f, 0.4f);
 
 }
 
 
 void Update () {
 
 
 // Per-frame Translate ignores timeScale, so this check keeps obstacles still while paused.
 if(this.jalan && Time.timeScale==1)
 {
		this.gameObject.transform.Translate(0,0,MoveSpeed);
 	}

 }
 
 IEnumerator OnCollisionEnter(Collision col)
 {
 if(col.gameObject.tag == "Player")
 {
 yield return new WaitForSeconds(1);
 this.jalan = false;
 }
 
 }
}
