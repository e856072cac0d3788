/*
 * Drives the main menu. On enable it resets the bike index and requests an interstitial. Start
 * shows the banner, decides the rate popup's visibility from saved prefs and may unlock the
 * 1000-coin achievement. Update keeps re-applying popup state every frame and quits on Escape. The
 * rate buttons set the Vanish pref, which hides the rate popup on every later Start and Update.
 */
using UnityEngine;
using UGameAnalytics;
using System.Collections.Generic;

public class MainMenu_Script : MonoBehaviour
{
	public GameObject BIKESelection;
	public GameObject Menu;
	public GameObject MenuObject;
	public GameObject menudog;
	public static string achievement = null;
	
	private static Dictionary<string, int> gb;


    void OnEnable()
    {
		// Resetting to 0 makes LevelSelection_Scriptupdate.Update write GO1=1 and clear GO2 to
		// GO5.
		PlayerSelection_Script.BIKEIndex = 0;
		if(GameObject.Find("Characters"))
		{
			GameObject.Find("Characters").transform.localScale  = new Vector3(1,1,1);
		}

		// With no active "banner" object there is no interstitial to request.
		if(GameObject.Find("banner") && GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>())
		{
			GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		}
    }

    void Start()
    {
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.HomeScreen);
		// Two seconds after Start, ShowChartboos shows the interstitial through the banner
		// object's component.
		Invoke ("ShowChartboos", 2f);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Vanish=1 zeroes the RatePopup counter, so the >=2 check below cannot show the popup.
		if(PlayerPrefs.GetInt("Vanish")==1)
		{
			if(GameObject.Find("RatePopup"))
			{
				GameObject.Find("RatePopup").GetComponent<RectTransform>().localScale  = new Vector2(0,0);
			}
			PlayerPrefs.SetInt ("RatePopup", 0);
		}
		// A counter of 2 or more shows the rate popup at scale 0.75.
		if(PlayerPrefs.GetInt("RatePopup")>=2)
		{
			if(GameObject.Find("RatePopup"))
			{
			GameObject.Find("RatePopup").GetComponent<RectTransform>().localScale  = new Vector2(0.75f,0.75f);
			}
		}


		if(GameObject.Find("Characters"))
		{
			GameObject.Find("Characters").transform.localScale  = new Vector3(1,1,1);
		}
		if(GameObject.Find("banner"))
		{
			GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
			GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
		}

		// FirstEntry is what makes Update show the DailyBonus panel.
		if(PlayerPrefs.GetInt("Entry") < 1)
		{
			PlayerPrefs.SetInt("FirstEntry" , 1);

		}
		// The achievement is unlocked and shown on every Start while TotalCoins is at least 1000.
		if(PlayerPrefs.GetInt("TotalCoins") >= 1000)
		{
			achievement = "achievement_1000_coins_earned";
			if(GameObject.Find("SdkboxPlay"))
			{
				GameObject.Find("SdkboxPlay").GetComponent<SampleSdkboxPlayScript>().unlockAchievement(achievement);
				GameObject.Find("SdkboxPlay").GetComponent<SampleSdkboxPlayScript>().showAchievements();
			}
			
		}
		
    }


	void ShowChartboos()
	{
		if(GameObject.Find("banner") && GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>())
		{
			GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}
	
	void Update()
	{

		// This file only ever sets FirstEntry to 1, so once it is set, DailyBonus is rescaled
		// every frame here.
		if(PlayerPrefs.GetInt("FirstEntry") == 1)
		{
			if(GameObject.Find("DailyBonus"))
			{
				GameObject.Find("DailyBonus").GetComponent<RectTransform>().localScale  = new Vector2( 0.75f ,0.75f);
			}
		}

		// Escape also resets Entry to 0, so the next Start sets FirstEntry again.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			Application.Quit ();
			PlayerPrefs.SetInt("Entry",0);
			PlayerPrefs.SetInt("MenuCam",0);

		}
		
		if(PlayerPrefs.GetInt("Vanish")==1)
		{
			if(GameObject.Find("RatePopup"))
			{
				GameObject.Find("RatePopup").GetComponent<RectTransform>().localScale  = new Vector2(0,0);
			}
			PlayerPrefs.SetInt ("RatePopup", 0);
		}


	}


    /// <summary>
    /// Button names that match no case do nothing.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Play":
				BIKESelection.SetActive (true);
				Menu.SetActive(false);
                MenuObject.SetActive(false);    
				// Deactivating this object means the next activation runs OnEnable again and
				// resets BIKEIndex to 0.
				this.gameObject.SetActive (false);
                break;
            case "Rate":
			string applicationUrl = "https://play.google.com/store/apps/details?id=com.mivatix.crazy.cow.racing&hl=en";
			Application.OpenURL(applicationUrl);
					
                break;

            
            case "More":
		string moregameurl = "https://play.google.com/store/apps/developer?id=ZallaLix%20Gamers%20Studio&hl=en";
		Application.OpenURL(moregameurl);

                break;

            case "Yes":
			string applicationurl = "https://play.google.com/store/apps/details?id=com.mivatix.crazy.cow.racing&hl=en";
			Application.OpenURL(applicationurl);
                break;
        }
    }

    public void Yes()
    {
        PlayerPrefs.SetInt("Vanish", 1);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.mivatix.crazy.cow.racing&hl=en");  
    }

    public void No()
    {
        PlayerPrefs.SetInt("Vanish", 1);
    }


  
    /// <summary>
    /// Later does not set Vanish, so the popup can return once the RatePopup counter reaches 2
    /// again.
    /// </summary>
    public void Later()
    {       
		PlayerPrefs.SetInt ("RatePopup", 0);
        if(GameObject.Find("RatePopup"))
        {
           GameObject.Find("RatePopup").GetComponent<RectTransform>().localScale  = new Vector2(0,0);
        }
    }

    void OnApplicationQuit()
    {   
        PlayerPrefs.SetInt("FirstEntry", 1);
       
    }
}
