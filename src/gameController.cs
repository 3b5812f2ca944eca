/*
 * Declares an empty component that holds no fields and runs no code.
 */
using UnityEngine;

[System.Serializable]
public class gameController : MonoBehaviour {
	
}
