using UnityEngine;

/// <summary>
/// Spins 30 degrees per second about z, independent of frame rate.
/// </summary>
[System.Serializable]
public class donutRotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(new Vector3 (0, 0, 30) * Time.deltaTime); 
	
	}
}
