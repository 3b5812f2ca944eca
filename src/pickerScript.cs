using UnityEngine;

[System.Serializable]
public class pickerScript : MonoBehaviour {
	public int x;
	public int y;
	public OuyaPlayer player = OuyaPlayer.player1;
	/// <summary>
	/// Time of the last cursor move. A held stick repeats at most once a second, and -1 allows an
	/// immediate move.
	/// </summary>
	float clickTimer = -1;

	public GameObject go;
	public persistentScript pScript;
	public Transform progSelect;
	public Transform stageSelect;
	public Transform difficultySelect;
	public Transform buyButton;
	public AudioClip plink;
	public AudioClip chordSound;
	GameObject IAPObject;
	public Transform locked;
	public Transform progressSelect;

	void Start () {
		OuyaInput.SetContinuousScanning (true);
		OuyaInput.UpdateControllers ();
		go = GameObject.Find("persistent");
		pScript = go.GetComponent(typeof(persistentScript)) as persistentScript;
	}
	
	void Update () {
		OuyaInput.UpdateControllers ();

		//button combination clearing the purchase
		if(OuyaInput.GetButton(OuyaButton.Y, player) && OuyaInput.GetButton(OuyaButton.U, player) && OuyaInput.GetButton(OuyaButton.A, player)){
			PlayerPrefs.DeleteKey("purchased");
			PlayerPrefs.Save();
		}

		//button combination setting the purchase
		if(OuyaInput.GetButton(OuyaButton.DR, player) && OuyaInput.GetButton(OuyaButton.Y, player) && OuyaInput.GetButton(OuyaButton.U, player) && OuyaInput.GetButton(OuyaButton.A, player)){
			PlayerPrefs.SetInt("purchased", 1);
			PlayerPrefs.Save();
		}

		//restricting option changes to level mode
		if(y == 0){
			progressSelect.active = true;
		} else {
			progressSelect.active = false;
		}

		//Hides Buy Button if it has already been purchased
		if(PlayerPrefs.HasKey("purchased")){
			buyButton.active = false;
		} else { 
			buyButton.active = true;
		}

		//locks settings if not yet purchased
		locked.active = false;
		// The lock shows only when the game is not purchased and progression is above 0.
		if(PlayerPrefs.HasKey("purchased")){
			buyButton.active = false;
			locked.active = false;
		} else if(pScript.progression > 0){
			locked.active = true;
		}

		//placing cursor at top if it accidentally gets moved and points to something nonexistant
		if(y == 0){
			// Row 0 holds a single item, so the cursor is pinned to the middle column.
			x = 1;
			SetPositionX(transform, 11.26f);
		}

		//controller movement inputs
		if(Time.time - clickTimer >= 1){
			if(OuyaInput.GetButtonDown(OuyaButton.DR, player) || (OuyaInput.GetAxis(OuyaAxis.LX, player) > 0.1f))
			{
				//pick increase on all except the first selection
				//sound is put before changes to make sure it is the sound in the vacated position is the one played
				if(y == 0){
					//bypass for level select due to unique page
					if(pScript.progression >= 0 && pScript.progression < 7){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					// Progression is clamped to 0 to 7, eight levels in all.
					pScript.progression = pScript.progression + 1;
					if(pScript.progression > 7){
						pScript.progression = 7;
					}
				} else{
					//sound on right pick click, and purchase page edge left cases
					if(y > 0 && y < 3 && x >= 0 && x < 2){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					//if the page purchase is highlighted, special cases for left/right
					if(y == 3 && x == 0 && !PlayerPrefs.HasKey("purchased")){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					x = x + 1;
					// Columns are 31.86 apart: x 0, 1 and 2 sit at -20.6, 11.26 and 43.12.
					SetPositionX(transform, transform.position.x + 31.86f);
					if(x > 2){
						x = 2;
						SetPositionX(transform, 43.12f);
					}
				} 
				clickTimer = Time.time;
			}
			if(OuyaInput.GetButtonDown(OuyaButton.DL, player) || (OuyaInput.GetAxis(OuyaAxis.LX, player) < -0.1f))
			{
				//pick decrease
				if(y == 0){
					//bypass for level select due to unique page
					if(pScript.progression > 0 && pScript.progression <= 7){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					pScript.progression = pScript.progression - 1;
					if(pScript.progression < 0){
						pScript.progression = 0;
					}
				} else {
					if(y > 0 && y < 3 && x > 0 && x <= 2){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					//if the page purchase is highlighted, special cases for left/right
					if(y == 3 && x == 1){
						AudioSource.PlayClipAtPoint(plink, transform.position);
					}
					x = x - 1;
					SetPositionX(transform, transform.position.x - 31.86f);
					if(x < 0){
						x = 0;
						SetPositionX(transform, -20.6f);
					}
				}
				clickTimer = Time.time;
			}
			if(OuyaInput.GetButtonDown(OuyaButton.DU, player) || (OuyaInput.GetAxis(OuyaAxis.LY, player) < -0.1f))
			{
				//up category
				if(y < 3){
					AudioSource.PlayClipAtPoint(plink, transform.position);
				}
				y = y + 1;
				// Rows are 13.09193 apart. A higher y sits lower on screen, and overshooting snaps
				// to the play column of row 3.
				SetPositionY(transform, transform.position.y - 13.09193f);
				if(y > 3){
					y = 3;
					x = 0;
					SetPositionY(transform, -20.93579f);
					SetPositionX(transform, -20.6f);
				}
				clickTimer = Time.time;
			}
			if(OuyaInput.GetButtonDown(OuyaButton.DD, player) || (OuyaInput.GetAxis(OuyaAxis.LY, player) > 0.1f))
			{
				//lower category
				if(y > 0){
					AudioSource.PlayClipAtPoint(plink, transform.position);
				}
				// On row 0, down only re-centres the cursor and does not change rows.
				if(y == 0){
					x = 1;
					SetPositionX(transform, 11.26f);
				} else {
					y = y - 1;
					//restoring middle position from being below purchase page
					if(y == 0){
						x = 1;
						SetPositionX(transform, 11.26f);
					}
					SetPositionY(transform, transform.position.y + 13.09193f);
					if(y < 0){
						y = 0;
						SetPositionY(transform, 18.34f);
					}
				}
				clickTimer = Time.time;
			}
		}
		
		//bouncy cursor on purchase page
		if(y == 3){
			// Once purchased only play is offered, so x is held at 0. Otherwise x cannot pass the
			// buy column.
			if(PlayerPrefs.HasKey("purchased")){
				x = 0;
				SetPositionX(transform, -20.6f);
			} else if(x > 1){
				x = 1;
				SetPositionX(transform, 11.26f);
			}
		}

		//updating the progression graphic
		progSelect.renderer.material.SetTextureOffset("_MainTex", new Vector2(pScript.progression * 0.125f, 0));
	
		//transfering from game screen to other screen clicks, and reseting clickTimer so sideways selector can be instantly pressed again
		if(Mathf.Abs(OuyaInput.GetAxis(OuyaAxis.LX, player)) < 0.1f && Mathf.Abs(OuyaInput.GetAxis(OuyaAxis.LY, player)) < 0.1f){
			clickTimer = -1;
		}

		//selection press
		if(OuyaInput.GetButtonDown(OuyaButton.O, player)){
			AudioSource.PlayClipAtPoint(chordSound, transform.position);
			print("Pressed");
			if(y == 1 && x == 0){
				//changing background according to selection
				pScript.stage = 0;
				SetPositionX(stageSelect.transform, -20.6f);
			}
			if(y == 1 && x == 1){
				pScript.stage = 1;
				SetPositionX(stageSelect.transform, 11.26f);
			}
			if(y == 1 && x == 2){
				pScript.stage = 2;
				SetPositionX(stageSelect.transform, 43.12f);
			}
			if(y == 2 && x == 0){
				pScript.difficulty = 0;
				SetPositionX(difficultySelect.transform, -20.6f);
				// Each difficulty step doubles baseSpeed: 0.1, 0.2, then 0.4.
				pScript.baseSpeed = 0.1f;
			}
			if(y == 2 && x == 1){
				pScript.difficulty = 1;
				SetPositionX(difficultySelect.transform, 11.26f);
				pScript.baseSpeed = 0.2f;
			}
			if(y == 2 && x == 2){
				pScript.difficulty = 2;
				SetPositionX(difficultySelect.transform, 43.12f);
				pScript.baseSpeed = 0.4f;
			}
			if(y == 3 && x == 0){
				//checking for purchase
				if(PlayerPrefs.HasKey("purchased")){
					// A high score below 50 sends the player to the tutorial instead of the game.
					if(pScript.player1HighScore < 50){
						Application.LoadLevel("Tutorial");
					} else {
						Application.LoadLevel("GameScreen");
					}
				} else {
					//locking play
					pScript.progression = 0;
					if(pScript.player1HighScore < 50){
						Application.LoadLevel("Tutorial");
					} else {
						Application.LoadLevel("GameScreen");
					}
				}
			}
			if(y == 3 && x == 1){
				// The purchase runs by message, so an object named IAP must exist in the scene.
				IAPObject = GameObject.Find("IAP");
				//this activates the purchase logic on the IAP object
				IAPObject.SendMessage("BuyFullGame");
			}
		}
	}

	/// <summary>
	/// Changes only one world axis and keeps the other two.
	/// </summary>
	void SetPositionX (Transform target, float value) {
		Vector3 position = target.position;
		position.x = value;
		target.position = position;
	}

	void SetPositionY (Transform target, float value) {
		Vector3 position = target.position;
		position.y = value;
		target.position = position;
	}
}
