using UnityEngine;

[System.Serializable]
public class forGuitext : MonoBehaviour
{
	public float saiz ;
	
	public void  Start (){
	
	}
	
	public void  Update (){
        // Font size follows the smaller screen side, e.g. 720 / 20 gives 36.
        gameObject.guiText.fontSize = (int)(Mathf.Min(Screen.height, Screen.width) / saiz);
	
	}
}
