/*
 * Each click on this object toggles the audio source of the "sound" object; mute starts true, so
 * the first click turns it off.
 */
using UnityEngine;

[System.Serializable]
public class bgMusic : MonoBehaviour
{
	public GameObject soundObject;
	public bool mute ;
	public void  Start (){
		mute = true;
		soundObject = GameObject.Find("sound");
	}
	
	public void  Update (){
	
	}
	
	public void  OnMouseDown (){
		if(mute == false)
		{
			 soundObject.audio.enabled = true;
			mute = true;
		}
		else if(mute == true)
		{
			 soundObject.audio.enabled = false;
			mute = false;
		}
	}
}
