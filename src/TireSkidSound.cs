using System;
using UnityEngine;

[Serializable]
public class TireSkidSound : MonoBehaviour
{
	public AudioClip SkidClip;
	
	public GameObject bSkid;
	
	public string nama;
	
	// Use this for initialization
	public virtual void Start()
	{
		bSkid = GameObject.Find("collider");
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter( Collision col )
	{
		if ( col.gameObject.tag == "ground" )
		{
			nama = col.gameObject.tag;
			// The first ground contact adds the AudioSource that later ones reuse.
			if ( !bSkid.audio )
			bSkid.AddComponent(typeof(AudioSource));
			bSkid.audio.clip = SkidClip;
			bSkid.audio.Play();
			// Set after Play; the clip then repeats until stopped.
			bSkid.audio.loop = true;
		}
	}
}
