/*
 * Tracks distance and score. Each frame it measures how far the player is from this object, turns
 * that into a score weighted by speed, shows both, and keeps the best score in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class jarak : MonoBehaviour {

public Transform motor;
public int DistanceMeters = 0;
public TextMesh viewJarak;
public GUIText high;
public int score = 0;
public TextMesh scoreView;


 void Start () {
 motor = GameObject.FindGameObjectWithTag("Player").transform;
			high = GameObject.Find("highScore").guiText;
				high.text = "HIGH SCORE : "+ PlayerPrefs.GetInt("highScore");
 }
 
 
 void Update () 
 {
 // The score saved and shown here is last frame's, because calScore runs after these lines; the
 // distance label likewise shows the previous frame's value.
 PlayerPrefs.SetInt("score", score);
 scoreView.text = score.ToString();
 calScore();
 viewJarak.text = DistanceMeters + " m";
 DistanceMeters = (int)Vector3.Distance(transform.position, motor.position);
 
 if(score>PlayerPrefs.GetInt("highScore"))
 {
 
 		PlayerPrefs.SetInt("highScore", score);
 }
 
}

void calScore()
{
// Speed uses the same velocity*3 figure as the speedometer. For example, at 60 and 500 m the
// second band gives 100. At 250 or more no band matches, and score keeps its last value.
if(motor.gameObject.rigidbody.velocity.magnitude*3 < 50)
{
score = (int)(DistanceMeters*0.1f);
}
else if(motor.gameObject.rigidbody.velocity.magnitude*3 < 100)
{
score = (int)(DistanceMeters*0.2f);
}
else if(motor.gameObject.rigidbody.velocity.magnitude*3 < 150)
{
score = (int)(DistanceMeters*0.3f);
}
else if(motor.gameObject.rigidbody.velocity.magnitude*3 < 200)
{
score = (int)(DistanceMeters*0.4f);
}
else if(motor.gameObject.rigidbody.velocity.magnitude*3 < 250)
{
score = (int)(DistanceMeters*0.5f);
}


}
}
