/*
 * Runs a betting screen. On Start it rolls random values for six static bid fields, initializes
 * ads and unlocks level buttons. Each frame it writes those values over player_bid into the
 * Rating_1 to Rating_6 labels and shows or hides the bet button according to the BetMode pref. Bet
 * shows the ticks, shows an ad once one is ready, and loads the next scene. Levels stores the
 * chosen hurdle level in PlayerPrefs and hands control to the Menu object's HurdleMode.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Betting : MonoBehaviour {
/// <summary>
/// The bid fields are static, so other scripts can read them, and Start rerolls them each time this
/// component starts.
/// </summary>
public static int greyhound_bid;
public static int chart_bid;
public static int player_bid;
public static int dalmation_bid;
public static int dog1_bid;
public static int dbman_bid;
public static string buttonpressed;
public static string movefurther;

	void Start () {

				// Integer Random.Range excludes its upper bound, so dbman_bid is 7 or 8 and
				// dog1_bid is always 3.
				dbman_bid = Random.Range (7, 9);
				 chart_bid = Random.Range (6, 8);
				 greyhound_bid = Random.Range (5, 7);
		        player_bid = Random.Range (3, 5);
				dalmation_bid = Random.Range (3, 5);
				dog1_bid = Random.Range (3, 4);
				Advertisement.Initialize ("YOUR_GAME_ID");
				EnableButtons ();
				buttonpressed = null;
				movefurther = null;
		}
	void Update()
	{
			// Each label is looked up by name every frame, and any label that is absent is
			// skipped; Rating_2 shows 7/4 when chart_bid is 7 and player_bid is 4.
			if (GameObject.Find ("Rating_1")) {
					GameObject.Find ("Rating_1").GetComponent<Text> ().text = dog1_bid + "/" + player_bid;
			}
			if (GameObject.Find ("Rating_2")) {
					GameObject.Find ("Rating_2").GetComponent<Text> ().text = chart_bid + "/" + player_bid;
			}
			if (GameObject.Find ("Rating_3")) {
					GameObject.Find ("Rating_3").GetComponent<Text> ().text = dalmation_bid + "/" + player_bid;
			}
			if (GameObject.Find ("Rating_4")) {
					GameObject.Find ("Rating_4").GetComponent<Text> ().text = dbman_bid + "/" + player_bid;
			}
			if (GameObject.Find ("Rating_5")) {
					GameObject.Find ("Rating_5").GetComponent<Text> ().text = greyhound_bid + "/" + player_bid;
			}
			if (GameObject.Find ("Rating_6")) {
					GameObject.Find ("Rating_6").GetComponent<Text> ().text = player_bid + "";
			}
			// A BetMode of 1 shows the button at 0.9 scale; any other value, including an unset 0,
			// scales it to zero.
			if (PlayerPrefs.GetInt ("BetMode") == 1 && GameObject.Find ("betbutton")) {
				GameObject.Find ("betbutton").GetComponent<RectTransform>().localScale = new Vector2 (0.9f,0.9f);
			}
		
		if (PlayerPrefs.GetInt ("BetMode") != 1 && GameObject.Find ("betbutton")) {
			GameObject.Find ("betbutton").GetComponent<RectTransform>().localScale = new Vector2 (0,0);
		}
	}
		
public void Bet()
	{

		Invoke ("Ticker", 0.1f);
		StartCoroutine(ShowAdWhenReady());
		// The scene load fires 3 seconds after Bet whether or not the ad has appeared.
		Invoke("LoadGamePlay",3f);
		
	}
	void Ticker()
	{
		// This scans every active GameObject and enlarges each one whose name contains "Tick".
		GameObject[] _go = (GameObject[])FindObjectsOfType (typeof(GameObject));
		for (int i = 0; i < _go.Length; i++) {
			if (_go[i].name.Contains("Tick")){
				_go[i].GetComponent<RectTransform>().localScale = new Vector2 (0.75f,0.75f);
			}
		}
	}
	void LoadGamePlay()
	{
		// This loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel + 1);	
	}

	public void Back()
		{
		if (GameObject.Find ("Betting")) {
						GameObject.Find ("Betting").GetComponent<RectTransform> ().localPosition = new Vector2 (0, 725);
				}
	}

    IEnumerator ShowAdWhenReady() {
        // This polls once per frame until an ad is ready.
        while (!Advertisement.IsReady()) {
            yield return null;
        }
        Advertisement.Show();
    }
    void EnableButtons()
	{
				// Unlocks Button1 up to Button{HurdleLevel}, the level Levels stores; with
				// HurdleLevel unset or 0 nothing changes.
				for (int i = 1; i <= PlayerPrefs.GetInt("HurdleLevel"); i++) {
						if (GameObject.Find ("Button" + i).GetComponent<Button> ()) {
								GameObject.Find ("Button" + i).GetComponent<Button> ().interactable  = true;
						}
						if (GameObject.Find("Button" + i).transform.GetChild(0)) {
							GameObject.Find("Button" + i).transform.GetChild(0).GetComponent<Button> ().interactable  = false;
						}

				}
		}
	public void Levels(string str)
		    {
				// Later matches overwrite earlier ones, so a string containing both "2" and "5"
				// stores 5.
				if (str.Contains ("1")) {
						PlayerPrefs.SetInt ("HurdleLevel", 1);
				}
				if (str.Contains ("2")) {
						PlayerPrefs.SetInt ("HurdleLevel", 2);
				}
				if (str.Contains ("3")) {
						PlayerPrefs.SetInt ("HurdleLevel", 3);
				}	
				if (str.Contains ("4")) {
						PlayerPrefs.SetInt ("HurdleLevel", 4);
				}	
				if (str.Contains ("5")) {
						PlayerPrefs.SetInt ("HurdleLevel", 5);
				}	
				// HurdleMode is set even when str contains no digit from 1 to 5, in which case
				// HurdleLevel is left unchanged.
				PlayerPrefs.SetInt ("HurdleMode", 1);
				if (GameObject.Find ("HurdleLevelPopup")) {
						GameObject.Find ("HurdleLevelPopup").GetComponent<RectTransform> ().localPosition = new Vector2 (0, 1024);
				}

				
				movefurther = "Move to Dog Selection";
			if (GameObject.Find ("Menu")) {
					GameObject.Find ("Menu").GetComponent<LevelSelection_Scriptupdate>().HurdleMode();
			}
		    }

}
