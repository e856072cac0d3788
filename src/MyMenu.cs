/*
 * Handles the main-menu buttons. Each one hides this menu and menuObjects, shows the next panel
 * and dogAnim, and stores the chosen mode string that LapSystem compares against. Tournament opens
 * the tournament panel, and the others open dogSelection.
 */
using UnityEngine;

public class MyMenu : MonoBehaviour {

	public GameObject menuObjects;
	public GameObject dogSelection;
	public GameObject tournament; 
	public GameObject invetory;
	public GameObject dogAnim;

	public static string raceMode;

	void Start () {

		PlayerSelection_Script.BIKEIndex = 0;
	}
	
	void Update () {
		// BIKEIndex is held at 0 every frame until a button deactivates this menu.
		PlayerSelection_Script.BIKEIndex = 0;
	}

	public void QuickRace()
	{
		gameObject.SetActive (false);
		menuObjects.SetActive (false);
		dogSelection.SetActive (true);
		dogAnim.SetActive (true);
		LevelSelection_Scriptupdate.modeSelection = "QuickRace";
	}

	public void Tournament()
	{
		gameObject.SetActive (false);
		menuObjects.SetActive (false);
		tournament.SetActive (true);
		dogAnim.SetActive (true);
		LevelSelection_Scriptupdate.modeSelection = "Tournament";
	}
		
	public void HorseVsDog()
	{
		gameObject.SetActive (false);
		dogSelection.SetActive (true);
		menuObjects.SetActive (false);
		dogAnim.SetActive (true);
		LevelSelection_Scriptupdate.modeSelection = "DogHors";
	}
	
	public void TigerVsDog()
	{
		gameObject.SetActive (false);
		dogSelection.SetActive (true);
		menuObjects.SetActive (false);
		dogAnim.SetActive (true);
		LevelSelection_Scriptupdate.modeSelection = "TigerDog";
	}



}
