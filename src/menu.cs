/*
 * Runs a two-item pause menu. TogglePause flips a pause flag, and Update uses it to freeze time
 * and bring the menu into view. BallUp and BallDown move a marker between selection 0 and 1. Click
 * either resumes or, for selection 1, saves the high score to PlayerPrefs, clears session state
 * and loads the title screen.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {
	public bool paused = false;
	public Transform ball;
	public int currentSelection = 0;
	/// <summary>
	/// The marker's starting local height, restored on every Click so the next pause opens at
	/// selection 0's position.
	/// </summary>
	private float ballStartPosition;
	bool calibrating = false;
	int numPlayers = 0;
	UnityScript.Lang.Array tempPlayers = new UnityScript.Lang.Array();
	int playerCalibrationIndex = 0;
	
	public AudioClip plink;
	public AudioClip chordSound;

	void Start () {
		ballStartPosition = ball.transform.localPosition.y;
	}

	void Update () {
		Vector3 menuPosition = transform.position;
		if (paused == true) {
			// This is re-applied every frame, so the pause flag alone decides the time scale and
			// the menu's x.
			Time.timeScale = 0;
			menuPosition.x = 0;
		} else {
			Time.timeScale = 1;
			menuPosition.x = -100;
		}
		transform.position = menuPosition;
	}

	public void TogglePause () {
		if (paused == true) {
			paused = false;
		} else {
			paused = true;
		}
	}

	public void Click () {
		Vector3 ballPosition = ball.transform.localPosition;
		ballPosition.y = ballStartPosition;
		ball.transform.localPosition = ballPosition;
		// Selection 0 is resume. It leaves currentSelection at 0, so the selection 1 branch below
		// cannot also run.
		if (currentSelection == 0) {
			Time.timeScale = 1;
			paused = false;
			currentSelection = 0;
		}
		if (currentSelection == 1) {
			currentSelection = 0;
			paused = false;
			Time.timeScale = 1;
			ResetVariables();
			Application.LoadLevel("TitleScreen");
		}
		AudioSource.PlayClipAtPoint(chordSound, transform.position);

	}

	public void BallDown () {
		if (currentSelection < 1) {
			Vector3 ballPosition = ball.transform.localPosition;
			// Each step is 0.26 units. Going from selection 0 to 1 moves the marker down once, and
			// further presses are ignored.
			ballPosition.y -= 0.26f;
			ball.transform.localPosition = ballPosition;
			currentSelection += 1;
			AudioSource.PlayClipAtPoint(plink, transform.position);
		}
	}

	public void BallUp () {
		if (currentSelection > 0) {
			Vector3 ballPosition = ball.transform.localPosition;
			ballPosition.y += 0.26f;
			ball.transform.localPosition = ballPosition;
			currentSelection -= 1;
			AudioSource.PlayClipAtPoint(plink, transform.position);

		}
	}
	public void ResetVariables () {
	//updating score for use by progression variable
	GameObject persistent = GameObject.Find("persistent");
	persistentScript pScript = persistent.GetComponent(typeof(persistentScript)) as persistentScript;
	//set to same as progression to overwrite the personal high score for the session
	if(pScript.progression == 0){
		PlayerPrefs.SetInt("player1HighScore0", pScript.player1HighScore);
	}
	if(pScript.progression == 1){
		PlayerPrefs.SetInt("player1HighScore1", pScript.player1HighScore);
	}
	if(pScript.progression == 2){
		PlayerPrefs.SetInt("player1HighScore2", pScript.player1HighScore);
	}
	if(pScript.progression == 3){
		PlayerPrefs.SetInt("player1HighScore3", pScript.player1HighScore);
	}
	if(pScript.progression == 4){
		PlayerPrefs.SetInt("player1HighScore4", pScript.player1HighScore);
	}
	if(pScript.progression == 5){
		PlayerPrefs.SetInt("player1HighScore5", pScript.player1HighScore);
	}
	if(pScript.progression == 6){
		PlayerPrefs.SetInt("player1HighScore6", pScript.player1HighScore);
	}
	if(pScript.progression == 7){
		PlayerPrefs.SetInt("player1HighScore7", pScript.player1HighScore);
	}
	PlayerPrefs.Save();
	pScript.player1Ready = false;
	pScript.player1Score = 0;
	pScript.progression = 0;
	pScript.stage = 0;
	pScript.difficulty = 0;
	}

	void OnGUI () {

	}

}
