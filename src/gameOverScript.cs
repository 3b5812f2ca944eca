using UnityEngine;

/// <summary>
/// Game-over screen: waits 2 seconds, then on A saves the high score and returns to the title.
/// </summary>
[System.Serializable]
public class gameOverScript : MonoBehaviour {
	
	public float timer;
	public OuyaPlayer player = OuyaPlayer.player1;
	
	public GameObject go;
	public persistentScript pScript;
	
	void Start () {
		// we use these to stop accidental hits
		timer = Time.time;
		
		go = GameObject.Find("persistent");
		pScript = (persistentScript)go.GetComponent(typeof(persistentScript));	
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// the use of nested ifs is only to increase readability
		// over checking 2 things while also making a func call...
		
		if(Time.time - timer > 2){
			
			print ("over 2 secs");
			if(OuyaInput.GetButtonDown(OuyaButton.A, player)){
				print("Gameover pressed");
				// save the score!!!
				if(pScript.progression == 0)
				PlayerPrefs.SetInt("player1HighScore0", pScript.player1HighScore);
				
				if(pScript.progression == 1)
				PlayerPrefs.SetInt("player1HighScore1", pScript.player1HighScore);
				
				if(pScript.progression == 2)
				PlayerPrefs.SetInt("player1HighScore2", pScript.player1HighScore);
				
				if(pScript.progression == 3)
				PlayerPrefs.SetInt("player1HighScore3", pScript.player1HighScore);
				
				if(pScript.progression == 4)
				PlayerPrefs.SetInt("player1HighScore4", pScript.player1HighScore);
				
				if(pScript.progression == 5)
				PlayerPrefs.SetInt("player1HighScore5", pScript.player1HighScore);
				
				if(pScript.progression == 6)
				PlayerPrefs.SetInt("player1HighScore6", pScript.player1HighScore);
				
				if(pScript.progression == 7)
				PlayerPrefs.SetInt("player1HighScore7", pScript.player1HighScore);
				
				// Save flushes to disk now, so the score survives even if the app is killed before
				// it would otherwise be written.
				PlayerPrefs.Save();
				
				// The persistent object outlives scenes, so the run state is reset here before the
				// next game.
				pScript.player1Score = 0;
				pScript.progression = 0;
				pScript.stage = 0;
				pScript.difficulty = 0;
				
				Application.LoadLevel("TitleScreen"); 
			}
		}
	}
}
