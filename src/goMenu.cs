/*
 * Splash step that waits three seconds, then loads the menu scene; each frame it changes a stored
 * control scheme of 0 to 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class goMenu : MonoBehaviour {

 IEnumerator Start () {
yield return new WaitForSeconds (3);
Application.LoadLevel("menu");
 }
 
 void Update () {
 
 		if(PlayerPrefs.GetInt("control")==0)
 		{
 				PlayerPrefs.SetInt("control",1);
 		}
 }
}
