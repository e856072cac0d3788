/*
 * Runs the mode-selection screen and the rewarded-video flow. Each mode button hides the menu,
 * opens a selection panel, sends an analytics event with the current coin total, and writes static
 * fields. Those fields survive the scene change, and the loading scene reads loadedLevelName to
 * pick the scene to open. Update copies PlayerSelection_Script.BIKEIndex into a one-hot set of GO1
 * to GO5 prefs every frame. ShowAd tries Unity Ads first and falls back to Heyzap. Both reward
 * paths mark unlock keys from whichever children of "dogAnimation" are active, but only the Unity
 * Ads path also adds coins.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class LevelSelection_Scriptupdate : MonoBehaviour
{


	/// <summary>
	/// Tourni is the panel Tournament opens instead of DogSelection, and Tournint is the panel that
	/// Back hides.
	/// </summary>
	public GameObject menuObj;
	public GameObject Tourni;
	public GameObject Tournint;

	public GameObject DogHorse;
	public GameObject DogTiger;
	public GameObject DogSelection;

	public GameObject doganim;


	/// <summary>
	/// These are static so they keep their values across scene loads, which lets the loading and
	/// gameplay scenes read the choice made here.
	/// </summary>
	public static string loadedLevelName;
	public static string modeSelection;
	public static string nextLevel;

	public GameObject Menu;
	public GameObject coinBack;
	public GameObject buyCoin;
	public GameObject menubuyCoin;
	public GameObject failCoin;
	
	public GameObject mainmenu;

	/// <summary>
	/// Fetching the Heyzap ad here gives ShowVidHeyzap's availability check a chance to succeed
	/// later.
	/// </summary>
	void Start()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		Heyzap.HZIncentivizedAd.Fetch();
	}




	/// <summary>
	/// Exactly one GO key is set to 1 for indexes 0 to 4, and the rest are set to 0. For example,
	/// index 2 gives GO3=1 and the others 0. Any other index leaves all five keys as they were.
	/// </summary>
	void Update()
	{
		if(PlayerSelection_Script.BIKEIndex == 0)
		{
			PlayerPrefs.SetInt("GO1", 1);
			PlayerPrefs.SetInt("GO2", 0);
			PlayerPrefs.SetInt("GO3", 0);
			PlayerPrefs.SetInt("GO4", 0);
			PlayerPrefs.SetInt("GO5", 0);
		}
		else if(PlayerSelection_Script.BIKEIndex == 1)
		{
			PlayerPrefs.SetInt("GO2", 1);
			PlayerPrefs.SetInt("GO1", 0);
			PlayerPrefs.SetInt("GO3", 0);
			PlayerPrefs.SetInt("GO4", 0);
			PlayerPrefs.SetInt("GO5", 0);
		}
		else if(PlayerSelection_Script.BIKEIndex == 2)
		{
			PlayerPrefs.SetInt("GO3", 1);
			PlayerPrefs.SetInt("GO2", 0);
			PlayerPrefs.SetInt("GO1", 0);
			PlayerPrefs.SetInt("GO4", 0);
			PlayerPrefs.SetInt("GO5", 0);
		}
		else if(PlayerSelection_Script.BIKEIndex == 3)
		{
			PlayerPrefs.SetInt("GO4", 1);
			PlayerPrefs.SetInt("GO2", 0);
			PlayerPrefs.SetInt("GO3", 0);
			PlayerPrefs.SetInt("GO1", 0);
			PlayerPrefs.SetInt("GO5", 0);
		}
		else if(PlayerSelection_Script.BIKEIndex == 4)
		{
			PlayerPrefs.SetInt("GO5", 1);
			PlayerPrefs.SetInt("GO2", 0);
			PlayerPrefs.SetInt("GO3", 0);
			PlayerPrefs.SetInt("GO4", 0);
			PlayerPrefs.SetInt("GO1", 0);
		}
	}



	/// <summary>
	/// Returns to the dog selection panel and hides this panel and the tournament panel.
	/// </summary>
	public void Back()
	{
		DogSelection.SetActive(true);
		this.gameObject.SetActive(false);
		Tournint.SetActive(false);

		doganim.SetActive(true);
	}

	/// <summary>
	/// Quick race pits the dog against dogs ("dog") in the "GamePlay 3" scene.
	/// </summary>
	public void QuickRace()
	{
		nextLevel = "dog";
		modeSelection = "QuickRace";
		DogSelection.SetActive(true);
		Menu.SetActive(false);
		menuObj.SetActive(false);
		loadedLevelName = "GamePlay 3";
		doganim.SetActive(true);
		QuickRace_Event();
	}
	/// <summary>
	/// The same as QuickRace except that it opens the Tourni panel rather than DogSelection.
	/// </summary>
	public void Tournament()
	{
		modeSelection = "Tournament";
		nextLevel = "dog";
		Tourni.SetActive(true);
		Menu.SetActive(false);
		menuObj.SetActive(false);
		loadedLevelName = "GamePlay 3";
		doganim.SetActive(true);
		Tournament_Event();
	}
	/// <summary>
	/// Also shows the DogHorse object, and nextLevel "horse" tells later scenes which opponent to
	/// use.
	/// </summary>
	public void DogHors()
	{
		nextLevel = "horse";
		DogSelection.SetActive(true);
		modeSelection = "DogHors";
		Menu.SetActive(false);
		menuObj.SetActive(false);
		doganim.SetActive(true);
		DogHorse.SetActive(true);
		loadedLevelName = "GamePlay 3";
		DogHorse_Event();
	}



	/// <summary>
	/// The same pattern as DogHors, with the DogTiger object and nextLevel "tiger".
	/// </summary>
	public void TigerDog()
	{
		nextLevel = "tiger";
		modeSelection = "TigerDog";
		Menu.SetActive(false);
		menuObj.SetActive(false);
		DogTiger.SetActive(true);
		DogSelection.SetActive(true);
		doganim.SetActive(true);
		loadedLevelName = "GamePlay 3";
		DogTiger_Event();
	}

	/// <summary>
	/// A bet race runs by the quick race rules, whose placing decides the bet. Bet mode sets no
	/// nextLevel, so it keeps the value from the last mode picked in this session.
	/// </summary>
	public void BetMode()
	{
		// The BetMode flag is persisted so the gameplay scene can tell a bet race from a plain
		// quick race.
		PlayerPrefs.SetInt("BetMode" , 1);
		modeSelection = "QuickRace";
		Menu.SetActive(false);
		menuObj.SetActive(false);
		DogTiger.SetActive(true);
		DogSelection.SetActive(true);
		doganim.SetActive(true);
		loadedLevelName = "GamePlay 3";
		BetMode_Event();
	}
	   

	public void HurdleMode()
	{
		PlayerPrefs.SetInt("HurdleMode" , 1);
		// Hurdle mode sets both the mode and the target scene to "HurdleGamePlay".
		modeSelection = "HurdleGamePlay";
		loadedLevelName = "HurdleGamePlay";
		HurdleMode_Event();

		// The popup is first centred at (0,0) so it is visible whether or not the panels below
		// open.
		if(GameObject.Find("HurdleLevelPopup"))
		{
			GameObject.Find("HurdleLevelPopup").GetComponent<RectTransform>().localPosition = new Vector2(0,0);
		}
		// Only when Betting.movefurther is set do the selection panels open, and the popup then
		// moves to y=1024, off the centre it was just placed at.
		if(Betting.movefurther != null)
		{
			
			Menu.SetActive(false);
			menuObj.SetActive(false);
			DogTiger.SetActive(true);
			DogSelection.SetActive(true);
			doganim.SetActive(true);

			if(GameObject.Find("HurdleLevelPopup"))
			{
				GameObject.Find("HurdleLevelPopup").GetComponent<RectTransform>().localPosition = new Vector2(0,1024);
			}
		}
	}


	/// <summary>
	/// Training sets a different target scene but leaves modeSelection at its previous value and
	/// reports the BetMode analytics event.
	/// </summary>
	public void TrainningMode()
	{
		PlayerPrefs.SetInt("TrainningSession" , 1);
		Menu.SetActive(false);
		menuObj.SetActive(false);
		DogTiger.SetActive(true);
		DogSelection.SetActive(true);
		doganim.SetActive(true);
		loadedLevelName = "TrainningSession";
		BetMode_Event();
	}
	/// <summary>
	/// Closes both coin panels and returns to dog selection.
	/// </summary>
	public void coinback()
	{
		DogSelection.SetActive(true);
		failCoin.SetActive(false);
		buyCoin.SetActive(false);
		doganim.SetActive(true);
	}
	public void buycoin()
	{
		buyCoin.SetActive(true);
	}
	/// <summary>
	/// The resultCallback is set before Show, so the reward runs when the Unity Ads video ends.
	/// </summary>
	public void ShowAd()
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackhanler  ;

		// If Unity Ads is not ready, the Heyzap path is used instead.
		if(Advertisement.IsReady())
			Advertisement.Show("rewardedVideo", options);
		else
			ShowVidHeyzap ();
	}



	/// <summary>
	/// Only ShowResult.Finished pays out, adding 100 to TotalCoins (for example 250 becomes 350).
	/// Skipped or failed videos pay nothing. Both coin panels are hidden on every result.
	/// </summary>
	void AdCallbackhanler (ShowResult result)
	{
		if(result == ShowResult.Finished)
		{
			Debug.Log ("Ad Finished. Rewarding player...");
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);

			// The "congo" popup is shown at full scale for two seconds by renable.
			if(GameObject.Find("congo"))
			{
				GameObject.Find("congo").GetComponent<RectTransform>().localScale = new Vector2(1,1);
				StartCoroutine(renable(GameObject.Find("congo")));
			}

			// Children 1 to 4 of "dogAnimation" map to isBIKE1Purchased through isBIKE4Purchased,
			// and child 0 has no key. Each active child is marked, so more than one can unlock.
			// The code needs "dogAnimation" to be active and to have at least five children.
			if(GameObject.Find("dogAnimation").transform.GetChild (1).gameObject.activeInHierarchy == true)
			{
				PlayerPrefs.SetInt("isBIKE" + 1 + "Purchased" , 1);
			}

			if(GameObject.Find("dogAnimation").transform.GetChild (2).gameObject.activeInHierarchy == true)
			{
				PlayerPrefs.SetInt("isBIKE" + 2 + "Purchased" , 1);
			}
			if(GameObject.Find("dogAnimation").transform.GetChild (3).gameObject.activeInHierarchy == true)
			{
				PlayerPrefs.SetInt("isBIKE" + 3 + "Purchased" , 1);
			}
			if(GameObject.Find("dogAnimation").transform.GetChild (4).gameObject.activeInHierarchy == true)
			{
				PlayerPrefs.SetInt("isBIKE" + 4 + "Purchased" , 1);
			}

			// Sent after the coin bonus, so the reported coin count already includes the 100.
			Video_Event();


		}
	
		
		buyCoin.SetActive (false);
		menubuyCoin.SetActive (false);
	}

	/// <summary>
	/// Hides the object by scaling it to zero rather than deactivating it, so GameObject.Find,
	/// which only finds active objects, can still find it next time.
	/// </summary>
	IEnumerator renable(GameObject obj)
	{
		yield return new WaitForSeconds (2f);
		obj.GetComponent<RectTransform>().localScale = new Vector2(0,0);
	}

	
	public void mainmnu()
	{
		buyCoin.SetActive(true);
	}
	public void mainmnuno()
	{
		failCoin.SetActive(false);
	}
	/// <summary>
	/// Each event method sends a custom event whose single "coins" parameter is the TotalCoins
	/// value at the moment of the call.
	/// </summary>
	public void QuickRace_Event()
	{
		string eventName ="Quick Race";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);

	}
	public void Tournament_Event()
	{
		string eventName ="Tournament";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);

	}
	public void DogHorse_Event()
	{
		string eventName ="horse_vs_dog";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);

	}
	public void DogTiger_Event()
	{
		string eventName ="Tiger_vs_dog";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);
		
	}
	
	public void BetMode_Event()
	{
		string eventName = "BetMode";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);
	}



	public void HurdleMode_Event()
	{
		string eventName = "HurdleMode";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);
	}

	public void Video_Event()
	{
		string eventName = "VideoAdEventGenerated";
		Dictionary <string, object> obj = new Dictionary<string, object>();
		obj.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
		Analytics.CustomEvent (eventName, obj);
	}

	public void ShowVidHeyzap()
	{
		// If Heyzap has no ad available, "failvideo" is shown for two seconds instead.
		Heyzap.HZIncentivizedAd.Fetch ();
		if (Heyzap.HZIncentivizedAd.isAvailable())
		{	
			Heyzap.HZIncentivizedAd.Show ();
		}
		else if(GameObject.Find("failvideo"))
		{
			GameObject.Find("failvideo").GetComponent<RectTransform>().localScale = new Vector2(1,1);
			StartCoroutine(renable(GameObject.Find("failvideo")));
		}

		// A completed Heyzap video unlocks the same keys as the Unity Ads path but adds no coins,
		// and an incomplete one only logs.
		Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if ( adState.Equals("incentivized_result_complete"))
			{

				if(GameObject.Find("dogAnimation").transform.GetChild (1).gameObject.activeInHierarchy == true)
				{
					PlayerPrefs.SetInt("isBIKE" + 1 + "Purchased" , 1);
				}
				
				if(GameObject.Find("dogAnimation").transform.GetChild (2).gameObject.activeInHierarchy == true)
				{
					PlayerPrefs.SetInt("isBIKE" + 2 + "Purchased" , 1);
				}
				if(GameObject.Find("dogAnimation").transform.GetChild (3).gameObject.activeInHierarchy == true)
				{
					PlayerPrefs.SetInt("isBIKE" + 3 + "Purchased" , 1);
				}
				if(GameObject.Find("dogAnimation").transform.GetChild (4).gameObject.activeInHierarchy == true)
				{
					PlayerPrefs.SetInt("isBIKE" + 4 + "Purchased" , 1);
				}
				Video_Event();
			}
			if ( adState.Equals("incentivized_result_incomplete"))
			{
				Debug.Log ("You will not get the reward,if you skip");
			}
		};
		
		// The listener is registered after Show is called, on every call to this method.
		Heyzap.HZIncentivizedAd.SetDisplayListener (listener);
	}

}
