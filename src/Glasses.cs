using UnityEngine;

public class Glasses : MonoBehaviour {
	public GameObject mytransform;
	// Use this for initialization
	void Start () {
		// Only value 1 shows the glasses, and this script never hides them again.
		if(PlayerPrefs.GetInt("Glasses")==1)
			mytransform.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(PlayerPrefs.GetInt("Glasses")==1)
			mytransform.SetActive(true);
	}
}
