/*
 * Drives the tournament bracket screen, where only the round stored under the PlayerPrefs key
 * "round" is unlocked and animated. Awake locks all five buttons and seeds the key, and Start then
 * unlocks the matching one. Each button handler stores its round number, swaps to the selection
 * panel and targets the "GamePlay 3" scene, where Start_timer reads the same key to choose
 * opponents.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tournament_Rounds : MonoBehaviour {
	/// <summary>
	/// Found by exact GameObject name in Awake, so a renamed button in the scene leaves the field
	/// null.
	/// </summary>
	GameObject round1;
	GameObject round2;
	GameObject quarterfinal;
	GameObject semi;
	GameObject finale;
	public GameObject select;
	public GameObject tourment;
	public GameObject loading;
	// Use this for initialization
	void Awake () {
		// Every button is locked and its animator stopped first, so that Start only has to unlock
		// one.
		round1 = GameObject.Find ("Round 1");
		round2 = GameObject.Find ("Round 2");
		quarterfinal = GameObject.Find ("Quater Final");
		semi = GameObject.Find ("Semi Final");
		finale = GameObject.Find ("Final");
		round1.GetComponent<Button>().interactable = false;
		round2.GetComponent<Button>().interactable = false;
		quarterfinal.GetComponent<Button>().interactable = false;
		semi.GetComponent<Button>().interactable = false;
		finale.GetComponent<Button>().interactable = false;
		round1.GetComponent<Animator> ().enabled = false;
		round2.GetComponent<Animator> ().enabled = false;
		quarterfinal.GetComponent<Animator> ().enabled = false;
		semi.GetComponent<Animator> ().enabled = false;
		finale.GetComponent<Animator> ().enabled = false;
		// GetInt returns 0 when the key is absent, so on a first visit the bracket is seeded at
		// round 1.
		if (PlayerPrefs.GetInt ("round") == 0) {
			PlayerPrefs.SetInt("round", 1);
		}
	}

	/// <summary>
	/// Runs after Awake, so the seeded value is already in place; a stored value outside 1–5 leaves
	/// every button locked.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt ("round") == 1) {
			round1.GetComponent<Button>().interactable = true;
			round1.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 2) {
			round2.GetComponent<Button>().interactable = true;
			round2.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 3) {
			quarterfinal.GetComponent<Button>().interactable = true;
			quarterfinal.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 4) {
			semi.GetComponent<Button>().interactable = true;
			semi.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 5) {
			finale.GetComponent<Button>().interactable = true;
			finale.GetComponent<Animator> ().enabled = true;
		}
	}

	/// <summary>
	/// Each round handler writes its number (1 for Round1 up to 5 for Final) before the race scene
	/// reads it, and every round targets the same "GamePlay 3" scene.
	/// </summary>
	public void Round1(){
		PlayerPrefs.SetInt("round", 1);
		select.SetActive (true);
		tourment.SetActive (false);
		LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";
	
	}
	public void Round2(){
		PlayerPrefs.SetInt("round", 2);
		select.SetActive (true);
		tourment.SetActive (false);
		LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";
	}
	public void QuarerFinal(){
		PlayerPrefs.SetInt("round", 3);
		select.SetActive (true);
		tourment.SetActive (false);
		LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";
	}
	public void SemiFinal(){
		PlayerPrefs.SetInt("round", 4);
		select.SetActive (true);
		tourment.SetActive (false);
		LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";
	}
	public void Final(){
		PlayerPrefs.SetInt("round", 5);
		select.SetActive (true);
		tourment.SetActive (false);
		LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";
	}
	// Update is called once per frame
	void Update () {

	}
}
