/*
 * Each frame, places this object at the wheel's contact point and switches particle emission on or
 * off according to sideways slip. A ray is cast down from the wheel centre. On a hit, the object
 * sits one wheel radius above the hit point; on a miss, it sits at full suspension extension.
 * Emission uses a band between 0.75 and 0.8, so the rate does not flicker near one threshold.
 */
using UnityEngine;

public class SkidMarks2 : MonoBehaviour {
	
	public WheelCollider CorrespondingCollider;
	
	public GameObject skidMarkPrefab;
	public ParticleSystem myParticles;
	
	// Use this for initialization
	void Start () {
	// Overwrites any inspector value with the ParticleSystem found on skidMarkPrefab.
	myParticles = skidMarkPrefab.GetComponent(typeof(ParticleSystem)) as ParticleSystem;	
	
	}
	
	// Update is called once per frame - as above - lines with wheel just sporadic and not visable enough
	void Update () {
		
		RaycastHit hit;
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
			
		// Between 0.75 and 0.8 neither branch runs, so the previous rate is kept. Example: slip
		// 0.78 after 0.9 keeps 50; slip 0.78 after 0.5 keeps 0.
		if((Mathf.Abs(lateralHit.sidewaysSlip ))>0.8f)
		{
				myParticles.emissionRate = 50f; 
		}
		else if ((Mathf.Abs(lateralHit.sidewaysSlip ))<=0.75f)
		{
				myParticles.emissionRate = 0f; 		
		}
	}
}
