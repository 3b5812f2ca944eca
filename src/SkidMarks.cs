using UnityEngine;

/// <summary>
/// Keeps this object at one wheel's contact point and shows the skid mark object while that wheel
/// slides sideways.
/// </summary>
public class SkidMarks : MonoBehaviour 
{
	public WheelCollider CorrespondingCollider;
	
	// Skid Mark prealign
	public GameObject skidMarkPrefab;
	void Start ()
	{
		skidMarkPrefab.gameObject.active = false; 
	}
	
	// code to show skid marks below the wheel - this isn't the best way of doing it
	// this script for instance does not follow the 3d line effect – often called the u shape.
	// you COULD have background mapped so it look less clipped in the road.
	void Update () 
	{
		//CODE THAT LINES THE SKIDMARK WITH THE WHEEL THAT FOLLOWS THE PATH OF THE CAR
		
		RaycastHit hit;
		// Casts a ray down from the wheel centre as far as suspension plus radius. On a hit the
		// object sits one radius above the ground, otherwise at full suspension drop.
		Vector3 rayOrigin 
		 = CorrespondingCollider.transform.TransformPoint(
		   CorrespondingCollider.center);
		if (Physics.Raycast(rayOrigin, -
		  CorrespondingCollider.transform.up,
		  out hit, CorrespondingCollider.suspensionDistance +
		  CorrespondingCollider.radius))
		{
		  transform.position = hit.point +
		   CorrespondingCollider.transform.up *
		   CorrespondingCollider.radius;
		} else {
		  transform.position = rayOrigin - 
		    CorrespondingCollider.transform.up *
		    CorrespondingCollider.suspensionDistance;
		}		
		
		
		WheelHit lateralHit;
		CorrespondingCollider.GetGroundHit(out lateralHit);
		// Turns on above 0.8 and off at or below 0.75. Between the two thresholds the state is
		// kept, so it does not flicker around a single threshold.
		if((Mathf.Abs(lateralHit.sidewaysSlip ))>0.8f)
		{
			skidMarkPrefab.gameObject.active = true; 
		}
		else if ((Mathf.Abs(lateralHit.sidewaysSlip ))<=0.75f)
		{
			skidMarkPrefab.gameObject.active = false;
		}
	}
}
