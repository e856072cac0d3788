/*
 * Sets this object's Text label from the selected mode, with QuickRace, DogHors and TigerDog all
 * showing Quick Race.
 */
using UnityEngine;
using UnityEngine.UI;
public class showLevelName : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// If no mode matches and the scene differs, the text stays as authored.
		if (LevelSelection_Scriptupdate.modeSelection == "QuickRace")
		{
			transform.GetComponent<Text>().text = "Quick Race";
		}
		
		if (LevelSelection_Scriptupdate.modeSelection == "DogHors")
		{
			transform.GetComponent<Text>().text = "Quick Race";
		}

		if (LevelSelection_Scriptupdate.modeSelection == "TigerDog")
		{
			transform.GetComponent<Text>().text = "Quick Race";
		}
		
		if (LevelSelection_Scriptupdate.modeSelection == "Tournament")
		{
	
	     transform.GetComponent<Text>().text = "Tournament";
		}

		// Checked last, so in the HurdleGamePlay scene Hurdle Race replaces any mode label.
		if (Application.loadedLevelName == "HurdleGamePlay")
		{
			transform.GetComponent<Text>().text = "Hurdle Race";
		}



	
	}
	
	// Update is called once per frame
	void Update () {
	


	}
}
