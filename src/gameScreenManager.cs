/*
 * Polls controllers every frame; player one's MENU button or Escape sends TogglePause to the
 * object named Menu.
 */
using UnityEngine;

[System.Serializable]
public class gameScreenManager : MonoBehaviour {
	bool continuousScan = true;

	void Start () {
		OuyaInput.SetContinuousScanning (continuousScan);
		OuyaInput.UpdateControllers ();
	}
	
	void Update () {
		OuyaInput.UpdateControllers ();
		if (OuyaInput.GetButtonDown (OuyaButton.MENU, OuyaPlayer.player1) || Input.GetKeyDown ("escape"))
			GameObject.Find ("Menu").SendMessage ("TogglePause");
	}
}
