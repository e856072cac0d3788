using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>Jobs M1-M11 and L1: the main menu and the loading screens.</summary>
public class MenuTests
{
    /// <summary>
    /// A fresh session with no saved Entry is expected to show the daily bonus; claiming pays 50
    /// coins and leaves Entry at 2.
    /// </summary>
    [Fact]
    public void M1_FirstEntryClaimPaysTheDailyBonus()
    {
        Session s = new Session();
        Assert.True(Shown("DailyBonus"));
        s.Do("click Claim", "wait 0.5");
        // Half a second after the claim, instantiated coins are expected in the scene; the payout
        // is checked 2 s later.
        Assert.Contains(Engine.Objects(), o => o.name == "Coin(Clone)");
        s.Do("wait 2");
        Assert.Equal(50, Pref("TotalCoins"));
        Assert.Equal(2, Pref("Entry"));
        Assert.False(Shown("DailyBonus"));
        s.NoErrors();
    }

    [Fact]
    public void M2_RatePromptYesOpensTheStoreAndHidesItForGood()
    {
        // A counter of 2 is enough to show the prompt; RatePromptLater shows that 1 is not.
        Session s = new Session("RatePopup=2", "Entry=2");
        Assert.True(Shown("RatePopup"));
        s.Do("click Yes", "click Rate", "click More");
        Assert.False(Shown("RatePopup"));
        Assert.Equal(1, Pref("Vanish"));
        // Yes, Rate and More each open a Play Store URL, so three such lines are expected.
        Assert.Equal(3, Engine.Lines.Count(l => l.StartsWith("OpenURL: https://play.google.com/")));
        s.NoErrors();
        // Once Vanish is 1, a counter of 2 no longer brings the prompt back.
        new Session("RatePopup=2", "Vanish=1");
        Assert.False(Shown("RatePopup"));
    }

    [Fact]
    public void RatePromptLaterResetsItsCounterAndBelowTwoItStaysHidden()
    {
        // Later is expected to drop the counter from 4 to 0 and hide the prompt.
        new Session("RatePopup=4", "Entry=2").Do("click Later");
        Assert.Equal(0, Pref("RatePopup"));
        Assert.False(Shown("RatePopup"));
        new Session("RatePopup=1", "Entry=2");
        Assert.False(Shown("RatePopup"));
    }

    [Fact]
    public void M3_MenuAdvertsAreRequestedAndShown()
    {
        Session s = new Session("Entry=2");
        Assert.True(Logged("AdMob: banner shown"));
        Assert.True(Logged("Chartboost: interstitial cached for Home Screen"));
        Assert.True(Logged("HandleInterstitialLoaded event received."));
        // The interstitial is expected between 1.9 s and 2.1 s after start, not at once.
        s.Do("wait 1.9");
        Assert.False(Logged("AdMob: interstitial shown"));
        s.Do("wait 0.2");
        Assert.True(Logged("AdMob: interstitial shown"));
        s.NoErrors();
    }

    [Fact]
    public void M4_RewardedVideosPayAndUnlockAModeAndCrossClosesTheDialog()
    {
        Session s = new Session("Entry=2").Do("click adbutton", "wait 0.1");
        Assert.Equal(50, Pref("TotalCoins"));
        // The unlock video adds 100 to the earlier 50, giving 150, and stores the unlock flag as
        // 1.
        s.Do("click Play", "click TigervsdogUnlock", "click WatchVideo", "wait 0.1");
        Assert.Equal(1, Pref("TigervsdogUnlock"));
        Assert.Equal(150, Pref("TotalCoins"));
        Assert.False(Shown("TigervsdogUnlock"));
        s.Do("click BackMenu", "click EarnCash");
        Assert.True(Shown("AskForCash"));
        s.Do("click Cross");
        Assert.False(Shown("AskForCash"));
        s.NoErrors();
    }

    [Fact]
    public void HeyzapPaysWhenUnityAdsHasNoFill()
    {
        Session s = new Session("Entry=2");
        // With Unity Ads reporting no fill, the same button is expected to fall back to Heyzap and
        // still pay 50.
        Advertisement.fill = false;
        s.Do("click adbutton", "wait 0.1");
        Assert.True(Logged("Heyzap: showing incentivized video"));
        Assert.Equal(50, Pref("TotalCoins"));
        s.NoErrors();
    }

    [Fact]
    public void WithNoVideoAnywhereTheFailNoticeShowsAndNothingIsPaid()
    {
        Session s = new Session("Entry=2");
        Advertisement.fill = false;
        // With both networks dry, neither the coins nor the unlock flag move, and the fail notice
        // is gone after 2 s.
        Heyzap.HZIncentivizedAd.fill = false;
        s.Do("click Play", "click BetModeUnlock", "click WatchVideo", "wait 0.1");
        Assert.True(Shown("failvideo"));
        Assert.Equal(0, Pref("TotalCoins"));
        Assert.Equal(0, Pref("BetModeUnlock"));
        s.Do("wait 2");
        Assert.False(Shown("failvideo"));
    }

