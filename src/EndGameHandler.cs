/*
 * Runs the crash ending for the player's bike. Start resets the per-run PlayerPrefs keys, hides
 * the end-screen GUI and counts runs in "iklan". Update keeps the highest speed seen in
 * "topspeed". OnCollisionEnter reacts to an object tagged "halang": it shows a fail texture with
 * the score and top speed, plays sounds, may attach an ad component, waits five seconds and loads
 * "menu".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EndGameHandler : MonoBehaviour
{
	public GameObject moto ;
	public GUITexture endd;
	
	public Texture2D epicFail;
	public Texture2D fail;
	
	public string nama ;
	public GameObject body;
	 public AudioClip crash;
	 public AudioClip hornSound;
	public bool accident ;
	public GameObject celebrationObject ;
	public Camera mainCamera ;
	public GUIText top ;
	public GameObject body1;
	public   int topp ;
	 public  int topp1;
	 public GameObject iklan;
	 public float adCounter ;
	
	public void  Start (){
		iklan = GameObject.Find("iklan");
		PlayerPrefs.SetInt("topspeed",0);
		top = GameObject.Find("top").guiText;
		top.gameObject.active = false;
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		PlayerPrefs.SetInt("numHit",0);
		body = GameObject.Find("250fi");
		endd = GameObject.Find("fail").guiTexture;
		endd.gameObject.active = false;
		endd.enabled = false;
		// "iklan" persists across scene loads, so it counts runs; it is read once here and checked
		// at crash time.
		PlayerPrefs.SetInt("iklan",PlayerPrefs.GetInt("iklan") + 1);
		adCounter = PlayerPrefs.GetInt("iklan");
		endd.texture = null;
		moto = GameObject.Find("road");
		body1 = GameObject.Find("250extfi");
	}
	
	public void  Update (){
		topp1 = PlayerPrefs.GetInt("topspeed");
		// Stored speed is velocity magnitude times 3, so 10 units per second records 30.
		topp = (int)(body1.rigidbody.velocity.magnitude * 3);
		if(PlayerPrefs.GetInt("topspeed") < topp)
		{
			PlayerPrefs.SetInt("topspeed",topp);
		}
	}
	
	public IEnumerator  OnCollisionEnter ( Collision col  ){
		nama  = col.gameObject.tag;
		if(col.gameObject.tag == "halang")
		{
			mainCamera.fieldOfView = 22;
			PlayerPrefs.SetInt("numHit",PlayerPrefs.GetInt("numHit") + 1);
			endd.gameObject.active = true;
			((motor) gameObject.GetComponent(typeof(motor))).enabled = false;
			body.audio.clip = crash;
			body.audio.Play();
			// Distance from the "road" object picks the texture: more than 500 shows fail, 500 or
			// less shows epicFail.
			if(Vector3.Distance(moto.transform.position,transform.position) > 500)
			{
				endd.enabled = true;
				endd.texture = fail;
			}
			
			if(Vector3.Distance(moto.transform.position,transform.position) <= 500)
			{
				endd.enabled = true;
				endd.texture = epicFail;
			}
			// numHit is reset in Start, so score and top-speed text are written only for the first
			// hit of a run.
			if(PlayerPrefs.GetInt("numHit") == 1)
			{
				top.gameObject.active = true;
				endd.gameObject.guiText.text = "SCORE : " + PlayerPrefs.GetInt("score").ToString();
				// topp1 was read at the start of the latest Update, before that frame's speed
				// could raise "topspeed".
				top.text = "ToP SPEED : " + topp1.ToString() + " km";
			}
			if(Application.loadedLevelName != "menu")
			{
				// At 4 Menu2 is added; at 8 ads is added and the counter is reset to 0, so the
				// next Start raises it to 1.
				if(adCounter == 4)
				{
					iklan.AddComponent("Menu2");
				}
				else if(adCounter == 8)
				{
					iklan.AddComponent("ads");
					PlayerPrefs.SetInt("iklan",0);
				}
			}
			
			// The struck object gets its own AudioSource looping the horn while the five-second
			// wait runs.
			col.gameObject.AddComponent(typeof(AudioSource));
			col.gameObject.audio.clip = hornSound;
			col.gameObject.audio.Play();
			col.gameObject.audio.loop = true;
			gameObject.audio.clip = null;
			yield return new WaitForSeconds(5);
			Application.LoadLevel("menu");
		}
	}
}
