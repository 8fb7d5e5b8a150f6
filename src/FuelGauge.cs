/*
 * Keeps the fuel level in the "tank" PlayerPrefs key, drains it each frame while time scale is 1,
 * and shows it as a percentage that turns red below 30. When the level falls to 1 or below it
 * shows the out-of-fuel screen, freezes the player's rigidbody and loads "menu" after five
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FuelGauge : MonoBehaviour
{
	public  Camera mainCamera;
	public float minyak = 100;
	public int minyakInt;
	public TextMesh fuelLabel;
	public GameObject moto;
	public GUITexture fail;
	public Texture2D outOfFuelTexture;
	public GameObject top ;
	 public GameObject iklan;
	
	public void  Start (){
		this.mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		PlayerPrefs.SetFloat("tank",100);
		this.moto = GameObject.FindGameObjectWithTag("Player");
		
		
	}

	public void  Update (){
	
		minyak = PlayerPrefs.GetFloat("tank");
		// The drain is per frame: at 60 frames per second 0.05 removes 3 a second, so a full tank
		// lasts about 33 seconds. minyakInt still holds last frame's value, so the first frame
		// does not drain.
		if(minyakInt > 0 && Time.timeScale == 1)
		{
			PlayerPrefs.SetFloat("tank",PlayerPrefs.GetFloat("tank") - 0.05f);
		}
		if(minyak <= 1)
		{
			mainCamera.fieldOfView = 22;
			fail.gameObject.active = true;
			fail.enabled = true;
			fail.texture = outOfFuelTexture;
			moto.rigidbody.isKinematic = true;
			moto.audio.clip = null;
			top.active = true;
			fail.gameObject.guiText.text = "SCORE : " + PlayerPrefs.GetInt("score").ToString();
			top.guiText.text = "ToP SPEED : " + PlayerPrefs.GetInt("topspeed").ToString() + " km";
			StartCoroutine(habis());
		}
		minyakInt = (int)minyak;
	fuelLabel.text = minyakInt.ToString() + "%";
		if(minyakInt < 30)
		{
			fuelLabel.color = Color.red;
		}
		else
		{
			fuelLabel.color = Color.green;
		}
	}
	 
	 public IEnumerator  habis (){
		yield return new WaitForSeconds(5);
		Application.LoadLevel("menu");
	}
}
