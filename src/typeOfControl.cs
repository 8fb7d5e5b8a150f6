/*
 * Control-scheme picker. pilih starts from the stored scheme, the left and right buttons step it
 * through 1 to 3 with wrap-around, and Update shows con1, con2 or con3 for it. The stored scheme
 * is written from the name of the texture on show, so it only changes when that texture is named
 * control1, control2 or control3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class typeOfControl : MonoBehaviour {

public float startPosition;
public bool startTouch;
public string TextureName;

public Texture2D con1;
public Texture2D con2;
public Texture2D con3;

public int pilih = 1;
public int fingerCount;




public GUITexture kanan;
public GUITexture kiri;

public bool ShowGUI = true;

 void Start () {
 // A stored value outside 1 to 3, such as 0 when nothing is stored, hits the default case and
 // leaves the texture as it is.
 pilih = PlayerPrefs.GetInt("control");
 }
 
 
 void Update () {
 TextureName = this.gameObject.guiTexture.texture.name;
 // This reads the texture set by the switch in the previous frame, so the stored scheme trails
 // pilih by one frame.
 if(this.gameObject.guiTexture.texture.name == "control1")
 {
 
 		PlayerPrefs.SetInt("control", 1);
 }
 else if(this.gameObject.guiTexture.texture.name == "control2")
 {
 
 		PlayerPrefs.SetInt("control", 2);
 }
 
 else if(this.gameObject.guiTexture.texture.name == "control3")
 {
 
 		PlayerPrefs.SetInt("control", 3);
 }
 
 
 // Both buttons run before the switch, so a press shows its texture in the same frame.
 HandleLeftButton();
 HandleRightButton();
 
 switch(pilih)
 {
 	case 1:
 	this.gameObject.guiTexture.texture=con1;
 	break;
 	
 	case 2:
 this.gameObject.guiTexture.texture=con2;
 break;
 
 case 3:
 this.gameObject.guiTexture.texture=con3;
 break;
 
 default:
 
 		break;
 }

 }
 
 /// <summary>
 /// Swipe handler that counts active touches. On its first call it records the first touch's x.
 /// startTouch is never cleared here, so later calls compare against that x, stepping pilih up when
 /// the finger is to the right and down when it is to the left, then waiting five seconds.
 /// </summary>
 IEnumerator sentuh()
{
		foreach (Touch j in Input.touches)
				if (j.phase != TouchPhase.Ended && j.phase != TouchPhase.Canceled)
						fingerCount++;
			
		if (fingerCount > 0){
		
		    if (startTouch == false)
		       {
		          startPosition = Input.touches[0].position.x;
		          startTouch = true;
		       }
		       
		   else if (Input.touches[0].position.x > startPosition)
		        {
		         if(pilih<=3){
		        	pilih++;
			    	yield return new WaitForSeconds(5);
			    	}
			    	else
			    	{
			    		pilih=1;
			    		}
		   			}
		   else if((Input.touches[0].position.x < startPosition)){
					if(pilih>=1){
					pilih--;
				    yield return new WaitForSeconds(5);
				    }
				    else
				    {
				    pilih=3;
				    }
				}
				}


}

/// <summary>
/// Shows or hides the left button with ShowGUI, and for each touch that begins on it steps pilih
/// down, wrapping from 1 to 3.
/// </summary>
void HandleLeftButton()
{

			
			if (ShowGUI)
				{
				kiri.enabled=true;
				}
				else
				{
				kiri.enabled=false;
				
				}
				
				if (ShowGUI && Input.touchCount > 0)
				{ 
						// Two touches that begin on the button in one frame step pilih twice.
						for (int k = 0; k < Input.touchCount; k++) {
			     			Touch tou;
							tou = Input.GetTouch(k);
							if (tou.phase == TouchPhase.Began)
							{
								if(kiri.HitTest(tou.position))
								{
									if(pilih>1)
									{
									pilih--;
									}
									else
									{
									pilih=3;
									}
			
								}
							}
					}

			
				}
				
				}

/// <summary>
/// Mirror of the left button: each touch that begins on kanan steps pilih up, so from 3 a tap gives
/// 1.
/// </summary>
void HandleRightButton()
{

			
				if (ShowGUI)
				{
				kanan.enabled=true;
				}
				else
				{
				kanan.enabled=false;
				
				}
			
				if (ShowGUI && Input.touchCount > 0)
				{ 
						for (int k = 0; k < Input.touchCount; k++) {
							
			     			Touch tou;
							tou = Input.GetTouch(k);
							if (tou.phase == TouchPhase.Began)
							{
								
								if(kanan.HitTest(tou.position))
								{
								if(pilih<3)
									{
									pilih++;
									}
									else
									{
									pilih=1;
									}
								}
	
			
							}
					}

			
				}
				
				}
}
