/*
 * Drives a four-wheel car from one OUYA controller. O applies full motor torque and A full brake
 * torque to all four wheels, the left-stick X axis steers the front pair, and Y puts the car back
 * at the origin facing 90 degrees of yaw. After the wheels are set, a tilt limiter turns the body
 * back 5 degrees per frame when roll or pitch goes past 44 degrees. It uses the rigidbody
 * shortcut, so a Rigidbody must be on the same object.
 */
using UnityEngine;

public class dummy1 : MonoBehaviour 
{
	// Public WheelColliders 
	public WheelCollider backLeftWheelCollider;	// the rigidbodies of these wheels must not be kinematic
	public WheelCollider backRightWheelCollider;
	public WheelCollider frontLeftWheelCollider;
	public WheelCollider frontRightWheelCollider;
	
	// OUYA variables	
	public OuyaPlayer player = OuyaPlayer.player01;  
	public int controller = 1;
	
	public float steerMax = 30.0f;
	public float motorMax = 30.0f;
	public float brakeMax = 100.0f;
	public float steer;
	public float motor;
	public float brake;
	/// <summary>
	/// Assigned to rigidbody.maxAngularVelocity, so it caps rotation rate, not linear speed.
	/// </summary>
	public float maxSpeed = 7.0f;
	public float currentSpeed;
	
	// make sure to set the appropriate axis and button codes
	

	// Use this for initialization
	void Start () {
		// Puts the centre of mass at the body's local origin.
		rigidbody.centerOfMass = new Vector3( 0,0,0);
		rigidbody.maxAngularVelocity = maxSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		// Set again every frame, so edits made in the inspector take effect at once.
		rigidbody.maxAngularVelocity = maxSpeed;
		steer = OuyaInput.GetAxis(OuyaAxis.LS_X, player);
		// Motor and brake are reset each frame and only ever become 0 or 1, so torque is all or
		// nothing. With the defaults: motor 30, brake 100.
		motor = 0;
		brake = 0;
			
		if(OuyaInput.GetButton(OuyaButton.O,player))
			motor = 1;
		
		if(OuyaInput.GetButton(OuyaButton.A, player))
			brake = 1;		
		
		if(OuyaInput.GetButton(OuyaButton.Y, player))
		{
			transform.position = new Vector3(0,0,0);
			transform.eulerAngles = new Vector3(0,90,0);
		}
		
		// This is the world-space z velocity, so its sign and size depend on which way the car
		// faces.
		currentSpeed = rigidbody.velocity.z;
		
		backLeftWheelCollider.motorTorque = 	motorMax * motor;
		backRightWheelCollider.motorTorque = 	motorMax * motor;	
		frontLeftWheelCollider.motorTorque = 	motorMax * motor;
		frontRightWheelCollider.motorTorque = 	motorMax * motor;
		
		backLeftWheelCollider.brakeTorque =	brakeMax * brake;	
		backRightWheelCollider.brakeTorque =	brakeMax * brake;
		frontLeftWheelCollider.brakeTorque =	brakeMax * brake;
		frontRightWheelCollider.brakeTorque =	brakeMax * brake;	

		// Example: a stick value of 0.5 with steerMax 30 gives a 15-degree steer angle on both
		// front wheels.
		frontLeftWheelCollider.steerAngle = 	steerMax * steer;
		frontRightWheelCollider.steerAngle = 	steerMax * steer;
		
	
		//car doesn't flip over
		if(transform.rotation.eulerAngles.z <180)	
		{
			if(transform.rotation.eulerAngles.z > 44)
			{
				transform.Rotate(new Vector3(0,0,-5));
			}
		}

		if(transform.rotation.eulerAngles.z >180)
		{
			if(transform.rotation.eulerAngles.z <316)
				transform.Rotate(new Vector3(0,0,5));		
		}
		//rotation around x axis
		if(transform.rotation.eulerAngles.x <180)	
		{
			if(transform.rotation.eulerAngles.x > 44)
			{
				transform.Rotate(new Vector3(-5,0,0));
			}
		
		}
		if(transform.rotation.eulerAngles.x >180)
		{
			if(transform.rotation.eulerAngles.x <316)
			transform.Rotate(new Vector3(5,0,0));	
		
		}
		
	}
	
	/// <summary>
	/// Shows the current motor value, either 0 or 1.
	/// </summary>
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,70,30), "motor " + motor);
	}
	
	
}
