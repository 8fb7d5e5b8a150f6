/*
 * Pause button. Start finds and hides the menu. A click stores the stop state, shows the menu,
 * freezes time, swaps the screen texture and hides this button.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour {

public Texture2D henti;
public GameObject skrinn;
public GameObject menuu;

 void Start () {
 menuu = GameObject.Find("menu");
 skrinn = GameObject.Find("screen");
 menuu.active = false;
 }
 
 
 void Update () {
 
 
 }
void OnMouseDown ()
{
PlayerPrefs.SetString("pause", "stop");
menuu.active = true;
Time.timeScale=0;
 
 skrinn.guiTexture.texture = henti;

 this.gameObject.active = false;


}
}
