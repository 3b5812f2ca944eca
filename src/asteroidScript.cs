/*
 * Drives one asteroid that flies at the ship carrying a chord the player must play to shoot it.
 * Start reads the saved high score for the current progression, aims at the ship and picks the
 * first two chords. Update then moves it each frame and, on any listed button, sends Fire to the
 * ship and plays the current chord's clip. The bullet's NewPosition call scores the hit, moves the
 * asteroid to the spawn point drawn last time, draws the next one, re-aims and advances the
 * chords. Score, high score, base speed, progression, stage and difficulty all live on the shared
 * persistentScript.
 */
using UnityEngine;

[System.Serializable]
public class asteroidScript : MonoBehaviour {

	//floats
	public float startTimer; // gets set in Start()
	public float respawnTimer;// gets set in Start()
	public float speed = 0.1f; // default is 0.1, gets set in Start, is set in NewPosition()
	/// <summary>
	/// Distance from the asteroid to the ship, refreshed every unpaused frame; under 60 it makes
	/// the chord tab visible.
	/// </summary>
	public float distance;
	
	// GameObjects
	public GameObject shipTarget; // gets set in Start. is set to ship at runtime
	public GameObject go; // gets set to persistent at runtime
	public GameObject tabs; // is set to Tabs in the prefab
	
	// persistentScript
	public persistentScript pScript; // is pointed to persistentScript in Start
	
	// Vector3 
	public Vector3 dir; // gets set in SetDirection()
	
	//bool
	public bool buttonPressed; // is set in checkbuttons
	
	// prefabs
	public GameObject explosion; // assigned in inspector
	
	//textbox
	public TextMesh textChord; // assigned in prefab
	/// <summary>
	/// Label for nextChord; NewPosition moves it to the next spawn point and hides it, and Update
	/// shows it again once the asteroid is well inside the play area.
	/// </summary>
	public TextMesh textNextChord; // assigned in prefab
	public TextMesh textScore; // assigned in prefab
	public TextMesh textHighScore; // assigned in prefab
	public TextMesh textGameOver; // assigned in prefab
	
	//string
	public string chord = "EMPTY";
	
	/// <summary>
	/// The chord queued after the current one; the next ChooseChord call copies it into chord
	/// before drawing a new one.
	/// </summary>
	public string nextChord ="";
	
	// ints
	public int nextChordX = -110;
	/// <summary>
	/// Together with nextChordX, this is where the asteroid reappears on its next hit; NewPosition
	/// moves it there and then draws a fresh point.
	/// </summary>
	public int nextChordZ = -46;
	
	// material
	public Material myMaterial1; // assigned in prefab
	/// <summary>
	/// Reassigned to myQuad on each respawn, then shifted by 0, 0.25, 0.5 or 0.75 across its width
	/// to pick a skin.
	/// </summary>
	public Material myAsteroidMaterial; // assigned in prefab
	
	// transform
	public Transform myQuad; // assigned in prefab, is GoldCircle
	
	//this chord set
	public OuyaPlayer player = OuyaPlayer.player1;
	
	// my bool
	public bool pressed;
	
	/// <summary>
	/// Looked up by name in Start; it receives BallUp, BallDown and Click from MenuStuff while the
	/// game is paused.
	/// </summary>
	private GameObject menuObject;
	private menu myMenu;
	
	// AudioClips
	public AudioClip EmChord;
	public AudioClip AmChord;
	public AudioClip GChord;
	public AudioClip CChord;
	public AudioClip DmChord;
	public AudioClip FChord;
	public AudioClip B5Chord;
	public AudioClip E5Chord;
	public AudioClip A5Chord;
	public AudioClip F5Chord;
	public AudioClip G5Chord;
	public AudioClip C5Chord;
	public AudioClip D5Chord;
	public AudioClip AChord;
	public AudioClip Bb5Chord;
	public AudioClip GmChord;
	public AudioClip EChord;
	public AudioClip FsmChord;
	public AudioClip GsmChord;
	public AudioClip BChord;
	public AudioClip CsmChord;
	public AudioClip DChord;
	public AudioClip BmChord;
	public AudioClip Fs7Chord;
	public AudioClip A7Chord;
	public AudioClip B7Chord;
	public AudioClip BbChord;
	public AudioClip C7Chord;
	public AudioClip D7Chord;
	public AudioClip E7Chord;
	public AudioClip G7Chord;
	
