using System;
using UnityEngine;

[Serializable]
public class roadd : MonoBehaviour
{
	public Transform prfab;
	
	public Transform moto;
	
	public float jarak1;
	
	public Transform end;
	
	public int step;
	
	// Use this for initialization
	public virtual void Start()
	{
		end = GameObject.FindGameObjectWithTag("End").transform;
		moto = GameObject.FindGameObjectWithTag("Player").transform;
		jarak();
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// Clone reads last frame's distance; Start measures the first.
		clone();
		jarak();
	}
	
	public virtual void jarak()
	{
		jarak1 = Vector3.Distance(moto.position,end.position);
	}
	
	public virtual void clone()
	{
		if ( !(jarak1 > 100) )
		{
			// Each clone lands 2000 further than the last: 2000, 4000, 6000. The next one comes when
			// the bike is within 100 of this one.
			step++;
			end = Instantiate(prfab,new Vector3(0,0,step * 2000f),Quaternion.identity) as Transform;
		}
	}
}
