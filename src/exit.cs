/*
 * Quits the application when this object's GUI texture is touched or the object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class exit : MonoBehaviour {

 void Start () {
 }
 
 
 void Update () {
 if (Input.touchCount > 0) { 
				for (int j = 0; j < Input.touchCount; j++) {
					Touch tou;
					tou = Input.GetTouch(j);
		
					
		
						// A touch counts only in the frame it begins.
						if (tou.phase == TouchPhase.Began)
						{
							if(gameObject.guiTexture.HitTest(tou.position))
							{
								Application.Quit();
		
							}
						}
				}
		}
 
 }

void OnMouseDown ()
{
Application.Quit();



}
}