	/// <summary>
	/// Played at the asteroid's position in NewPosition, just before it moves away.
	/// </summary>
	public AudioClip explode;
	
	// Use this for initialization
	void Start () {
		
		// Needs scene objects named Menu, persistent and ship; Find returns null for a missing
		// name, and the next access on it throws.
		menuObject = GameObject.Find("Menu");
		myMenu = (menu)menuObject.GetComponent(typeof(menu));
		
		// initial setup
		startTimer = Time.time;	
		respawnTimer = Time.time;
		go = GameObject.Find("persistent");
		pScript = (persistentScript)go.GetComponent(typeof(persistentScript));	
	
		// set the highscore!!!
		if(pScript.progression == 0)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore0");
		
		// Each progression from 0 to 7 has its own saved key, which the game-over screen writes
		// back. PlayerPrefs.GetInt gives 0 for a key never saved, and any other progression leaves
		// player1HighScore as it was.
		if(pScript.progression == 1)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore1");
		
		if(pScript.progression == 2)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore2");
		
		if(pScript.progression == 3)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore3");
		
		if(pScript.progression == 4)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore4");
		
		if(pScript.progression == 5)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore5");
		
		if(pScript.progression == 6)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore6");
		
		if(pScript.progression == 7)
		pScript.player1HighScore = PlayerPrefs.GetInt("player1HighScore7");
	
		// startTimer was just set to Time.time, so here speed equals baseSpeed. The same formula
		// in NewPosition adds 0.0005 per second played; for example, after 200 seconds a base of
		// 0.1 becomes 0.2.
		speed = pScript.baseSpeed + (Time.time - startTimer) * 0.0005f;	
		
		// after setup
		shipTarget = GameObject.Find("ship");
		// dir is not normalised, so Translate covers dir * speed each second and the trip takes
		// about 1/speed seconds whatever the spawn distance (10 s at speed 0.1), as long as the
		// ship stays put.
		dir = shipTarget.transform.position - transform.position;
		// chord is still "EMPTY" here, which makes ChooseChord fill both chord and nextChord.
		ChooseChord();
		
		// Shows the loaded best score before any hit; NewPosition refreshes it after each one.
		textHighScore.text = pScript.player1HighScore.ToString("F0");
		
		// The tab sheet is an 8 by 4 grid, so one cell is 0.125 wide and 0.25 tall.
		tabs.renderer.material.SetTextureScale("_MainTex", new Vector2(0.125f, 0.25f));
		
		// we are finished!
	}
	
