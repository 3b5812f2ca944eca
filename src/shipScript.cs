/*
 * Turns the ship toward a target every frame and pushes the bullet forward while firing is on. On
 * touching the asteroid, it shows the game-over text, spawns an explosion and moves the ship far
 * away.
 */
using UnityEngine;

[System.Serializable]
public class shipScript : MonoBehaviour {
	public GameObject targetGameObject;
	public GameObject bullet;
	public GameObject asteroid;
	public Transform explosion;
	public TextMesh textGameOver;
	public bool firing = false;

	public AudioClip explosionFail;

	void Start () {
	
	}

	void Update () {
		transform.LookAt(targetGameObject.transform);
		if (firing == true) {
			// The bullet moves 200 units per second along its own forward axis.
			bullet.transform.Translate(200 * Vector3.forward * Time.deltaTime);
		}
	}

	public void Fire () {
		firing = true;
	}

	public void CeaseFire () {
		firing = false;
	}

	void OnTriggerEnter (Collider collision) {
		if (collision.gameObject == asteroid) {
			print("SHIPHIT");
			// The fail sound plays only on the first hit, while the game-over text is still
			// hidden.
			if (textGameOver.active == false) {
				AudioSource.PlayClipAtPoint(explosionFail, transform.position);
			}
			textGameOver.active = true;
			Instantiate(explosion, transform.position, transform.rotation);
			transform.position = new Vector3(1000,1000,1000);

		}
	}
}
