using UnityEngine;

public class on_initail_cam : MonoBehaviour {

	public GameObject dog_main_cam;
	// Use this for initialization
	void OnEnable () {
		// Hides the main dog camera each time this object is enabled.
		dog_main_cam.SetActive (false);
	
	}
	
}
