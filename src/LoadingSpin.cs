using UnityEngine;

public class LoadingSpin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// The returned load operation is not kept, so its progress is not tracked here.
		Application.LoadLevelAsync (LevelSelection_Scriptupdate.loadedLevelName);
	}
	
}