    [Fact]
    public void M5_PlayOpensTheGameModesBackMenuReturnsAndEscapeQuits()
    {
        // MenuCam=1 is seeded so the test can see Escape reset it, along with Entry, to 0 while
        // quitting.
        Session s = new Session("Entry=2", "MenuCam=1").Do("click Play");
        Assert.True(Shown("Menu"));
        Assert.False(Find("MainMenu").activeSelf);
        s.Do("click BackMenu");
        Assert.True(Shown("MainMenu"));
        Assert.False(Find("Menu").activeSelf);
        s.Do("key Escape");
        Assert.True(Engine.Quitting);
        Assert.Equal(0, Pref("Entry"));
        Assert.Equal(0, Pref("MenuCam"));
        s.NoErrors();
    }

    [Fact]
    public void M6_QuickRaceSetsTheModeAndTheLevelAndOpensDogSelection()
    {
        Session s = new Session("Entry=2").Do("click Play", "click QuickRace");
        // The choice is kept in static fields, which the later screens read.
        Assert.Equal("QuickRace", LevelSelection_Scriptupdate.modeSelection);
        Assert.Equal("GamePlay 3", LevelSelection_Scriptupdate.loadedLevelName);
        Assert.True(Shown("DogSelection"));
        Assert.False(Find("Menu").activeSelf);
        Assert.True(Logged("Analytics: Quick Race {coins: 0}"));
        s.NoErrors();
    }

    [Fact]
    public void M6_MyMenuSetsTheModeTheRaceRulesRead()
    {
        Session s = new Session("Entry=2");
        // MyMenu is switched on directly before its button is clicked.
        Find("MyMenu").SetActive(true);
        s.Do("click HorseVsDog");
        Assert.Equal("DogHors", LevelSelection_Scriptupdate.modeSelection);
        Assert.True(Shown("DogSelection"));
        s.NoErrors();
    }

    [Fact]
    public void ShowAdFromTheCoinPanelUnlocksTheDogShown()
    {
        // Two Nexts move to the second dog, whose purchase flag is isBIKE2Purchased; the video
        // then also adds 100 coins and closes BuyCoin.
        Session s = new Session("Entry=2").Do("click Play", "click QuickRace", "click Next", "click Next", "click buycoin");
        Assert.True(Shown("BuyCoin"));
        s.Do("click ShowAd", "wait 0.1");
        Assert.Equal(1, Pref("isBIKE2Purchased"));
        Assert.Equal(0, Pref("isBIKE1Purchased"));
        Assert.Equal(100, Pref("TotalCoins"));
        Assert.False(Shown("BuyCoin"));
        s.NoErrors();
    }

    [Fact]
    public void M7_AHurdleLevelIsStoredAndOpensDogSelection()
    {
        Session s = new Session("Entry=2").Do("click Play", "click HurdleMode");
        Assert.True(Shown("HurdleLevelPopup"));
        // The first level button stores both HurdleLevel and HurdleMode as 1 and sets
        // HurdleGamePlay as the level to load.
        s.Do("click Button1");
        Assert.Equal(1, Pref("HurdleLevel"));
        Assert.Equal(1, Pref("HurdleMode"));
        Assert.Equal("HurdleGamePlay", LevelSelection_Scriptupdate.loadedLevelName);
        Assert.False(Shown("HurdleLevelPopup"));
        Assert.True(Shown("DogSelection"));
        s.NoErrors();
    }

    [Fact]
    public void HurdleButtonsUpToTheStoredLevelAreUnlocked()
    {
        // A stored level of 3 unlocks buttons 1 to 3: Button3 can be pressed, while its lock child
        // is disabled and scaled to 0; Button4 stays locked.
        new Session("Entry=2", "HurdleLevel=3");
        Assert.True(Find("Button3").GetComponent<Button>().interactable);
        Assert.False(Find("Button3").transform.GetChild(0).GetComponent<Button>().interactable);
        Assert.Equal(0, Find("Button3").transform.GetChild(0).localScale.x);
        Assert.False(Find("Button4").GetComponent<Button>().interactable);
    }

    [Fact]
    public void M8_DogSelectionBrowsesAndBuysADog()
    {
        // Previous from the first dog shows Bully, and two Nexts then land one past the first dog,
        // Angus, the same dog a single Next reaches in BuyingWithTooFewCoins.
        Session s = new Session("Entry=2", "TotalCoins=1200").Do("click Play", "click DogHors", "click Previous");
        Assert.Equal("Bully", Text("DogName"));
        s.Do("click Next", "click Next");
        Assert.Equal("Angus", Text("DogName"));
        Assert.Equal(": 1000$", Text("Price"));
        Assert.True(Shown("Buy"));
        s.Do("click Buy");
        Assert.True(Shown("BuyPopup"));
        s.Do("click Yes");
        // Worked number: 1200 seeded minus the 1000 price leaves 200.
        Assert.Equal(200, Pref("TotalCoins"));
        Assert.Equal(1, Pref("isBIKE1Purchased"));
        Assert.True(Shown("Play"));
        s.NoErrors();
    }

