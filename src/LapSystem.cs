/*
 * Acts as the finish-line trigger that counts crossings and decides when a race ends. Start picks
 * the lap count, rand, from the mode stored in LevelSelection_Scriptupdate.modeSelection. Each
 * entry into the trigger raises the shared Knockout_Dogs.Counter. An opponent crossing on the
 * final lap can set GuiController.gameOver once that counter reaches a threshold, and the player's
 * crossing sets missionComplete. In QuickRace it also records a finishing place in
 * PlayerDogActive.dogposition, which MissionComplete later reads. Update disables the collider
 * once either flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class LapSystem : MonoBehaviour
{

    /// <summary>
    /// The player's current lap. It rises only on a player crossing while below rand, so it stops
    /// at rand.
    /// </summary>
    public int Lap = 1;
    /// <summary>
    /// Lap count for this race. It stays 0 if the mode matches none of the branches and the scene
    /// is not HurdleGamePlay.
    /// </summary>
    private int rand;
	public Text Lapcounter;
	public static int Lnum;
	public static int pos;
	public static bool win;

	void Start () {
		
		Lnum = 0;

		if (LevelSelection_Scriptupdate.modeSelection == "QuickRace" || Application.loadedLevelName == "HurdleGamePlay") {
			// Random.Range with int bounds excludes the upper bound, so this gives 1 or 2 laps.
			rand = UnityEngine.Random.Range (1, 3);
			
		}
		else if(LevelSelection_Scriptupdate.modeSelection == "Tournament")
		{
			rand = 1;
		}

		else if(LevelSelection_Scriptupdate.modeSelection == "DogHors")
		{
			rand = UnityEngine.Random.Range (1, 3);
		}
		else if(LevelSelection_Scriptupdate.modeSelection == "TigerDog")
		{
			rand = UnityEngine.Random.Range (1, 3);
		}
		Lapcounter.text =  "" + rand;
		win = false;
		pos = 0;
 
	}
	
	void OnTriggerEnter(Collider col){

		
		// The counter rises before any check, so a threshold of 5 means the fifth crossing by any
		// racer.
		Knockout_Dogs.Counter++;
		if (LevelSelection_Scriptupdate.modeSelection == "Tournament") {
			// Laps are not checked in Tournament mode. An opponent's crossing ends the race once
			// the counter reaches 6 minus the round; for example, round 2 needs 4 crossings.
			if (!col.gameObject.name.Contains ("Player")) {
				if (PlayerPrefs.GetInt ("round") == 1 && Knockout_Dogs.Counter >= 5) {
					GuiController.gameOver = true;
				}
				if (PlayerPrefs.GetInt ("round") == 2 && Knockout_Dogs.Counter >= 4) {
					GuiController.gameOver = true;
				}
				if (PlayerPrefs.GetInt ("round") == 3 && Knockout_Dogs.Counter >= 3) {
					GuiController.gameOver = true;
				}
				if (PlayerPrefs.GetInt ("round") == 4 && Knockout_Dogs.Counter >= 2) {
					GuiController.gameOver = true;
				}
				if (PlayerPrefs.GetInt ("round") == 5 && Knockout_Dogs.Counter >= 1) {
					GuiController.gameOver = true;
				}
			} else {
				GuiController.missionComplete = true;
				// Winning round 5, the final, is the final winner's achievement.
				MainMenu_Script.achievement = PlayerPrefs.GetInt ("round") == 5 ? "achievement_tournamentfinal_winner" : "achievement_tournamentwinner";
				if (GameObject.Find ("sdb")) {
					GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().unlockAchievement (MainMenu_Script.achievement);
					GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().showAchievements ();
				}
			}
		}
		if (LevelSelection_Scriptupdate.modeSelection == "QuickRace" || Application.loadedLevelName == "HurdleGamePlay") {
			// Only crossings on the final lap decide the result. Earlier crossings fall through to
			// the Lap increment below.
			if (rand == Lap) {
				if (!col.gameObject.name.Contains ("Player")) {
					if (Lap == 1) {
						if (Knockout_Dogs.Counter >= 5 * Lap) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					} else {
						// On later laps the threshold includes the earlier laps' crossings: with
						// Lap 2 it is 5*2+1 = 11.
						if (Knockout_Dogs.Counter >= 5 * Lap + (Lap - 1)) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					}
				} else {
					GuiController.missionComplete = true;
					pos++;
					// The place comes from the counter at the player's crossing: 1, 2 or 3 in a
					// one-lap race, and 7, 8 or 9 in a two-lap race, which MissionComplete treats
					// as first, second and third. The win flag keeps only the first assignment.
					if (pos == 1 && Knockout_Dogs.Counter == 1 && !win && rand == 1) {
						PlayerDogActive.dogposition = 1;
						win = true;
					}
					if (pos == 1 && Knockout_Dogs.Counter == 2 && !win && rand == 1) {
						PlayerDogActive.dogposition = 2;
						win = true;
					}
					if (pos == 1 && Knockout_Dogs.Counter == 3 && !win && rand == 1) {
						PlayerDogActive.dogposition = 3;
						win = true;
					}
					if (pos == 1 && Knockout_Dogs.Counter == 7 && !win && rand == 2) {
						PlayerDogActive.dogposition = 7;
						win = true;
					}
					if (pos == 1 && Knockout_Dogs.Counter == 8 && !win && rand == 2) {
						PlayerDogActive.dogposition = 8;
						win = true;
					}
					if (pos == 1 && Knockout_Dogs.Counter == 9 && !win && rand == 2) {
						PlayerDogActive.dogposition = 9;
						win = true;
					}
					MainMenu_Script.achievement = "achievement_singlerace_winner";
					// Only first place earns it, as with the gold trophy in MissionComplete.
					if ((PlayerDogActive.dogposition == 1 || PlayerDogActive.dogposition == 7) && GameObject.Find ("sdb")) {
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().unlockAchievement (MainMenu_Script.achievement);
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().showAchievements ();
					}
				}
			}

			else if (rand >= 0 && rand <= 5) {
				// Since rand is 1 or 2 here, this branch runs for every crossing before the final
				// lap. Only the player's own crossing advances Lap.
				if (col.gameObject.name.Contains ("Player")) {
					Lap++;
				}
			}
		}
		if(LevelSelection_Scriptupdate.modeSelection == "DogHors")
		{
			// Uses the same lap and threshold rules as QuickRace, but records no finishing place.
			if (rand == Lap) {
				Debug.Log ("Rand :" + rand + "Lap:" + Lap);
				if (!col.gameObject.name.Contains ("Player")) {
					if (Lap == 1) {
						if (Knockout_Dogs.Counter >= 5 * Lap) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					} else {
						if (Knockout_Dogs.Counter >= 5 * Lap + (Lap - 1)) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					}
				} else {
					GuiController.missionComplete = true;
					MainMenu_Script.achievement = "achievement_doghorsewinner";
					if (GameObject.Find ("sdb")) {
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().unlockAchievement (MainMenu_Script.achievement);
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().showAchievements ();
					}
				}
			}
			else if (rand >= 0 && rand <= 5) {
				if (col.gameObject.name.Contains ("Player")) {
						Lap++;
				}
			}
			
		}
		if(LevelSelection_Scriptupdate.modeSelection == "TigerDog")
		{
			// Follows the DogHors rules, with its own achievement.
			if (rand == Lap) {
				Debug.Log ("Rand :" + rand + "Lap:" + Lap);
				if (!col.gameObject.name.Contains ("Player")) {
					if (Lap == 1) {
						if (Knockout_Dogs.Counter >= 5 * Lap) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					} else {
						if (Knockout_Dogs.Counter >= 5 * Lap + (Lap - 1)) {
							GuiController.gameOver = true;
							Debug.Log ("GameOver");
						}
					}
				} else {
					GuiController.missionComplete = true;
					Debug.Log (Knockout_Dogs.Counter);
					MainMenu_Script.achievement = "achievement_dogtiger_winner";
					if (GameObject.Find ("sdb")) {
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().unlockAchievement (MainMenu_Script.achievement);
						GameObject.Find ("sdb").GetComponent<SampleSdkboxPlayScript> ().showAchievements ();
					}
				}
			}
			else if (rand >= 0 && rand <= 5) {
				if (col.gameObject.name.Contains ("Player")) {
					Lap++;
				}
			}				
			
		}

	}


	void Update(){
		if (GuiController.gameOver || GuiController.missionComplete) {
			// Disabling the collider stops later crossings from changing Counter or the result
			// flags.
			transform.GetComponent<Collider>().enabled = false;
		}
		// Lnum is set to 0 in Start and not changed in this class, so the label reads 0/rand
		// unless another script sets it.
		Lapcounter.text = Lnum + "/" + rand + "";
	}

}
