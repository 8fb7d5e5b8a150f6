/*
 * Drives the motorbike. Awake finds scene objects and stores setup values. Each Update then leans
 * the body and handlebar with the steering, picks a gear, updates the speed and gear labels, and
 * applies torque and steering for the control scheme read from PlayerPrefs. Engine pitch and
 * camera position are set last. Scheme 0 uses the keyboard; 1 uses tilt with gas and brake
 * buttons; 2 steers with buttons and always drives; 3 uses tilt and always drives. gasP and stopP
 * link the touch handlers to gear().
 */
using UnityEngine;

[System.Serializable]
public class motor : MonoBehaviour {


public WheelCollider front;


public WheelCollider rear;

public float SpeedKmh = 0.0f;

public int speed = 0;

public GameObject CenterOfMassObject;

public float top = 100.0f;

public bool lap;
/// <summary>
/// stopP is 1 while brake1 is held in schemes 2 and 3, and 0 otherwise.
/// </summary>
public int stopP= 0;

public Transform cam;
public Transform target1;
public Transform target2;

public TextMesh meter;
public bool ShowGUI;

public GUITexture drive;

public int control =0;


/// <summary>
/// Drive torque per gear. Index 0 is never selected, because curGear stays between 1 and
/// torque.Length-1.
/// </summary>
public int[] torque;
public int curGear;
public int totalGear;
public int multi;
public int topS = 0;
public bool gasP;


/// <summary>
/// Upshift speed per gear, which also scales engine pitch.
/// </summary>
public int[] limSpeed;
public GUITexture brake;
public GUITexture brake1;
public TextMesh gearS;
public bool throttle;
public Transform handle;

public int gasS= 0;
public Vector3 mss;

public bool stop = false;
public bool com = false;






void Awake () {


	iPhoneSettings.screenCanDarken = false;
PlayerPrefs.SetInt("bilang", 0);

if(com)
{
	// When com is set, the inspector's control value replaces the stored scheme.
	PlayerPrefs.SetInt("control", control);
}


this.cam = GameObject.Find("Camera").transform;



handle  = GameObject.Find("handle").transform;




PlayerPrefs.SetInt("gas",0);
	
drive = GameObject.Find("gas").guiTexture;
brake = GameObject.Find("brake").guiTexture;
brake1 = GameObject.Find("brake1").guiTexture;

curGear = 1;

// totalGear is the highest gear index that can be selected.
totalGear = torque.Length-1;
gameObject.rigidbody.centerOfMass = CenterOfMassObject.transform.localPosition;

ShowGUI=true;





}


void Update () 

{ 

// The body roll mirrors the front wheel's angle from the previous frame, since steering is set
// later in this Update.
float lean =-front.steerAngle;
Vector3 bodyAngles=transform.localEulerAngles;
bodyAngles.z = lean;
transform.localEulerAngles=bodyAngles;

 mss =gameObject.rigidbody.centerOfMass;

// The scheme is reread every frame, so a value stored elsewhere takes effect at once.
this.control = PlayerPrefs.GetInt("control");
gasS=PlayerPrefs.GetInt("gas");

gearS.text ="["+curGear+"]";

		gear();

 // Velocity magnitude times 3 serves as km/h throughout; for example, 20 units per second shows
 // 60km.
 SpeedKmh = gameObject.rigidbody.velocity.magnitude*3;
 speed = (int)SpeedKmh;
 
 
 meter.text= speed+"km";
 
 
 float angle = front.steerAngle;
Vector3 handleAngles = handle.localEulerAngles;

handleAngles.y = angle;
handle.localEulerAngles	= handleAngles;


 if(this.control==0)
	{
	
		//Apply torque to wheel colliders
		
		
		if(Input.GetAxis("Vertical")!=0){ 
		gasP=true;
		// Above 250 the engine gives no torque, which caps speed.
		if(SpeedKmh <= 250)
		rear.motorTorque = Input.GetAxis("Vertical")*torque[curGear];
		else
		rear.motorTorque = 0;	
		}else
		{
		gasP=false;
		
		// Releasing the key cuts drive and sets a rear brake of 5000; the brake is cleared below
		// only once gasP is true again.
		if(gasP==false)
		{
		rear.motorTorque = 0;
				rear.brakeTorque = 5000;
		}
		}
	
	
	
	
	// At 80 and above the steering range halves: full axis gives 10 degrees below that speed and 5
	// above it.
	if(speed < 80)
		front.steerAngle = Input.GetAxis("Horizontal") * 10;
		else
		front.steerAngle = Input.GetAxis("Horizontal") * 5;
		
				//Apply brakes when needed
				if(Input.GetKey("z"))
				front.brakeTorque = 40;
				else
				{
				front.brakeTorque = 0;
				if(gasP)
				rear.brakeTorque = 0;
				}
		
	}
	
	
	else if(this.control==1)
	{
	
	// Scheme 1 takes throttle and parking brake from controlGUI and steering from device tilt.
	controlGUI();
	
		if(speed < 80)
		front.steerAngle = Input.acceleration.x * 10;
		else
		front.steerAngle = Input.acceleration.x * 5;
		
	}
	
	else if(this.control==2)
	{
	
		controlGUI1();
		// Gives a rear brake of 60 while brake1 is held, and none otherwise.
		rear.brakeTorque = 60*stopP;
		if(SpeedKmh <= 250)
		{
		rear.motorTorque = torque[curGear];
	
	}
		
		
		else
		rear.motorTorque = 0;	
		
		if (stopP == 1)
		rear.motorTorque =0;
		
	
	
	}
	
	//tilt
	else if(this.control==3)
	{
		
		
		if(speed < 80)
		front.steerAngle = Input.acceleration.x * 10;
		else
		front.steerAngle = Input.acceleration.x * 5;
		
		if(SpeedKmh <= 250)
		rear.motorTorque = torque[curGear];
		else
		rear.motorTorque = 0;
		
		// Holding brake1 brakes with the current gear's torque and cuts drive. Any touch that ends
		// releases it, wherever that touch was.
		foreach (Touch j in Input.touches)
		{
		
			if (j.phase == TouchPhase.Stationary && brake1.HitTest(j.position))
			{
				rear.brakeTorque = torque[curGear];
		rear.motorTorque  =0; 
				stopP =1;
			}
			else if (j.phase == TouchPhase.Ended && brake1 != null)
			{
				rear.brakeTorque =0; 
				stopP =0;
			}
		}
	
	
	}
	
	
	// Runs after every scheme, so pitch and camera follow this frame's speed and gear.
	sound();
}



void sound()
{
		// Pitch rises from 0.8 with speed relative to the gear limit: at 30 with a limit of 60,
		// pitch is 1.3, and it drops after an upshift.
		gameObject.transform.audio.pitch = 0.8f + (gameObject.rigidbody.velocity.magnitude*3/limSpeed[curGear]);
		
		if(SpeedKmh < 100)
		{
		// Below 100 the camera eases toward target1, and otherwise toward target2, at 0.5 units
		// per second.
		this.cam.position = Vector3.MoveTowards(this.cam.position, target1.position, 0.5f*Time.deltaTime);
		}
		else
		{
		this.cam.position = Vector3.MoveTowards(this.cam.position, target2.position, 0.5f*Time.deltaTime);
		
		}
}


/// <summary>
/// Scheme 1 touch handler. A held finger on drive gives drive torque and clears the brake. Any
/// ended touch cuts drive and sets a brake of 10. A held finger on brake brakes with the gear's
/// torque, and a touch ending over brake releases it.
/// </summary>
void controlGUI(){
	
		foreach (Touch j in Input.touches)
		{
			if(j.phase == TouchPhase.Stationary && drive.HitTest(j.position)) 
			{
			gasP =true;
			if(SpeedKmh <= 250)
			rear.motorTorque = torque[curGear];
			else
			rear.motorTorque = 0;	
			rear.brakeTorque = 0;	
				}
				else
				if (j.phase == TouchPhase.Ended && drive != null)
				{	
				rear.motorTorque =0;
				rear.brakeTorque = 10;
				gasP =false;
				}
			
			//parkir
			
			if (j.phase == TouchPhase.Stationary && brake.HitTest(j.position))
			{
			rear.brakeTorque = torque[curGear];
		rear.motorTorque  =0; 
			}
			
			else if (j.phase == TouchPhase.Ended && brake.HitTest(j.position))
			{
			rear.brakeTorque =0; 
			}
		
			}
	
	
	}

/// <summary>
/// Scheme 2 touch handler. A new touch on drive sets a positive steer angle and one on brake a
/// negative one, 5 degrees below 80 and 1 above. Any ended touch straightens the wheel. Holding
/// brake1 sets stopP, and any ended touch clears it.
/// </summary>
void controlGUI1(){
	
		foreach (Touch j in Input.touches)
		{
		
		
		
			if(j.phase == TouchPhase.Began && drive.HitTest(j.position)) 
			{
			lap =true;
		
						
						if(speed < 80)
						{
						front.steerAngle = 5;
						}
						else
						{
						front.steerAngle = 1;
						}
			
				}
				else
				if (j.phase == TouchPhase.Ended && drive != null)
				{	
				
				front.steerAngle = 0;

				lap =false;
				
				}
				
				//kiri

			if(j.phase == TouchPhase.Began && brake.HitTest(j.position)) 
			{
			lap =true;
					
					if(speed < 80)
					{
						front.steerAngle = -5;
						}
						else
						{
						front.steerAngle = -1;
						}
			
			}
			
						else
						if (j.phase == TouchPhase.Ended && brake != null)
							{
							front.steerAngle = 0;
				
				lap =false;
				
				}
				
				
				//brake
				
				
				if (j.phase == TouchPhase.Stationary && brake1.HitTest(j.position))
				{
				stopP =1;
		
				}
				
			else if (j.phase == TouchPhase.Ended && brake1 != null)

			{
				stopP =0; 
			}
			
			}
	
	
	}

/// <summary>
/// Shifts one gear per frame, within 1 and totalGear: up when speed reaches the current limit while
/// driving, and down when speed is at or below it while not driving. For example, with
/// limSpeed[1]=40, holding gas at 40 moves to gear 2.
/// </summary>
void gear(){


// Schemes 2 and 3 always drive, so shifting follows brake1's stopP instead of throttle.
if (this.control == 2 || this.control ==3)
{

if (limSpeed[curGear] <= speed && stopP==0)
		{
			if (totalGear > curGear)
			curGear++;
						
		}
		
		else if(limSpeed[curGear] >= speed && stopP==1)
		{
		if(curGear>1)
		curGear--;
		}

}

else
{
		// In schemes 0 and 1, gasP decides which way to shift.
		if (limSpeed[curGear] <= speed && gasP)
		{
			if (totalGear > curGear)
			curGear++;
						
		}
		
		else if(limSpeed[curGear] >= speed && gasP==false)
		{
		if(curGear>1)
		curGear--;
		}
}
		

}
}
