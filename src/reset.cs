/*
 * On click, stores the play state, restores time scale 1 and reloads the ride scene.
 */
using UnityEngine;

[System.Serializable]
public class reset : MonoBehaviour {

 void Start () {
 
 }
 
 
 void Update () {
 }
void OnMouseDown ()
{
  
    PlayerPrefs.SetString("pause", "play");
Time.timeScale=1; 
Application.LoadLevel("ride");



}
}
