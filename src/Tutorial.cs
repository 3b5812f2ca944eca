/*
 * Tutorial screen input. Pressing O or space loads GameScreen, but only after two seconds have
 * passed since Start, and pressing A returns to TitleScreen. Both actions play plinkSound at this
 * object's position.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public OuyaPlayer player = OuyaPlayer.player01;
	public float timer;
	public AudioClip plinkSound;
	public Tutorial()
	{
			 
	}
	// Use this for initialization
	void Start () {
	OuyaInput.SetContinuousScanning(true);
	OuyaInput.UpdateControllers();
	// Marks when the screen started, for the two-second check below.
	timer = Time.time;	
	}
	
	// Update is called once per frame
	void Update () {
	
	OuyaInput.UpdateControllers();		
	if(OuyaInput.GetButtonDown(OuyaButton.O, player) || Input.GetKeyDown("space"))
	{
		// Example: Start at 10.0 and a press at 11.5 gives 1.5, so the press is ignored.
		if((Time.time - timer) > 2.0f)
		{
			AudioSource.PlayClipAtPoint(plinkSound, this.transform.position);
			Application.LoadLevel("GameScreen");
			
		}
	}
	
	if(OuyaInput.GetButtonDown(OuyaButton.A, player))
	{
			AudioSource.PlayClipAtPoint(plinkSound, this.transform.position);
		Application.LoadLevel("TitleScreen");
	}
	
	}
}
