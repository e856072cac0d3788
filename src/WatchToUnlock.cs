using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Analytics;
using ChartboostSDK;

/// <summary>
/// Class description: All the watch to unlock functions.
/// </summary>
public class WatchToUnlock : MonoBehaviour
{
    /// <summary>
    /// The str object stores the name of the pressed button,
    /// which decides the reward given after an ad has been watched.
    /// </summary>
    public static string str;

    /// <summary>
    /// The racetype object is used to determine the type of the race.
    /// </summary>
    public static string racetype;
    /// <summary>
    /// When player clicks on a locked inventory then the popup gets active.
    /// </summary>
    public GameObject popup;

    /// <summary>
    /// When player clicks on the "Play" button then the gamemode gets active.
    /// </summary>
    public GameObject gamemode;
    /// <summary>
    /// The Mainmenu got enabled at the start of the game.
    /// </summary>
    public GameObject mainmenu;

    /// <summary>
    /// The glasses object is used to store the "true" or "false" values
    /// by checking the player's toggle input when player wear glasses.
    /// </summary>
    public static bool glasses;

    /// <summary>
    /// The shoes object is used to store the "true" or "false" values
    /// by checking the player's toggle input when player wear Shoes.
    /// </summary>
    public static bool shoes;

    /// <summary>
    /// The vests object is used to store the "true" or "false" values
    /// by checking the player's toggle input when player wear Vest.
    /// </summary>
    public static bool vests;

    /// <summary>
    /// Reset at start. The glasses, shoes and vests flags above hold each item's toggle.
    /// </summary>
    public static bool toogle;