    [Fact]
    public void BuyingWithTooFewCoinsOpensTheFailPopup()
    {
        // 999 coins is one short of Angus's 1000 price, so the fail popup opens and nothing is
        // spent.
        Session s = new Session("Entry=2", "TotalCoins=999").Do("click Play", "click QuickRace", "click Next", "click Buy");
        Assert.True(Shown("BuyFailPopup"));
        Assert.False(Find("BuyPopup").activeSelf);
        s.Do("click buyBack");
        Assert.True(Shown("DogSelection"));
        Assert.Equal(999, Pref("TotalCoins"));
        Assert.Equal(0, Pref("isBIKE1Purchased"));
    }

    [Fact]
    public void M9_OutfitIsUnlockedChosenAndTheRaceStartsThroughTheLoadingPanel()
    {
        // Lock3=1 is seeded before Lock1 is opened; Lock1's details are expected to name Goggles.
        Session s = new Session("Entry=2", "Lock3=1").Do("click Play", "click QuickRace", "click Outfit", "click Lock1");
        Assert.Contains("Goggles", Text("InventoryDetails"));
        s.Do("click Yes", "wait 0.1");
        Assert.Equal(1, Pref("Lock1"));
        Assert.Equal(100, Pref("TotalCoins"));
        s.Do("click Shoes", "click Glasses");
        Assert.Equal(1, Pref("Shoes"));
        Assert.Equal(1, Pref("Glasses"));
        // GlassesColor2 is clicked twice, and Glasses stays 1 with colour 2; watching unlocks
        // Shader3 and hides its button.
        s.Do("click GlassesColor2", "click GlassesColor2", "click shader3", "click Watch", "wait 0.1");
        Assert.Equal(1, Pref("Glasses"));
        Assert.Equal(2, Pref("GlassesColor"));
        Assert.Equal(1, Pref("Shader3"));
        Assert.False(Shown("shader3"));
        s.Do("click Inventory");
        // The loading panel appears at once; the level itself loads within the following tenth of
        // a second.
        Assert.True(Find("LoadingPanel").activeSelf);
        s.Do("wait 0.1");
        Assert.Equal("GamePlay 3", Application.loadedLevelName);
    }

    [Fact]
    public void M10_TheFirstRoundIsOpenAndStoresItsRound()
    {
        Session s = new Session("Entry=2").Do("click Play", "click Tournament", "click \"Round 1\"");
        Assert.Equal(1, Pref("round"));
        Assert.True(Shown("DogSelection"));
        Assert.False(Find("TournamentRounds").activeSelf);
        s.NoErrors();
    }

    [Fact]
    public void OnlyTheSavedRoundCanBePressed()
    {
        // Only the saved round's button is interactable, and the refused click is reported in the
        // session output rather than thrown.
        Session s = new Session("Entry=2", "round=3").Do("click Play", "click Tournament", "click \"Round 1\"");
        Assert.Contains("\"Round 1\" can't be pressed: not interactable", s.Output.ToString());
        // Round 3 is the quarter-final button, written with the scene's own spelling.
        s.Do("click \"Quater Final\"");
        Assert.Equal(3, Pref("round"));
        Assert.True(Shown("DogSelection"));
    }

    [Fact]
    public void M11_BetMarksTheTicksAndLoadsTheNextScene()
    {
        Session s = new Session("Entry=2").Do("click Play", "click BetMode", "click EnableBetting");
        Assert.True(Shown("Betting"));
        // The rating is expected as one digit, a slash and one digit.
        Assert.Matches("^[0-9]/[0-9]$", Text("Rating_2"));
        s.Do("click betbutton", "wait 0.2");
        Assert.Equal(0.75f, Find("Tick1").transform.localScale.x);
        // About 2.9 s after the bet, MainMenu is loaded again; Loading follows 0.2 s later.
        s.Do("wait 2.7");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        s.Do("wait 0.2");
        Assert.Equal("Loading", Application.loadedLevelName);
        s.NoErrors();
    }

    [Fact]
    public void L1_LoadingShowsAnAdAndLoadsTheChosenLevel()
    {
        Session s = new Session("Entry=2").Do("click Play", "click BetMode", "click EnableBetting", "click betbutton", "wait 2.9");
        // Counts the videos shown before Loading opens, so that the check below sees exactly one
        // more on arrival.
        int adverts = Engine.Lines.Count(l => l == "Unity Ads: showing video");
        s.Do("wait 0.2");
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.Equal(adverts + 1, Engine.Lines.Count(l => l == "Unity Ads: showing video"));
        // Loading stays for just over 2 s before GamePlay 3 is loaded.
        s.Do("wait 1.9");
        Assert.Equal("Loading", Application.loadedLevelName);
        s.Do("wait 0.2");
        Assert.Equal("GamePlay 3", Application.loadedLevelName);
    }
}
