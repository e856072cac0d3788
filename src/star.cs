/*
 * Hides cube at start, then shows it for two seconds after any collision.
 */
using UnityEngine;
using System.Collections;

public class star : MonoBehaviour {
	public GameObject cube;

	// Use this for initialization
	void Start () {
		cube.SetActive (false);
	}
	
	void OnCollisionEnter(Collision collision){



	cube.SetActive (true);
		// Each collision starts its own timer.
		StartCoroutine (wait ());
	}
	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		cube.SetActive (false);
	}
	
}
