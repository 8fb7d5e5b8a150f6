/*
 * Click handler that hides the menu, shows the pause button, puts skrinCon on the screen texture
 * and resumes time.
 */
using UnityEngine;

[System.Serializable]
public class coon : MonoBehaviour {

public GameObject skrin;
public Texture2D skrinCon;

public GameObject pause;
public GameObject menuu;

 void Start () {
 
 skrin = GameObject.Find("screen");
 menuu= GameObject.Find("menu");
 
 }
void OnMouseDown ()
{
menuu.active = false;
this.pause.active =true;
skrin.guiTexture.texture = skrinCon;
Time.timeScale=1;



}
}
