using UnityEngine;

/// <summary>
/// Anti-roll bar for one axle. It pushes the two wheels apart in force in proportion to their
/// difference in suspension travel.
/// </summary>
public class scriptRollbar : MonoBehaviour 
{
	// Public references to wheels:
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	
	public float AntiRoll = 5000.0f;
	
	void FixedUpdate () 
	{
		WheelHit hit; 
		// Travel is 0 at full compression and 1 at full extension; a wheel in the air counts as 1.
		// With travelL 0.2 and travelR 0.6 the force is -2000, which pushes left up and right
		// down.
		float travelL = 1.0f;
		float travelR = 1.0f;
		
		bool groundedL = WheelL.GetGroundHit(out hit);
		
		if (groundedL) travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		// This line checks that the wheelrayCast has hit the ground, then sets the value of the suspension
		
		bool groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR) travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

		float antiRollForce = (travelL - travelR) * AntiRoll;
		// Force is applied only at a wheel that touches the ground.
		if (groundedL)
		rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
		if (groundedR)
		rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
	}
}