	// Update is called once per frame
	void Update () {
		
		// While paused, the pad steers the menu and the asteroid freezes, because Translate is
		// skipped.
		// am i paused?
		if(myMenu.paused)
		MenuStuff();
		else{
		
			// The next-chord label appears once the asteroid is inside x from -111 to 111 and z
			// from -45 to 45. Every spawn point NewPosition can pick, and the initial one at z =
			// -46, lies outside that box, so the label stays hidden right after a respawn.
			if (transform.position.x > -111 && transform.position.x < 111 && transform.position.z > -45 && transform.position.z < 45)
				textNextChord.active = true;

		transform.Translate(dir * Time.deltaTime * speed );
		
		distance = Vector3.Distance(transform.position, shipTarget.transform.position);
		// At difficulty 0 the chord tab always shows; at higher difficulties it shows only within
		// 60 units of the ship.
		if(distance < 60 || pScript.difficulty == 0 )
			tabs.renderer.active = true;
		else
			tabs.renderer.active = false;
		
		//checkMyButtons
	
		CheckButtons();
		
		// buttonPressed is true for one frame per press, because CheckButtons clears it first. The
		// chord strings must match ChooseChord's exactly, leading space included as in " G"; a
		// string with no case fires without a sound.
		if(buttonPressed == true){
			shipTarget.SendMessage("Fire");
			switch(chord){
				case "Em": AudioSource.PlayClipAtPoint(EmChord, transform.position); break;
				case "Am": AudioSource.PlayClipAtPoint(AmChord, transform.position); break;
				case " G": AudioSource.PlayClipAtPoint(GChord, transform.position); break;
				case " C": AudioSource.PlayClipAtPoint(CChord, transform.position); break;
				case "Dm": AudioSource.PlayClipAtPoint(DmChord, transform.position); break;
				case " F": AudioSource.PlayClipAtPoint(FChord, transform.position); break;
				case "B5": AudioSource.PlayClipAtPoint(B5Chord, transform.position); break;
				case "E5": AudioSource.PlayClipAtPoint(E5Chord, transform.position); break;
				case "A5": AudioSource.PlayClipAtPoint(A5Chord, transform.position); break;
				case "F5": AudioSource.PlayClipAtPoint(F5Chord, transform.position); break;
				case "G5": AudioSource.PlayClipAtPoint(G5Chord, transform.position); break;
				case "C5": AudioSource.PlayClipAtPoint(C5Chord, transform.position); break;
				case "D5": AudioSource.PlayClipAtPoint(D5Chord, transform.position); break;
				case " A": AudioSource.PlayClipAtPoint(AChord, transform.position); break;
				case "Bb5": AudioSource.PlayClipAtPoint(Bb5Chord, transform.position); break;
				case "Gm": AudioSource.PlayClipAtPoint(GmChord, transform.position); break;
				case " E": AudioSource.PlayClipAtPoint(EChord, transform.position); break;
				case "F#m": AudioSource.PlayClipAtPoint(FsmChord, transform.position); break;
				case "G#m": AudioSource.PlayClipAtPoint(GsmChord, transform.position); break;
				case " B": AudioSource.PlayClipAtPoint(BChord, transform.position); break;
				case "C#m": AudioSource.PlayClipAtPoint(CsmChord, transform.position); break;
				case " D": AudioSource.PlayClipAtPoint(DChord, transform.position); break;
				case "Bm": AudioSource.PlayClipAtPoint(BmChord, transform.position); break;
				case "F#7": AudioSource.PlayClipAtPoint(FsmChord, transform.position); break;
				case "A7": AudioSource.PlayClipAtPoint(A7Chord, transform.position); break;
				case "B7": AudioSource.PlayClipAtPoint(B7Chord, transform.position); break;
				case "Bb": AudioSource.PlayClipAtPoint(BbChord, transform.position); break;
				case "C7": AudioSource.PlayClipAtPoint(C7Chord, transform.position); break;
				case "D7": AudioSource.PlayClipAtPoint(D7Chord, transform.position); break;
				case "E7": AudioSource.PlayClipAtPoint(E7Chord, transform.position); break;
				case "G7": AudioSource.PlayClipAtPoint(G7Chord, transform.position); break;
				}
			}
		}
	}
	
