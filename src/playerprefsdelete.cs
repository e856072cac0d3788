using UnityEngine;

public class playerprefsdelete : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Every Start clears the five GO keys to 0, resetting saved progress.
		PlayerPrefs.SetInt ("GO1", 0);
		PlayerPrefs.SetInt ("GO2", 0);
		PlayerPrefs.SetInt ("GO3", 0);
		PlayerPrefs.SetInt ("GO4", 0);
		PlayerPrefs.SetInt ("GO5", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
