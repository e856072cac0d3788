/*
 * On the first mouse press, shows the camera and canvas, then deactivates itself.
 */
using UnityEngine;

public class Skip : MonoBehaviour {

	public GameObject camera;
	public GameObject canvas;
	void Start () {
	

	}
	
	
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
			camera.SetActive (true);
			canvas.SetActive (true);
			gameObject.SetActive (false);
		}

	}
}
