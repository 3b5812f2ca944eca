using UnityEngine;

/// <summary>
/// On touching its own asteroid, the bullet resets and triggers the asteroid's respawn.
/// </summary>
[System.Serializable]
public class bulletScript : MonoBehaviour {

	public GameObject asteroid;
	public GameObject shipTarget;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collision){
		// colliding with the asteroid
		if(collision.gameObject == asteroid)
		{
			print ("HIT");
			// Sends the bullet back to its parent's origin before the ship is told to stop firing.
			transform.localPosition = new Vector3(0,0,0);
				
				// now tell ship stop firing
				shipTarget.SendMessage("CeaseFire");
			
			asteroid.SendMessage("NewPosition");

		}
		
	}
}
