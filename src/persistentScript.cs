/*
 * Holds session state (score, high score, progression, stage, difficulty and base speed) on an
 * object that survives scene loads.
 */
using UnityEngine;

[System.Serializable]
public class persistentScript : MonoBehaviour {
	public bool player1Ready = false;
	public int player1Score = 0;
	public int player1HighScore = 0;
	public int progression = 0;
	public int stage = 0;
	public int difficulty = 0;
	public float baseSpeed = 0.05f;
	
	void Start () {
		// Passing the component keeps its whole game object.
		DontDestroyOnLoad(this);
		
		//setting up controller scanning here so that it persists
		OuyaInput.SetContinuousScanning (true);
		OuyaInput.UpdateControllers ();
	}

	void Update () {

	}
}
