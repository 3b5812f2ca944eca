using UnityEngine;

[System.Serializable]
public class testPurchase : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		//for end on purchase screen after complete
		if (PlayerPrefs.GetInt("purchased") == 1) {
				this.active = false;
				print("purchased");
			}
		print("purchased " + PlayerPrefs.GetInt("purchased"));
	}
}
