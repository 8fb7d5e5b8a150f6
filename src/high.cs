/*
 * Quits the application when a touch begins over this object's GUI texture; it has no click
 * handler.
 */
using UnityEngine;

[System.Serializable]
public class high : MonoBehaviour {

 void Start () {
 }
 
 
 void Update () {
  if (Input.touchCount > 0) { 
				for (int j = 0; j < Input.touchCount; j++) {
					Touch tou;
					tou = Input.GetTouch(j);
		
					
		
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
}
