/*
 * Destroys its own game object once the attached particle system is no longer alive.
 */
using UnityEngine;

[System.Serializable]
public class particleDestroy : MonoBehaviour {
	ParticleSystem ps; 

	void Start () {
		ps = GetComponent (typeof(ParticleSystem)) as ParticleSystem;

	}

	void Update () {
		if (ps != null && ps.IsAlive() == false) {
			Destroy (gameObject); 		
		}
	}
}
