/*
 * Main-menu setup. It finds the play, control and exit buttons, attaches ride, control and exit
 * behaviours to them at runtime, and each frame shows the google object only while the play button
 * is active.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {



public GameObject rider;
public GameObject contr;
public GameObject exitt;
public GameObject google;


 void Start () {
  	
  google = GameObject.Find("google");
 rider = GameObject.Find("play");
 contr = GameObject.Find("contr");
 exitt = GameObject.Find("exit");
 
 
 	rider.AddComponent<ride>();
 
 exitt.AddComponent<exit>();
 contr.AddComponent<control>();


 
 
 
 
 }
 
 
 void Update () {

 
 	if(rider.active==false)
 	{
 	
 
 		google.active=false;
 	}
 	else
 	{
 		google.active = true;
 	}

 }
}
