/*
 * Reads one OUYA controller's full state every frame: raw axes, deadzone-processed stick vectors,
 * joystick vectors, trigger values, held buttons and, when continuous scanning is on, press and
 * release events. Start pushes the scan, deadzone and trigger settings into OuyaInput and then
 * polls once. Update polls again before any read, so every value it reads comes from the same
 * poll. Start and Update are virtual, so a subclass that overrides Update must call
 * UpdateControllers itself or call the base method, or its reads will not be refreshed.
 */
using UnityEngine;

[System.Serializable]
// assuming android, which only has one player
// your use case will be different
// the ability to remap input buttons will be similar
public class InputHandlerPattern : MonoBehaviour {

	/// <summary>
	/// Used in two places: passed to SetContinuousScanning once in Start, and checked every frame
	/// to gate the down and up reads. Changing it after Start only changes that gating, not the
	/// OuyaInput setting.
	/// </summary>
	public bool continuousScan = true;
	
	public OuyaPlayer player = OuyaPlayer.player01; // the player should be mapped based on the controller that's being used

	public DeadzoneType deadzoneType = DeadzoneType.circular;
	
	/// <summary>
	/// The same value goes to SetDeadzone in Start and is passed as the radius to the CheckDeadzone
	/// calls in Update, so both paths use one threshold.
	/// </summary>
	public float deadzone = 0.25f;
	/// <summary>
	/// Read only in Start, so changing it at runtime has no effect until the component starts
	/// again.
	/// </summary>
	public float triggerThreshold = 0.2f;
	
	public virtual void Start () {
		// The settings are applied before the first UpdateControllers so that the first poll
		// already uses them.
		OuyaInput.SetContinuousScanning(continuousScan);
		OuyaInput.SetDeadzone(deadzoneType, deadzone);
		OuyaInput.SetTriggerThreshold(triggerThreshold);
		OuyaInput.UpdateControllers();
	}
	