	public void NewPosition(){
		// Spawns the explosion and sound where the asteroid was hit, before it is moved away.
		Instantiate(explosion, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(explode, transform.position);
		
		// change our position
		Vector3 myPos = transform.position;
		// Moves to the spawn point drawn on the previous hit, where the label has already been
		// waiting; y is kept.
		myPos.x = nextChordX;
		myPos.z = nextChordZ;
		transform.position = myPos;
		// Integer Random.Range excludes its upper bound, so randomVar is 1 to 4: left edge, top,
		// bottom or right edge, with a random coordinate along it. For example, case 1 gives x =
		// -130 and z from -73 to 55.
		int randomVar = Random.Range(1,5);
		switch(randomVar){
			case 1: 
				nextChordX = -130;
				nextChordZ = Random.Range (-73, 56);
			break;		
			case 2: 
				nextChordZ = 62; 
				nextChordX = Random.Range(-110, 110);
			break;		
			case 3: 
				nextChordZ = -62;
				nextChordX = Random.Range(-110, 110);
			break;		
			case 4: 
				nextChordX = 130; 
				nextChordZ = Random.Range(-73, 56);
			break;}
		
		int labelX = nextChordX;
		
		int labelZ = nextChordZ;
		
		// The label is clamped so it stays on screen; a spawn at x = 130, z = 62 puts it at x =
		// 62, z = 46.
		if(labelX < -80) labelX = -80;
		if(labelX > 62) labelX = 62;
		
		if(labelZ < -36) labelZ = -36;
		if(labelZ > 46) labelZ = 46;
		
		// Only x and z change, so the label keeps its own height.
		Vector3 textPos = textNextChord.transform.position;
		textPos.x = labelX;
		textPos.z = labelZ;
		textNextChord.transform.position = textPos;
		
		// turn the box off and set it into position
		textNextChord.active = false;
		
		// Recomputes speed from the total time since Start, so each respawn flies a little faster.
		speed = pScript.baseSpeed + (Time.time - startTimer) * 0.0005f;
		// No points are added once the game-over text is active.
		if(textGameOver.active == false){
			// Points fall from 10 with the seconds since the last respawn and scale by (difficulty
			// + 1) * 0.5, floored at 1, then truncated. A hit after 4 s gives 6 at difficulty 1
			// and 3 at difficulty 0; after 12 s it gives 1; after 4.5 s at difficulty 0 it gives
			// 2.75, truncated to 2.
			var calcScore = (10 - (Time.time - respawnTimer));
			calcScore *= (pScript.difficulty+1) * 0.5f;
			if(calcScore < 1)
				calcScore = 1;
			
			pScript.player1Score = pScript.player1Score + (int)calcScore;
		}
		// Resets the reference for the next hit's score whether or not points were added.
		respawnTimer = Time.time;
		textScore.text = pScript.player1Score.ToString("F0");
		
		// The high score only changes in memory here; the game-over screen saves it under the
		// per-progression key.
		if(pScript.player1Score > pScript.player1HighScore)
			pScript.player1HighScore = pScript.player1Score;
		
		textHighScore.text = pScript.player1HighScore.ToString("F0");
		
		// Must follow the move above so dir points from the new spawn point to the ship.
		SetDirection();
		ChooseChord();
		
		// Random.Range(0, 4) yields 0 to 3, so the offset is 0, 0.25, 0.5 or 0.75.
		float skinOffset = Random.Range(0, 4) * 0.25f;
		
		// now randomise the texture!
		myQuad.renderer.material = myAsteroidMaterial;
		myQuad.renderer.material.SetTextureOffset("_MainTex", new Vector2(skinOffset, 0));
		
		
	}
	
	/// <summary>
	/// Aims at where the ship is now. dir is not updated again until the next respawn, so the
	/// asteroid flies straight even if the ship moves.
	/// </summary>
	public void SetDirection(){
		dir = shipTarget.transform.position - transform.position;
		
		}
	
	/// <summary>
	/// Promotes nextChord to chord and draws a new nextChord by pScript.progression (0 to 7) and
	/// pScript.stage (0 to 2), then updates both labels and the tab image. Any other progression or
	/// stage leaves nextChord unchanged, so the same chord comes back.
	/// </summary>
	public void ChooseChord(){
		
		int rand =0;
		
		// On the first call chord is "EMPTY", so a nested call runs first: it copies the empty
		// nextChord into chord and draws nextChord, say "Em". Back here, chord becomes "Em" and a
		// second draw fills nextChord, so neither label starts empty. Setting "TEMP" stops the
		// nested call from recursing again.
		if(chord == "EMPTY"){
			chord = "TEMP";
			ChooseChord();
			}
		
		chord = nextChord;
		
		// Stage 0 picks evenly from three chords. Stage 1 draws 0 to 6, giving two new chords 2/7
		// each and the stage 0 chords 1/7 each. Stage 2 draws 0 to 7, giving one new chord 3/8 and
		// five others 1/8 each.
		switch(pScript.progression){
			case 0:
				switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "Em";
						if(rand == 1) nextChord = "Am";
						if(rand == 2) nextChord = " G";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = " C";
						if(rand == 2 || rand == 3) nextChord = "Dm";
						if(rand == 4) nextChord = "Em";
						if(rand == 5) nextChord = "Am";
						if(rand == 6) nextChord = " G";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = " F";
						if(rand == 3) nextChord = "Dm";
						if(rand == 4) nextChord = "Em";
						if(rand == 5) nextChord = "Am";
						if(rand == 6) nextChord = " G";
						if(rand == 7) nextChord = " C";
						
						break;
					
					}
					
				break;
				
				case 1:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "Em";
						if(rand == 1) nextChord = "Am";
						if(rand == 2) nextChord = "B5";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = " G";
						if(rand == 2 || rand == 3) nextChord = " C";
						if(rand == 4) nextChord = "Em";
						if(rand == 5) nextChord = "Am";
						if(rand == 6) nextChord = "B5";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = " D";
						if(rand == 3) nextChord = "Em";
						if(rand == 4) nextChord = "Am";
						if(rand == 5) nextChord = "B5";
						if(rand == 6) nextChord = " G";
						if(rand == 7) nextChord = " C";
						
						break;
					
					}
					
				break;
				
				case 2:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "E5";
						if(rand == 1) nextChord = "A5";
						if(rand == 2) nextChord = "F5";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = "G5";
						if(rand == 2 || rand == 3) nextChord = "C5";
						if(rand == 4) nextChord = "E5";
						if(rand == 5) nextChord = "A5";
						if(rand == 6) nextChord = "F5";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = "D5";
						if(rand == 3) nextChord = "E5";
						if(rand == 4) nextChord = "A5";
						if(rand == 5) nextChord = "F5";
						if(rand == 6) nextChord = "G5";
						if(rand == 7) nextChord = "C5";
						
						break;
					
					}
				break;
				
