/*
 * Activates the chosen dog and clears the finishing place each scene.
 */
using UnityEngine;

public class PlayerDogActive : MonoBehaviour {

	public GameObject[] PlayerDogs;
	public static int dogposition;
	void Awake () {
		
		PlayerDogs [PlayerSelection_Script.BIKEIndex].SetActive (true);
		dogposition = 0;
	}

}