	public virtual void Update () {
		// Must come before the reads below; otherwise they return the previous frame's controller
		// state.
		OuyaInput.UpdateControllers();
		
		// get axis
		float axisLeftX = OuyaInput.GetAxis(OuyaAxis.LS_X, player);
		float axisLeftY = OuyaInput.GetAxis(OuyaAxis.LS_Y, player);
		float axisRightX = OuyaInput.GetAxis(OuyaAxis.RS_X, player);
		float axisRightY = OuyaInput.GetAxis(OuyaAxis.RS_Y, player);
		float directionPadX = OuyaInput.GetAxis(OuyaAxis.DPAD_X, player);
		float directionPadY = OuyaInput.GetAxis(OuyaAxis.DPAD_Y, player);
		float trigger1 = OuyaInput.GetAxis(OuyaAxis.L2, player);
		float trigger2 = OuyaInput.GetAxis(OuyaAxis.R2, player);
		
		
		// recommended processing
		Vector2 leftStickUsable = OuyaInput.CheckDeadzoneCircular(axisLeftX, axisLeftY, deadzone); 
		// The left stick goes through the circular check, while the right stick and d-pad go
		// through the rescaled check, all with the same deadzone value.
		Vector2 rightStickUsable = OuyaInput.CheckDeadzoneRescaled(axisRightX, axisRightY, deadzone);
		Vector2 directionPadUsable = OuyaInput.CheckDeadzoneRescaled(directionPadX, directionPadY, deadzone);
		
		
		// get joystick
		Vector2 leftStick = OuyaInput.GetJoystick(OuyaJoystick.LS, player);
		Vector2 rightStick = OuyaInput.GetJoystick(OuyaJoystick.RS, player);
		Vector2 directionPad = OuyaInput.GetJoystick(OuyaJoystick.DPAD, player);
		
		
		// get triggers
		float leftTrigger = OuyaInput.GetTrigger(OuyaTrigger.L2, player);
		float rightTrigger = OuyaInput.GetTrigger(OuyaTrigger.R2, player);
		
		// get buttons
		bool O = OuyaInput.GetButton(OuyaButton.O, player);
		bool U = OuyaInput.GetButton(OuyaButton.U, player);
		bool Y = OuyaInput.GetButton(OuyaButton.Y, player);
		bool A = OuyaInput.GetButton(OuyaButton.A, player);
		bool LB = OuyaInput.GetButton(OuyaButton.LB, player);
		bool RB = OuyaInput.GetButton(OuyaButton.RB, player);
		bool LS = OuyaInput.GetButton(OuyaButton.LS, player);
		bool RS = OuyaInput.GetButton(OuyaButton.RS, player);
		bool L1 = OuyaInput.GetButton(OuyaButton.L1, player);
		bool R1 = OuyaInput.GetButton(OuyaButton.R1, player);
		bool DPAD_UP = OuyaInput.GetButton(OuyaButton.DPAD_UP, player);
		bool DPAD_DOWN = OuyaInput.GetButton(OuyaButton.DPAD_DOWN, player);
		bool DPAD_LEFT = OuyaInput.GetButton(OuyaButton.DPAD_LEFT, player);
		
		
		// get button pressed and released events if continuousScan is true
		if(continuousScan)
		{
			// Press events are read only while continuousScan is true, matching the scanning mode
			// set in Start.
			bool ODown = OuyaInput.GetButtonDown(OuyaButton.O, player);
			bool UDown = OuyaInput.GetButtonDown(OuyaButton.U, player);
			bool YDown = OuyaInput.GetButtonDown(OuyaButton.Y, player);
			bool ADown = OuyaInput.GetButtonDown(OuyaButton.A, player);
			bool LBDown = OuyaInput.GetButtonDown(OuyaButton.LB, player);
			bool RBDown = OuyaInput.GetButtonDown(OuyaButton.RB, player);
			bool LSDown = OuyaInput.GetButtonDown(OuyaButton.LS, player);
			bool RSDown = OuyaInput.GetButtonDown(OuyaButton.RS, player);
			bool L1Down = OuyaInput.GetButtonDown(OuyaButton.L1, player);
			bool R1Down = OuyaInput.GetButtonDown(OuyaButton.R1, player);
			bool DUPDown = OuyaInput.GetButtonDown(OuyaButton.DPAD_UP, player);
			bool DDownDown = OuyaInput.GetButtonDown(OuyaButton.DPAD_DOWN, player);
			bool DLDown = OuyaInput.GetButtonDown(OuyaButton.DPAD_LEFT, player);
		}
		
		// Release events use the same gate, checked separately from the press block above.
		if(continuousScan)
		{
			bool OUp = OuyaInput.GetButtonUp(OuyaButton.O, player);
			bool UUp = OuyaInput.GetButtonUp(OuyaButton.U, player);
			bool YUp = OuyaInput.GetButtonUp(OuyaButton.Y, player);
			bool AUp = OuyaInput.GetButtonUp(OuyaButton.A, player);
			bool LBUp = OuyaInput.GetButtonUp(OuyaButton.LB, player);
			bool RBUp = OuyaInput.GetButtonUp(OuyaButton.RB, player);
			bool LSUp = OuyaInput.GetButtonUp(OuyaButton.LS, player);
			bool RSUp = OuyaInput.GetButtonUp(OuyaButton.RS, player);
			bool L1Up = OuyaInput.GetButtonUp(OuyaButton.L1, player);
			bool R1Up = OuyaInput.GetButtonUp(OuyaButton.R1, player);
			bool DUpUp = OuyaInput.GetButtonUp(OuyaButton.DPAD_UP, player);
			bool DDownUp = OuyaInput.GetButtonUp(OuyaButton.DPAD_DOWN, player);
			bool DLUp = OuyaInput.GetButtonUp(OuyaButton.DPAD_LEFT, player);
		}			
	}
}
