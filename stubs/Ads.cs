// Stand-ins for the advert components Menu2 and ads, which EndGameHandler adds by name to the
// "iklan" object: no ad service is rebuilt, each only says once that an advert would show here.
using UnityEngine;

public class Menu2 : MonoBehaviour
{
	void Start()
	{
		Engine.Log("ad Menu2 would show here");
	}
}

public class ads : MonoBehaviour
{
	void Start()
	{
		Engine.Log("ad ads would show here");
	}
}
