using UnityEngine;

public class Weapon_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the world up axis at 100 degrees per second, frame-rate independent.
		transform.Rotate (Vector3.up * (100 * Time.deltaTime));
	}
}
