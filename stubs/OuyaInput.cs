// Replacement for the OuyaInput controller library, written from its callers in src/. It reads each
// player's OUYA controller from the UnityEngine stand-in's Input under Unity's joystick names:
// "joystick N button K" for the buttons, "joystick N axis K" for the sticks, the D-pad and the
// triggers. Names that mean the same control are one value.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum OuyaPlayer { player01 = 1, player1 = player01, player02 = 2 }

public enum OuyaButton {
	O, A, U, Y, L1, R1, THUMBL, THUMBR, DPAD_CENTER, MENU, DPAD_UP, DPAD_DOWN, DPAD_LEFT, DPAD_RIGHT, R2,
	B = A, X = U, LB = L1, RB = R1, LS = THUMBL, RS = THUMBR, DU = DPAD_UP, DD = DPAD_DOWN, DL = DPAD_LEFT, DR = DPAD_RIGHT
}

/// <summary>Up and left read negative.</summary>
public enum OuyaAxis { LS_X, LS_Y, RS_X, RS_Y, DPAD_X, DPAD_Y, L2, R2, LX = LS_X, LY = LS_Y }

public enum OuyaJoystick { LS, RS, DPAD }

public enum OuyaTrigger { L2 = OuyaAxis.L2, R2 = OuyaAxis.R2 }

public enum DeadzoneType { circular, rescaled }

public static class OuyaInput {
	static bool continuousScanning;
	static DeadzoneType deadzoneType;
	static float deadzone;
	static float triggerThreshold;
	static int polledFrame = -1;
	static HashSet<(OuyaButton, OuyaPlayer)> held = new HashSet<(OuyaButton, OuyaPlayer)>();
	static HashSet<(OuyaButton, OuyaPlayer)> heldBefore = new HashSet<(OuyaButton, OuyaPlayer)>();

	/// <summary>With scanning off, GetButtonDown and GetButtonUp report nothing.</summary>
	public static void SetContinuousScanning(bool scanning) {
		continuousScanning = scanning;
	}

	public static void SetDeadzone(DeadzoneType type, float radius) {
		deadzoneType = type;
		deadzone = radius;
	}

	public static void SetTriggerThreshold(float threshold) {
		triggerThreshold = threshold;
	}

	/// <summary>Polls the buttons once a frame, however often it is called.</summary>
	public static void UpdateControllers() {
		if (polledFrame == Time.frameCount)
			return;
		polledFrame = Time.frameCount;
		heldBefore = held;
		held = new HashSet<(OuyaButton, OuyaPlayer)>();
		foreach (OuyaPlayer player in new[] { OuyaPlayer.player01, OuyaPlayer.player02 })
			foreach (OuyaButton button in Enum.GetValues(typeof(OuyaButton)))
				if (GetButton(button, player))
					held.Add((button, player));
	}

	public static bool GetButton(OuyaButton button, OuyaPlayer player) {
		float pressed;
		string name = InputName(button, player, out pressed);
		return Input.GetAxis(name) * pressed > 0.5f;
	}

	/// <summary>True for the whole frame in whose poll the button went down.</summary>
	public static bool GetButtonDown(OuyaButton button, OuyaPlayer player) {
		return continuousScanning && held.Contains((button, player)) && !heldBefore.Contains((button, player));
	}

	public static bool GetButtonUp(OuyaButton button, OuyaPlayer player) {
		return continuousScanning && !held.Contains((button, player)) && heldBefore.Contains((button, player));
	}

	public static float GetAxis(OuyaAxis axis, OuyaPlayer player) {
		return Input.GetAxis(InputName(axis, player));
	}

	/// <summary>The stick's two axes through the deadzone set by SetDeadzone.</summary>
	public static Vector2 GetJoystick(OuyaJoystick joystick, OuyaPlayer player) {
		OuyaAxis x = joystick == OuyaJoystick.LS ? OuyaAxis.LS_X : joystick == OuyaJoystick.RS ? OuyaAxis.RS_X : OuyaAxis.DPAD_X;
		float axisX = GetAxis(x, player);
		float axisY = GetAxis(x + 1, player);
		if (deadzoneType == DeadzoneType.rescaled)
			return CheckDeadzoneRescaled(axisX, axisY, deadzone);
		return CheckDeadzoneCircular(axisX, axisY, deadzone);
	}

	/// <summary>0 below the trigger threshold.</summary>
	public static float GetTrigger(OuyaTrigger trigger, OuyaPlayer player) {
		float value = GetAxis((OuyaAxis)trigger, player);
		return value < triggerThreshold ? 0 : value;
	}

	/// <summary>Zero inside the radius, the stick as it is outside it.</summary>
	public static Vector2 CheckDeadzoneCircular(float x, float y, float radius) {
		if (Math.Sqrt(x * x + y * y) < radius)
			return new Vector2(0, 0);
		return new Vector2(x, y);
	}

	/// <summary>Zero inside the radius; outside it, the length rescaled from radius..1 to 0..1.</summary>
	public static Vector2 CheckDeadzoneRescaled(float x, float y, float radius) {
		float length = (float)Math.Sqrt(x * x + y * y);
		if (length < radius)
			return new Vector2(0, 0);
		float scale = (length - radius) / (1 - radius) / length;
		return new Vector2(x * scale, y * scale);
	}

	/// <summary>Host side: Unity's name for the control behind a button, and the value that presses it.</summary>
	public static string InputName(OuyaButton button, OuyaPlayer player, out float pressed) {
		pressed = button == OuyaButton.DPAD_UP || button == OuyaButton.DPAD_LEFT ? -1 : 1;
		switch (button) {
			case OuyaButton.DPAD_UP:
			case OuyaButton.DPAD_DOWN: return InputName(OuyaAxis.DPAD_Y, player);
			case OuyaButton.DPAD_LEFT:
			case OuyaButton.DPAD_RIGHT: return InputName(OuyaAxis.DPAD_X, player);
			case OuyaButton.R2: return InputName(OuyaAxis.R2, player);
			default: return "joystick " + (int)player + " button " + (int)button;
		}
	}

	/// <summary>Host side: Unity's name for an axis.</summary>
	public static string InputName(OuyaAxis axis, OuyaPlayer player) {
		return "joystick " + (int)player + " axis " + ((int)axis + 1);
	}

	internal static void Reset() {
		continuousScanning = false;
		polledFrame = -1;
		held.Clear();
		heldBefore.Clear();
	}
}
