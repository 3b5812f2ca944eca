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
	}
}
