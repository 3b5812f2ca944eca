/*
 * Polls player1's controller each frame and stores the held state of the O, U, Y and A buttons and
 * the left-stick X axis in public fields. OnGUI draws a label for each flag that is set, plus the
 * axis value. Holding O, or pressing space, loads the GameScreen scene.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public bool continuousScan = true;
	public OuyaPlayer player1 = OuyaPlayer.player01; // the player should be mapped based on the controller that's being used
	public OuyaPlayer player2 = OuyaPlayer.player02; // the player should be mapped based on the controller that's being used	


	public float player1X;
	public bool p1O;
	public bool p1U;
	public bool p1Y;
	public bool p1A;
	public bool test;
	
	public void Start()
	{
		OuyaInput.SetContinuousScanning(continuousScan);
		OuyaInput.UpdateControllers();
	}
	
	public void Update()
	{
		OuyaInput.UpdateControllers();

		// The flags are cleared first, so each one shows only whether its button is held in the
		// current frame.
		p1O = false;
		p1U = false;
		p1Y = false;
		p1A = false;
		
		// The test field also forces p1O on, so the label can be shown without a controller.
		if(OuyaInput.GetButton(OuyaButton.O,player1) || test == true)	
			p1O = true;
		
		if(OuyaInput.GetButton(OuyaButton.U,player1))	
			p1U = true;
		
		if(OuyaInput.GetButton(OuyaButton.Y,player1))	
			p1Y = true;
			
		if(OuyaInput.GetButton(OuyaButton.A,player1))	
			p1A = true;
			
		player1X =	OuyaInput.GetAxis(OuyaAxis.LS_X, player1);
		
		
		// O is checked while it is held, but space only on the frame it goes down.
		if(OuyaInput.GetButton(OuyaButton.O, player1) || Input.GetKeyDown("space"))
		{
			
			Application.LoadLevel("GameScreen");
		}
		
	}
	
	
	/// <summary>
	/// Labels are stacked 40 pixels apart, starting at y = 10.
	/// </summary>
	public void OnGUI()
	{
		if(p1O)
			GUI.Label(new Rect(10,10,30,30), "p10" );
		
		if(p1U)
			GUI.Label(new Rect(10,50,30,30), "p1U" );	
		
		if(p1Y)
			GUI.Label(new Rect(10,90,30,30), "p1Y" );
			
		if(p1A)
			GUI.Label(new Rect(10,130,30,30), "p1A" );		
			
		GUI.Label(new Rect(10,170,110,30), "Player1X " + player1X);
	}
	
	
	
	
}
