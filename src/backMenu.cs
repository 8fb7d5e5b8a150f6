/*
 * On click, stores the play state, restores normal time scale and loads scene index 1.
 */
using UnityEngine;

[System.Serializable]
public class backMenu : MonoBehaviour {

 void Start () {
 
 }
 
 
 void Update () 
 {
 }

 
 void OnMouseDown() {
 
 PlayerPrefs.SetString("pause", "play");
Time.timeScale=1; 

Application.LoadLevel(1);
}
}