    /// <summary>
    /// At the start of the game it resets the mode PlayerPrefs to 0 and resets the static values.
    /// </summary>
    void Start()
    {
        // The three mode flags read 0 every time this menu starts, whatever the last race used.
        PlayerPrefs.SetInt("BetMode", 0);
        PlayerPrefs.SetInt("HurdleMode", 0);
        PlayerPrefs.SetInt("TrainningSession", 0);
        // The second argument is test mode, and false requests live ads. Initialization is
        // asynchronous, so IsReady can still be false on early ShowAd calls, and the Heyzap
        // fallback is used then.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);///To implement the unity ads first have to initialize the Advertisement and
        ///Unity asynchronously downloads game identifiers from Unity Ads servers. When the Advertisement Initialize is called
        ///it will download the ad.
        str = null;//str is a public static object which will define the pressed button types.
        // Like str, these static fields keep their values across scene loads. They are reset here
        // so each menu start begins with no pressed button or worn item recorded.
        racetype = null;//racetype is a public static object which will define the type of race.
        glasses = false;//Initially the glasses Boolean is false.
        shoes = false;//Initially the shoes Boolean is false.
        vests = false;//Initially the vests Boolean is false.
        toogle = false;///Initially the toggle Boolean is false.
        // Fetching at start gives the fallback ad time to load before ShowVidHeyzap checks
        // isAvailable.
        Heyzap.HZIncentivizedAd.Fetch();
        // HurdleDetection.num is set back to 1 each time the menu starts.
        HurdleDetection.num = 1;///The num declared in HurdleDetection class is a public float object.
        EnableButtons();///This function is used to enable the hurdle mode buttons in race selection marked till which hurdle the player
                        ///has ran on the track.
        if (GameObject.Find("banner"))///To check whether banner ads has been found or not.
        {
            // The banner object must carry GoogleMobileAdsDemoScript. A banner is requested only
            // when an active object named banner exists.
            GameObject.Find("banner").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();///The "RequestBanner" function is 
                                                                                                ///used to request the banner ad.
        }
        // Caches an interstitial for the home screen location. Nothing in this class shows it.
        Chartboost.cacheInterstitial(CBLocation.HomeScreen);
    }
    private void EnableButtons()///EnbaleButtons function.
    {
        // Runs from 1 to HurdleLevel inclusive. A missing key reads as 0, so nothing is enabled.
        // Every ButtonN up to that level must be an active object, because the Find result is used
        // without a null check.
        for (int i = 1; i <= PlayerPrefs.GetInt("HurdleLevel"); i++)
        {
            if (GameObject.Find("Button" + i).GetComponent<Button>())///If "Button" is found till the PlayerPrefs value of "HurdleLevel":
            {
                ///According to the value of "HurdleLevel" the "Button" interactable will be set to true.
                GameObject.Find("Button" + i).GetComponent<Button>().interactable = true;
            }
            // GetChild(0) throws when the button has no children, so each button needs at least
            // one. The first child is hidden by zero scale.
            if (GameObject.Find("Button" + i).transform.GetChild(0))///If the transform:
            {
                ///According to the value of "HurdleLevel" the transform will be set to Vector2(0f, 0f).
                GameObject.Find("Button" + i).transform.GetChild(0).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
    }

    void Update()
    {
        // Both texts show TotalCoins and are refreshed every frame, so coins added by ad callbacks
        // appear without any other refresh.
        if (GameObject.Find("earnedcash"))///If the Text is found.
        {
            ///The "earnedcash" Text object is used to show the PlayerPrefs "TotalCoins" value at the "Main Menu".
            GameObject.Find("earnedcash").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
        }
        if (GameObject.Find("bonus"))///If the Text is found.
        {
            ///The "bonus" Text object is used to show the PlayerPrefs "TotalCoins" value at the "Claim".
            GameObject.Find("bonus").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString();
        }
        // Hiding by zero scale keeps these objects findable by GameObject.Find, which skips
        // inactive objects. Checking on every frame reapplies saved unlocks to objects that only
        // become active later, such as those on the panel shown by Play.
        if (PlayerPrefs.GetInt("Lock1") == 1)///If the PlayerPrefs value of "Lock1" is set to 1.
        {
            if (GameObject.Find("Lock1"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///inventory will get unlock. Then the Lock GameObject will be removed and the interactable of
                ///that button will be true.
                GameObject.Find("Lock1").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("dummy1"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then dummy object will be removed.
                GameObject.Find("dummy1").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("Glasses"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then the interactable of that button will be true.
                GameObject.Find("Glasses").GetComponent<Button>().interactable = true;
            }
        }
        if (PlayerPrefs.GetInt("Lock2") == 1)///If the PlayerPrefs value of "Lock2" is set to 1.
        {
            if (GameObject.Find("Lock2"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///inventory will get unlock. Then the Lock GameObject will be removed and the interactable of
                ///that button will be true.
                GameObject.Find("Lock2").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("dummy2"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then dummy object will be removed.
                GameObject.Find("dummy2").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("Waist"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then the interactable of that button will be true.
                GameObject.Find("Waist").GetComponent<Button>().interactable = true;
            }
        }
        if (PlayerPrefs.GetInt("Lock3") == 1)///If the PlayerPrefs value of "Lock3" is set to 1.
        {
            if (GameObject.Find("Lock3"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///inventory will get unlock. Then the Lock GameObject will be removed and the interactable of
                ///that button will be true.
                GameObject.Find("Lock3").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("dummy3"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then dummy object will be removed.
                GameObject.Find("dummy3").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
            if (GameObject.Find("Shoes"))///If the GameObject is found.
            {
                ///When the inventory will get unlocked then the interactable of that button will be true.
                GameObject.Find("Shoes").GetComponent<Button>().interactable = true;
            }
        }
        if (PlayerPrefs.GetInt("TournamentUnlock") == 1)///If the PlayerPrefs value of "TournamentUnlock" is set to 1.
        {
        
            if (GameObject.Find("TournamentUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("TournamentUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        if (PlayerPrefs.GetInt("horsevsdogUnlock") == 1)///If the PlayerPrefs value of "horsevsdogUnlock" is set to 1.
        {
            if (GameObject.Find("horsevsdogUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("horsevsdogUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        if (PlayerPrefs.GetInt("TigervsdogUnlock") == 1)///If the PlayerPrefs value of "TigervsdogUnlock" is set to 1.
        {
            if (GameObject.Find("TigervsdogUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("TigervsdogUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        if (PlayerPrefs.GetInt("BetModeUnlock") == 1)///If the PlayerPrefs value of "BetModeUnlock" is set to 1.
        {
            if (GameObject.Find("BetModeUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("BetModeUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        if (PlayerPrefs.GetInt("HurdleModeUnlock") == 1)///If the PlayerPrefs value of "HurdleModeUnlock" is set to 1.
        {
            if (GameObject.Find("HurdleModeUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("HurdleModeUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        if (PlayerPrefs.GetInt("TrainningUnlock") == 1)///If the PlayerPrefs value of "TrainningUnlock" is set to 1.
        {
            if (GameObject.Find("TrainningUnlock"))///If the GameObject is found.
            {
                ///If any Coins is left of the unlock inventories then it can be used to unlock it. But if
                ///the cost is 0 and the PlayerPrefs of that inventory is set to 1 via watchtounlock then the
                ///race will get unlock. Then the Lock GameObject will be removed 
                GameObject.Find("TrainningUnlock").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
            }
        }
        // Entry and MenuCam go back to 0 when the back key is pressed. OnDestroy also resets
        // Entry.
        if (Input.GetKeyUp(KeyCode.Escape))///If the back button key has been pressed from the Android phone:
        {
            Application.Quit();///Quit the game.
            PlayerPrefs.SetInt("Entry", 0);
            PlayerPrefs.SetInt("MenuCam", 0);
        }
        if (GameObject.Find("failvideo"))///If the GameObject is found.
        {
            // A new coroutine starts on every frame the text stays at full scale, so several can
            // be pending at once. Each one only sets the scale to zero after 2 seconds.
            if (GameObject.Find("failvideo").GetComponent<RectTransform>().localScale.x >= 1)///if the localscale of x is at least 1.
            {
                StartCoroutine(renable(GameObject.Find("failvideo")));///Call the renable function.
            }
        }
    }
    /// <summary>
    /// Shows a rewarded video. The reward comes later, through AdCallbackhanler or the Heyzap
    /// listener, and depends on str at that moment.
    /// </summary>
    public void ShowAd()///ShowAd function.
    {
        var options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;///set the result callback.
        // Unity Ads is tried first. When it has nothing ready, the Heyzap rewarded ad is the
        // fallback.
        if (Advertisement.IsReady())///if the ad is ready to show.
        {
            Advertisement.Show("rewardedVideo", options);///Show the rewardedVideo AD.
        }
        else
        {
            ShowVidHeyzap();///Call the ShowVidHeyzap function.
        }
    }
    void AdCallbackhanler(ShowResult result)///To check the result of the ad callback.
    {
        // Only a finished view pays. Skipped or failed views add no coins and send no analytics
        // event.
        if (result == ShowResult.Finished)///Once it finished.
        {
            Debug.Log("Ad Finished. Rewarding player...");
            // Any str other than exactly "FreeCash" pays 100. That includes null and the item
            // names set by Shoes, Glasses and Waist. Example: 120 coins become 220 after an unlock
            // video, or 170 after a FreeCash video.
            if (str == "FreeCash")///If the pressed button is FreeCash:
            {
                ///Get the 50 coins reward.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50);
            }
            else///otherwise:
            {
                ///Get the 100 coins reward.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
            }
            if (GameObject.Find("congo"))///If the GameObject is found.
            {
                ///Display the congratulation Text and call the its renable function.
                GameObject.Find("congo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
                // The text is hidden again 2 seconds after it appears.
                StartCoroutine(renable(GameObject.Find("congo")));
            }
            ///According to the pressed button the PlayerPrefs of this will be synced.
            if (str == "Lock1")
            {
                if (GameObject.Find("Glasses"))
                {
                    GameObject.Find("Glasses").GetComponent<Button>().interactable = true;
                }
                // Lock1 = 1 is what Update checks on later frames. Glasses = 1 matches the value
                // Glasses() writes when its toggle ends true.
                PlayerPrefs.SetInt("Lock1", 1);
                PlayerPrefs.SetInt("Glasses", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "Lock2")
            {
                if (GameObject.Find("Waist"))
                {
                    GameObject.Find("Waist").GetComponent<Button>().interactable = true;
                }
                PlayerPrefs.SetInt("Lock2", 1);
                PlayerPrefs.SetInt("Waist", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "Lock3")
            {
                if (GameObject.Find("Shoes"))
                {
                    GameObject.Find("Shoes").GetComponent<Button>().interactable = true;
                }
                PlayerPrefs.SetInt("Lock3", 1);
                PlayerPrefs.SetInt("Shoes", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "TournamentUnlock")
            {
                PlayerPrefs.SetInt("TournamentUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "horsevsdogUnlock")
            {
                PlayerPrefs.SetInt("horsevsdogUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "TigervsdogUnlock")
            {
                PlayerPrefs.SetInt("TigervsdogUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "BetModeUnlock")
            {
                PlayerPrefs.SetInt("BetModeUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "HurdleModeUnlock")
            {
                PlayerPrefs.SetInt("HurdleModeUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            if (str == "TrainningUnlock")
            {
                PlayerPrefs.SetInt("TrainningUnlock", 1);
                if (GameObject.Find(str).GetComponent<RectTransform>())
                {
                    GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                }
            }
            // Sent after the coins are added, so the logged total includes this reward.
            Video_Event();///Log the PlayerPrefs values of VideoAdEventGenerated in the Unity Analytics.
        }
    }
    IEnumerator renable(GameObject obj)///The renalbe function.
    {
        ///Start the code after 2 secs.
        yield return new WaitForSeconds(2);
        // Zero scale hides the object while leaving it findable. Setting the scale back to 1 shows
        // it again.
        obj.GetComponent<RectTransform>().localScale = new Vector2(0, 0);///The localscale of x and y will be 0.
    }
    /// <summary>
    /// Bydefault both the glasses, shoes and vests Booleans will get false.
    /// But when the player clicks on an item then the value of its
    /// Boolean will be set to true. According to it the Player can get to know
    /// whether the inventory button has been pressed or not.
    /// </summary>
    public void Shoes()///Shoes function.
    {
        // str now holds an item name, so an ad finished after this pays 100 coins and unlocks
        // nothing.
        str = "Shoes";///The value of str will be set to Shoes.
        // Each item has its own flag, so a press wears it (1) and the next press of the same item
        // takes it off (2), whatever was pressed in between.
        shoes = !shoes;///set the shoes Boolean to opposite.
        if (!shoes)///if it is false.
        {
            PlayerPrefs.SetInt("Shoes", 2);///The value of PlayerPref "Shoes" will be set to 2.
        }
        else///otherwise:
        {
            PlayerPrefs.SetInt("Shoes", 1);///The value of PlayerPref "Shoes" will be set to 1.
        }
        // Colour panels are hidden by zero width (x scale 0) and shown at scale 1. Only the
        // pressed item's panel ends up shown.
        if (GameObject.Find("ShoesColors"))///If the Image is found.
        {
            GameObject.Find("ShoesColors").GetComponent<RectTransform>().localScale = new Vector2(1, 1);///The localscale of x and y will be 1.
        }
        if (GameObject.Find("GlassesColors"))///If the Image is found.
        {
            GameObject.Find("GlassesColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
        if (GameObject.Find("WaistColors"))///If the Image is found.
        {
            GameObject.Find("WaistColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
    }
    public void Glasses()///Glasses function.
    {
        str = "Glasses";///The value of str will be set to Glasses.
        glasses = !glasses;///set the glasses Boolean to opposite.
        if (!glasses)///if it is false.
        {
            PlayerPrefs.SetInt("Glasses", 2);///The value of PlayerPref "Glasses" will be set to 2.
        }
        else///otherwise:
        {
            PlayerPrefs.SetInt("Glasses", 1);///The value of PlayerPref "Glasses" will be set to 1.
        }
        if (GameObject.Find("GlassesColors"))///If the Image is found.
        {
            GameObject.Find("GlassesColors").GetComponent<RectTransform>().localScale = new Vector2(1, 1);///The localscale of x and y will be 1.
        }
        if (GameObject.Find("ShoesColors"))///If the Image is found.
        {
            GameObject.Find("ShoesColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
        if (GameObject.Find("WaistColors"))///If the Image is found.
        {
            GameObject.Find("WaistColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
    }
    public void Waist()///Waist function.
    {
        str = "Waist";///The value of str will be set to Waist.
        vests = !vests;///set the vests Boolean to opposite.
        if (!vests)///if it is false.
        {
            PlayerPrefs.SetInt("Waist", 2);///The value of PlayerPref "Waist" will be set to 2.
        }
        else///otherwise:
        {
            PlayerPrefs.SetInt("Waist", 1);///The value of PlayerPref "Waist" will be set to 1.
        }
        if (GameObject.Find("WaistColors"))///If the Image is found.
        {
            GameObject.Find("WaistColors").GetComponent<RectTransform>().localScale = new Vector2(1, 1);///The localscale of x and y will be 1.
        }
        if (GameObject.Find("GlassesColors"))///If the Image is found.
        {
            GameObject.Find("GlassesColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
        if (GameObject.Find("ShoesColors"))///If the Image is found.
        {
            GameObject.Find("ShoesColors").GetComponent<RectTransform>().localScale = new Vector2(0, 1);///The localscale of x will be 0 and y will be 1.
        }
    }
    public void Lock(string button_name)///Lock function.
    {
        // Storing the name here decides what a later Yes and its ad will unlock. Text is set only
        // for Lock1 to Lock3. Other names keep the previous text.
        str = button_name;///set the value of str to button_name.
        popup.SetActive(true);///The popup will became active.
        if (str == "Lock1" && GameObject.Find("InventoryDetails"))///If the pressed button name is "Lock1" and the GameObject is found.
        {
            ///The "InventoryDetails" Text will become "Goggles...!!!\nHelp dog run faster and save dog's eyes from dust.".
            GameObject.Find("InventoryDetails").GetComponent<Text>().text = "Goggles...!!!\nHelp dog run faster and save dog's eyes from dust.";
        }
        if (str == "Lock2" && GameObject.Find("InventoryDetails"))///If the pressed button name is "Lock2" and the GameObject is found.
        {
            ///The "InventoryDetails" Text will become "Vest...!!!\nVest is great for chest support.".
            GameObject.Find("InventoryDetails").GetComponent<Text>().text = "Vest...!!!\nVest is great for chest support.";
        }
        if (str == "Lock3" && GameObject.Find("InventoryDetails"))///If the pressed button name is "Lock3" and the GameObject is found.
        {
            ///The "InventoryDetails" Text will become "Shoes...!!!\nTo protect dog's feet and to get more speed.".
            GameObject.Find("InventoryDetails").GetComponent<Text>().text = "Shoes...!!!\nTo protect dog's feet and to get more speed.";
        }
    }
    public void No()///No function (when the player is prompted to unlock the inventories).
    {
        popup.SetActive(false);///The popup will became inactive.
    }
    public void Yes()///When the player is prompted to unlock the inventories:
    {
        // The popup is closed before the ad starts.
        popup.SetActive(false);///The popup will became inactive.
        ShowAd();///Call the ShowAd function.
    }
    public void EarnCash()///EarnCash function.
    {
        // Position (0, 0) brings the dialog into place. WatchVideo and Cross move it back to y
        // 725.
        if (GameObject.Find("AskForCash"))///If the GameObject is found.
        {
            ///position the AskForCash.
            GameObject.Find("AskForCash").GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
        }
    }
    /// <summary>
    /// The dialog is brought into place, and the name is stored for the ad result. The ad result
    /// pays and unlocks for this name.
    /// </summary>
    public void Unlock(string pressedbutton)///Unlock function.
    {
        if(GameObject.Find("AskForUnlock"))///If the GameObject is found.
        {
            ///position the AskForUnlock.
            GameObject.Find("AskForUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
        }
        str = pressedbutton;///str will be the value of pressedbutton.
    }
    public void WatchVideo()///WatchVideo function.
    {
        // Both dialogs are moved to y 725 before the ad starts, the same spot Cross uses.
        if (GameObject.Find("AskForCash"))///If the GameObject is found.
        {
            ///position the AskForCash.
            GameObject.Find("AskForCash").GetComponent<RectTransform>().localPosition = new Vector2(0, 725);
        }
        if (GameObject.Find("AskForUnlock"))///If the GameObject is found.
        {
            ///position the AskForUnlock.
            GameObject.Find("AskForUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0, 725);
        }
        ShowAd();///Call the ShowAd function.
    }
    public void Cross()///Cross function.
    {
        if (GameObject.Find("AskForCash"))///If the GameObject is found.
        {
            ///position the AskForCash.
            GameObject.Find("AskForCash").GetComponent<RectTransform>().localPosition = new Vector2(0, 725);
        }
        if (GameObject.Find("AskForUnlock"))///If the GameObject is found.
        {
            ///position the AskForUnlock.
            GameObject.Find("AskForUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0, 725);
        }
        if(GameObject.Find("ShaderUnlock"))///If the GameObject is found.
        {
            ///position the ShaderUnlock.
            GameObject.Find("ShaderUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0, 725);
        }
    }
    /// <summary>
    /// The payout follows whatever str holds when the ad ends, so str is set to "FreeCash" for the
    /// 50-coin reward.
    /// </summary>
    public void FreeCash()///FreeCash function.
    {
        str = "FreeCash";
        ShowAd();///Call the ShowAd function.
    }
    /// <summary>
    /// The coin animation starts at once. The coins themselves arrive 2 seconds later through
    /// BonusCoins.
    /// </summary>
    public void Claim()///Claim function.
    {
        // Invoke looks the method up by its name string, so renaming BonusCoins stops the bonus
        // from being paid without any compile error. A tap before it runs restarts the wait
        // instead of paying twice.
        CancelInvoke("BonusCoins");
        Invoke("BonusCoins", 2);///After 2 seconds it will call the BonusCoins funtion.
        if (GameObject.Find("coin"))///If the GameObject is found.
        {
            GameObject.Find("coin").GetComponent<Coins_Animation>().enabled = true;
        }
    }
    /// <summary>
    /// Runs 2 seconds after Claim, once the coin animation has started. It adds a flat 50 coins
    /// each time it runs.
    /// </summary>
    void BonusCoins()///BonusCoins function.
    {
        if (GameObject.Find("DailyBonus"))///If the GameObject is found.
        {
            ///The DailyBonus vector2 will be set to 0.
            GameObject.Find("DailyBonus").GetComponent<RectTransform>().localScale = new Vector2(0, 0);
        }
        // Both keys are set to 2 here. The back key and OnDestroy later reset Entry to 0, while
        // FirstEntry keeps 2.
        PlayerPrefs.SetInt("Entry", 2);///The PlayerPrefs value of "Entry" will be set to 2.
        PlayerPrefs.SetInt("FirstEntry", 2);///The PlayerPrefs value of "FirstEntry" will be set to 2.
        ///Get the 50 coins reward.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50);
    }
    public void Play()///Play function.
    {
        // Play and BackMenu swap the two panels, so exactly one of them is active after either
        // call.
        gamemode.SetActive(true);///The gamemode will become active.
        mainmenu.SetActive(false);///The mainmenu will become inactive.
    }
    public void BackMenu()///BackMenu function.
    {
        gamemode.SetActive(false);///The gamemode will become inactive.
        mainmenu.SetActive(true);///The mainmenu will become active.
    }
    public void Glasses_Event()///Glasses_Event.
    {
        // The payload holds only the current coin total. The event name tells which item it was.
        string myCustomEventInfo = "Glasses";///The myCustomEventInfo is custom string objects which will be saved in the Unity Analytics.
        Dictionary<string, object> update = new Dictionary<string, object>();
        update.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
        Analytics.CustomEvent(myCustomEventInfo, update);///Save the PlayerPrefs values of Glasses in the Unity Analytics.
    }
    public void Vest_Event()///Vest_Event.
    {
        string myCustomEventInfo = "Vest";///The myCustomEventInfo is custom string objects which will be saved in the Unity Analytics.
        Dictionary<string, object> update = new Dictionary<string, object>();
        update.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
        Analytics.CustomEvent(myCustomEventInfo, update);///Save the PlayerPrefs values of Vest in the Unity Analytics.
    }
    public void Shoes_Event()///Shoes_Event.
    {
        string myCustomEventInfo = "Shoes";///The myCustomEventInfo is custom string objects which will be saved in the Unity Analytics.
        Dictionary<string, object> update = new Dictionary<string, object>();
        update.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
        Analytics.CustomEvent(myCustomEventInfo, update);///Save the PlayerPrefs values of Shoes in the Unity Analytics.
    }
    public void Video_Event()///Video_Event.
    {
        string myCustomEventInfo = "VideoAdEventGenerated";///The myCustomEventInfo is a custom string objects which will be saved in the Unity Analytics.
        Dictionary<string, object> update = new Dictionary<string, object>();
        update.Add("coins", PlayerPrefs.GetInt("TotalCoins"));
        Analytics.CustomEvent(myCustomEventInfo, update);///Save the PlayerPrefs values of VideoAdEventGenerated in the Unity Analytics.
    }
    public void ShowVidHeyzap()///ShowVidHeyzap function.
    {
        // Fetch runs again before each check. When nothing is loaded yet, the fail text is shown
        // instead of an ad.
        Heyzap.HZIncentivizedAd.Fetch();///ads will be fetched and loaded asynchronously before they're shown to the player in the game.
        if (Heyzap.HZIncentivizedAd.isAvailable())///If the ad is available:
        {
            Heyzap.HZIncentivizedAd.Show();///The ad will be shown to the player in the game.
        }
        else///otherwise:
        {
            // The leading space keeps this value from matching "FreeCash" or any unlock name. A
            // completion reported after this still pays 100 coins but unlocks nothing.
            str = " not available";///The value of str will be "not available".
            if (GameObject.Find("failvideo"))///If the GameObject is found.
            {
                ///Display the "failvideo" Text and call the renable function.
                GameObject.Find("failvideo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
                StartCoroutine(renable(GameObject.Find("failvideo")));
            }
        }
        // The listener reads str when Heyzap reports the result, not when it is registered, so a
        // button pressed in between changes the reward. SetDisplayListener runs on every call, so
        // only the latest listener stays attached.
        Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                Debug.Log("Ad Finished. Rewarding player...");
                if (str == "FreeCash")
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50);
                }
                else
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
                }
                // This path repeats the Unity Ads reward steps in AdCallbackhanler. A change to
                // one path needs the same change in the other.
                if (GameObject.Find("congo"))
                {
                    GameObject.Find("congo").GetComponent<RectTransform>().localScale = new Vector2(1, 1);
                    StartCoroutine(renable(GameObject.Find("congo")));
                }
                if (str == "Lock1")
                {
                    if (GameObject.Find("Glasses"))
                    {
                        GameObject.Find("Glasses").GetComponent<Button>().interactable = true;
                    }
                    PlayerPrefs.SetInt("Lock1", 1);
                    PlayerPrefs.SetInt("Glasses", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "Lock2")
                {
                    if (GameObject.Find("Waist"))
                    {
                        GameObject.Find("Waist").GetComponent<Button>().interactable = true;
                    }
                    PlayerPrefs.SetInt("Lock2", 1);
                    PlayerPrefs.SetInt("Waist", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "Lock3")
                {
                    if (GameObject.Find("Shoes"))
                    {
                        GameObject.Find("Shoes").GetComponent<Button>().interactable = true;
                    }
                    PlayerPrefs.SetInt("Lock3", 1);
                    PlayerPrefs.SetInt("Shoes", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "TournamentUnlock")
                {
                    PlayerPrefs.SetInt("TournamentUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "horsevsdogUnlock")
                {
                    PlayerPrefs.SetInt("horsevsdogUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "TigervsdogUnlock")
                {
                    PlayerPrefs.SetInt("TigervsdogUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "BetModeUnlock")
                {
                    PlayerPrefs.SetInt("BetModeUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "HurdleModeUnlock")
                {
                    PlayerPrefs.SetInt("HurdleModeUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                if (str == "TrainningUnlock")
                {
                    PlayerPrefs.SetInt("TrainningUnlock", 1);
                    if (GameObject.Find(str).GetComponent<RectTransform>())
                    {
                        GameObject.Find(str).GetComponent<RectTransform>().localScale = new Vector2(0, 0);
                    }
                }
                Video_Event();
            }
            // An incomplete view only logs. No coins are added and nothing is unlocked.
            if (adState.Equals("incentivized_result_incomplete"))
            {
                Debug.Log("You will not get the reward,if you skip");
            }
            return;
        };
        Heyzap.HZIncentivizedAd.SetDisplayListener(listener);
    }
    void OnDestroy()///OnDestroy function.
    {
        // Entry is cleared whenever this object is destroyed, including when the scene changes.
        PlayerPrefs.SetInt("Entry", 0);///The PlayerPrefs value of Entry will be set to 0.
    }
}