				case 3:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "Em";
						if(rand == 1) nextChord = "G5";
						if(rand == 2) nextChord = "C5";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = "Am";
						if(rand == 2 || rand == 3) nextChord = "D5";
						if(rand == 4) nextChord = "Em";
						if(rand == 5) nextChord = "G5";
						if(rand == 6) nextChord = "C5";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = "B5";
						if(rand == 3) nextChord = "Em";
						if(rand == 4) nextChord = "G5";
						if(rand == 5) nextChord = "C5";
						if(rand == 6) nextChord = "Am";
						if(rand == 7) nextChord = "D5";
						
						break;
					
					}
				break;
				
				case 4:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "F5";
						if(rand == 1) nextChord = " G";
						if(rand == 2) nextChord = "D5";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = " A";
						if(rand == 2 || rand == 3) nextChord = " C";
						if(rand == 4) nextChord = "F5";
						if(rand == 5) nextChord = " G";
						if(rand == 6) nextChord = "D5";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = "Bb5";
						if(rand == 3) nextChord = "F5";
						if(rand == 4) nextChord = " G";
						if(rand == 5) nextChord = "D5";
						if(rand == 6) nextChord = " A";
						if(rand == 7) nextChord = " C";
						
						break;
					
					}
				break;
					
				case 5:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "F5";
						if(rand == 1) nextChord = "Bb5";
						if(rand == 2) nextChord = "Am";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = " C";
						if(rand == 2 || rand == 3) nextChord = "Dm";
						if(rand == 4) nextChord = "F5";
						if(rand == 5) nextChord = "Bb5";
						if(rand == 6) nextChord = "Am";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = "Gm";
						if(rand == 3) nextChord = "F5";
						if(rand == 4) nextChord = "Bb5";
						if(rand == 5) nextChord = "Am";
						if(rand == 6) nextChord = " C";
						if(rand == 7) nextChord = "Dm";
						
						break;
					
					}
				break;
					
				case 6:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = " E";
						if(rand == 1) nextChord = " A";
						if(rand == 2) nextChord = "F#m";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = "G#m";
						if(rand == 2 || rand == 3) nextChord = " B";
						if(rand == 4) nextChord = " E";
						if(rand == 5) nextChord = " A";
						if(rand == 6) nextChord = "F#m";
						
						break;
						
					
					case 2:
						rand = Random.Range(0,8);
						
						if(rand < 3) nextChord = "C#m";
						if(rand == 3) nextChord = " E";
						if(rand == 4) nextChord = " A";
						if(rand == 5) nextChord = "F#m";
						if(rand == 6) nextChord = "G#m";
						if(rand == 7) nextChord = " B";
						
						break;
					
					}
				break;
					
				case 7:
					switch(pScript.stage){
					case 0: print("Updating") ; 
						
						rand = Random.Range(0,3);
						if(rand == 0) nextChord = "A7";
						if(rand == 1) nextChord = "B7";
						if(rand == 2) nextChord = "Bb";
						
					break;
					
					case 1:
						rand = Random.Range(0,7);
						
						if(rand < 2) nextChord = "C7";
						if(rand == 2 || rand == 3) nextChord = "D7";
						if(rand == 4) nextChord = "A7";
						if(rand == 5) nextChord = "B7";
						if(rand == 6) nextChord = "Bb";
						
						break;
						
					
					case 2:
						// This stage draws 0 to 8 instead: E7 and G7 get 2/9 each and the other
						// five chords 1/9 each.
						rand = Random.Range(0,9);
						
						if(rand < 2) nextChord = "E7";
						if(rand > 1 && rand < 4) nextChord = "G7";
						if(rand == 4) nextChord = "C7";
						if(rand == 5) nextChord = "D7";
						if(rand == 6) nextChord = "A7";
						if(rand == 7) nextChord = "B7";
						if(rand == 8) nextChord = "Bb";
						
						break;
					
					}
				break;
							
			}
		
		// chord is the one to play now; nextChord's label waits at the next spawn point.
		textChord.text = chord;
		textNextChord.text = nextChord;
		// The material is reassigned before setting the offset, which gives a fresh copy, so its
		// scale is set again. A chord with no entry below keeps the default offset.
		tabs.renderer.material = myMaterial1;
		tabs.renderer.material.SetTextureScale("_MainTex", new Vector2(0.125f, 0.25f));
		// Each offset picks an atlas cell: x is the column times 0.125, and y is 0.75, 0.5, 0.25
		// or 0 for the row whose v range starts there. For example, " C" is column 3 of the 0.75
		// row, at (0.375, 0.75).
		if(chord == "Em") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.75f));
		if(chord == "Am") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.125f, 0.75f));
		if(chord == " G") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.75f));
		if(chord == " C" ) tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.375f, 0.75f));
		if(chord == "Dm") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.75f));
		if(chord == " F") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.625f, 0.75f));
		if(chord == "B5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.75f));
		if(chord == " D") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.875f, 0.75f));
		if(chord == "E5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.5f));
		if(chord == "A5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.125f, 0.5f));
		if(chord == "F5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.5f));
		if(chord == "G5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.375f, 0.5f));
		if(chord == "C5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5f));
		if(chord == "D5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.625f, 0.5f));
		if(chord == " A" ) tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.5f));
		if(chord == "Bb5") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.875f, 0.5f));
		if(chord == "Gm") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0.25f));
		if(chord == " E" ) tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.125f, 0.25f));
		if(chord == "F#m") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.25f));
		if(chord == "G#m") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.375f, 0.25f));
		if(chord == " B" ) tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.25f));
		if(chord == "C#m") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.625f, 0.25f));
		if(chord == "Bm") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.25f));
		if(chord == "F#7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.875f, 0.25f));
		if(chord == "A7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
		if(chord == "B7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.125f, 0));
		if(chord == "Bb") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0));
		if(chord == "C7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.375f, 0));
		if(chord == "D7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0));
		if(chord == "E7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.625f, 0));
		if(chord == "G7") tabs.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0));
		
	}
	
	/// <summary>
	/// Sets buttonPressed if any listed pad button or the space key went down this frame.
	/// GetButtonDown and GetKeyDown report only the frame of the press, so holding a button fires
	/// once.
	/// </summary>
	public void CheckButtons(){
		
		buttonPressed = false;
		
		if( OuyaInput.GetButtonDown(OuyaButton.A, player) ) 
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.B, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.X, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.Y, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.L1, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.R1, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.DPAD_UP, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.DPAD_LEFT, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.DPAD_RIGHT, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.DPAD_DOWN, player) )
			buttonPressed = true;
		if( OuyaInput.GetButtonDown(OuyaButton.DPAD_CENTER, player) )
			buttonPressed = true;
		
		if( OuyaInput.GetButtonDown(OuyaButton.R2, player) )
			buttonPressed = true;
		
		if( OuyaInput.GetButtonDown(OuyaButton.THUMBL, player) )
			buttonPressed = true;
		
		if( OuyaInput.GetButtonDown(OuyaButton.THUMBR, player) )
			buttonPressed = true;
			
		if (Input.GetKeyDown ("space")) 
			buttonPressed = true;
				
		}
	
	/// <summary>
	/// While paused, the d-pad or the W and S keys move the menu selection and A or X clicks it, by
	/// sending messages to the Menu object.
	/// </summary>
	public void MenuStuff(){
		if(OuyaInput.GetButtonDown(OuyaButton.DPAD_DOWN, player) || Input.GetKeyDown("s")) menuObject.SendMessage("BallDown");
		if(OuyaInput.GetButtonDown(OuyaButton.DPAD_UP, player) || Input.GetKeyDown("w")) menuObject.SendMessage("BallUp");
		if(OuyaInput.GetButtonDown(OuyaButton.A, player) || Input.GetKeyDown("x")) menuObject.SendMessage("Click");
		}
	
}
