using UnityEngine;

public class AdvanceLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads the title scene on the first frame of whichever scene holds this object.
		Application.LoadLevel("TitleScreen");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
