/*
 * Each frame, activates mytransform once the saved Shoes value is 1.
 */
using UnityEngine;

public class Shoes : MonoBehaviour { 

	public GameObject mytransform;
	void Start () {
	
	}
	
	void Update () {
		if (PlayerPrefs.GetInt ("Shoes") == 1) {
			mytransform.SetActive(true);
		}
	}
}
