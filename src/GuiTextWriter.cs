using System;
using UnityEngine;

[Serializable]
public class GuiTextWriter : MonoBehaviour
{
	public GUIText guit;
	
	// Use this for initialization
	public virtual void Start()
	{
		// Needs an object named exactly "GUIext" carrying a GUIText when Start runs.
		guit = GameObject.Find("GUIext").guiText;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter( Collision col )
	{
		if ( col.gameObject.tag == "ground" )
			guit.text = "s";
	}
}
