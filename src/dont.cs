/*
 * Keeps this object alive across scene loads and moves it onto the current main camera every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class dont : MonoBehaviour {
public GameObject cam;
 void Start () {
 	cam = GameObject.FindGameObjectWithTag("MainCamera");
 
 DontDestroyOnLoad (this.gameObject);
 
 
 }
 
 
void Update () {
 		cam = GameObject.FindGameObjectWithTag("MainCamera");

		// A step of 100 reaches the camera in one frame unless it is more than 100 units away.
		this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, cam.transform.position, 100);
 
 }
}
