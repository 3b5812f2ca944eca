using UnityEngine;

/// <summary>
/// Removes its object 3 seconds after it spawns, for example an explosion.
/// </summary>
[System.Serializable]
public class destroyParticle : MonoBehaviour {
	
	public float timer;
	
	// Use this for initialization
	void Start () {
	timer = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Time.time - timer > 3)
			Object.Destroy(this.gameObject);
	}
}
