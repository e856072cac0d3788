/*
 * Drives the race scenes end to end through Session, which clears and re-runs the game's statics,
 * seeds the random draws, writes the given prefs and starts at the menu. Each test sends click,
 * hold, release and wait commands, then checks scene objects, prefs, drawn GUI labels and logged
 * lines. Most races reach the start signal with a "wait 7.5" after the last Play, and end with
 * HoldToTheEnd, which waits in one-second steps until GameOver or MissionComplete shows. Coin
 * totals are predicted with Overtakes, which pays ten for each logged line starting with "current
 * ".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>Jobs R1-R10: the race scenes, reached from the menu as a player reaches them.</summary>
public class RaceTests
{
    /// <summary>The coins RaceManager paid, 10 for each place the player gained.</summary>
    static int Overtakes() { return 10 * Engine.Lines.Count(l => l.StartsWith("current ")); }

    [Fact]
    public void R1_TheIntroAndCountdownReleaseTheSelectedDogAndTheRunners()
    {
        // The extra "click Next" before Play moves the choice past the first dog, so PlayerDog2
        // rather than PlayerDog1 is the active one.
        Session s = new Session("Entry=2", "isBIKE1Purchased=1").Do("click Play", "click QuickRace", "click Next", "click Play", "wait 0.1");
        Assert.Equal("GamePlay 3", Application.loadedLevelName);
        Assert.True(Find("PlayerDog2").activeSelf);
        Assert.False(Find("PlayerDog1").activeSelf);
        Assert.Equal("Quick Race", Text("LevelName"));
        Assert.False(Get<AIAnimator>("Dalmatian").enabled);
        // Running total 1.6 s: the intro camera has given way to the race camera.
        s.Do("wait 1.5");
        Assert.False(Find("IntroCamera").activeSelf);
        Assert.True(Find("RaceCamera").activeSelf);
        // At 4.6 s the countdown label shows 2, and at 6.6 s it shows GO with the HUD up and the
        // start gate's animator at speed -1.
        s.Do("wait 3");
        Assert.Contains("[label] 2", Engine.GuiDrawn);
        s.Do("wait 2");
        Assert.Contains("[label]  GO!! ", Engine.GuiDrawn);
        Assert.True(Find("HUD").activeSelf);
        Assert.Equal(-1, Get<Animator>("Start_Gate").speed);
        // At 7.8 s the rivals, the player dog and the rabbit are all moving, which is why Race
        // waits 7.5 s before handing over.
        s.Do("wait 1.2");
        Assert.True(Get<AIAnimator>("Dalmatian").enabled);
        Assert.True(Get<PlayerAnimator>("PlayerDog2").passedTime > 0);
        Assert.True(Get<RabbitAnimator>("RABBIT").passedTime > 0);
        Assert.True(Find("RabbitCanvas").activeSelf);
        s.NoErrors();
    }

    [Fact]
    public void R2_HoldingSpeedsTheDogAlongItsSplineWithGaugeAndSpeedText()
    {
        Session s = new Session("Entry=2").Race("QuickRace").Do("hold", "wait 3");
        PlayerAnimator dog = Get<PlayerAnimator>("PlayerDog1");
        // Every rival has moved at least 0.1 along its spline, but none is ahead of the held
        // player dog.
        Assert.All(new[] { "Dalmatian", "dog 1", "Chart", "Dobermann", "Dobermann1" }, rival => Assert.InRange(Get<AIAnimator>(rival).passedTime, 0.1f, dog.passedTime));
        Assert.Equal("30km/h", Text("Speed"));
        Assert.True(Find("Gauge11").activeSelf);
        Assert.Equal(1, Get<Image>("speedingup").color.a);
        // After release and six seconds, the speed text falls from 30 to 15 km/h and the gauge
        // drops from image 11 to image 6.
        s.Do("release", "wait 6");
        Assert.Equal("15km/h", Text("Speed"));
        Assert.True(Find("Gauge6").activeSelf);
        Assert.False(Find("Gauge11").activeSelf);
        Assert.Equal(1, Get<Image>("runfaster").color.a);
        float passed = dog.passedTime;
        s.Do("wait 1");
        // Over one second, passedTime grows by dog.speed to three decimals, so speed is the spline
        // step per second.
        Assert.Equal(passed + dog.speed, dog.passedTime, 3);
        // The touch buttons act through the static TouchButtonlogic.speed: it is 12 two seconds
        // after SpeedButtonDown and 0 three seconds after SpeedButtonUp.
        s.Do("click SpeedButtonDown", "wait 2");
        Assert.Equal(12, TouchButtonlogic.speed);
        s.Do("click SpeedButtonUp", "wait 3");
        Assert.Equal(0, TouchButtonlogic.speed);
        s.NoErrors();
    }

    [Fact]
    public void R3_TheBoosterCostsCoinsFillsTheSpeedAndDrainsAndTheViewSwitches()
    {
        // With 150 coins, the first AddBooster costs 100 and leaves 50. The second click, with
        // only 50 left, charges nothing.
        Session s = new Session("Entry=2", "TotalCoins=150").Race("QuickRace").Do("click AddBooster");
        Assert.Equal(50, Pref("TotalCoins"));
        Assert.True(Get<Button>("booster").interactable);
        s.Do("click AddBooster");
        Assert.Equal(50, Pref("TotalCoins"));
        s.Do("click booster");
        Assert.True(Booster.booster);
        // Firing the booster fills the progress bar to about 1 and sets the speed text to 30 km/h.
        // Two seconds later the bar has drained to between 0.5 and 0.7.
        Assert.Equal(0.25f, Find("progress_bar_bg").transform.localScale.x);
        Assert.InRange(Find("progressbar").transform.localScale.x, 0.99f, 1);
        Assert.Equal("30km/h", Text("Speed"));
        s.Do("wait 2");
        Assert.InRange(Find("progressbar").transform.localScale.x, 0.5f, 0.7f);
        // The side view turns DogModel to a 90 degree yaw. The back view returns it to 0 within
        // four seconds.
        s.Do("click SideSwitching");
        Assert.Equal(90, Find("DogModel").transform.localEulerAngles.y, 3);
        s.Do("click BackSwitching", "wait 4");
        Assert.Equal(0, Find("DogModel").transform.localEulerAngles.y, 3);
        s.NoErrors();
    }

    [Fact]
    public void R4_ARaceNotHeldIsLostAndAHeldOneWon()
    {
        // With no hold at all, 45 seconds end in GameOver and disable the finish line's collider.
        Session s = new Session("Entry=2").Race("QuickRace").Do("wait 45");
        Assert.True(Find("GameOver").activeSelf);
        Assert.False(Find("MissionComplete").activeSelf);
        Assert.False(Get<Collider>("FinishLine").enabled);
        // A new Session clears the statics again, so the DogHors win is checked from a clean
        // start.
        new Session("Entry=2").Race("DogHors").HoldToTheEnd();
        Assert.True(Find("MissionComplete").activeSelf);
        Assert.True(Logged("Achievement unlocked: achievement_doghorsewinner"));
        // The second session is not kept in a variable, so its errors are read straight from
        // Engine.
        Engine.Errors.ForEach(e => Assert.Fail(e));
    }

    [Fact]
    public void R5_AWonTwoLapRacePaysTheLevelBonusAndShowsTheTrophyForThePlacing()
    {
        // Seed 2 makes the lap draw come out as two laps, as the 0/2 counter shows.
        Session s = new Session(2, "Entry=2").Race("QuickRace");
        Assert.Equal("0/2", Text("Lapcounter"));
        s.HoldToTheEnd();
        Assert.Equal(7, PlayerDogActive.dogposition);
        // With SelectLevel unset (0), the win pays a 500 level bonus, moves SelectLevel to 1 and
        // sets Level2. Compare the last test, where SelectLevel 3 pays 2000.
        Assert.Equal(500 + Overtakes(), Pref("TotalCoins"));
        Assert.Equal(1, Pref("SelectLevel"));
        Assert.Equal(1, Pref("Level2"));
        // The trophy panel appears about three seconds after the finish; a first place shows gold
        // and three stars.
        s.Do("wait 3");
        Assert.True(Find("gold").activeSelf);
        Assert.True(Find("star3").activeSelf);
        Assert.False(Find("silver").activeSelf);
        s.Do("click Home", "wait 0.1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        s.NoErrors();
    }

    [Fact]
    public void R6_OvertakingPaysTenCoinsWithACoin()
    {
        // One second of holding passes one rival. That pays 10 coins and spawns a Coin(Clone),
        // which is gone within two more seconds.
        Session s = new Session("Entry=2").Race("QuickRace").Do("hold", "wait 1");
        Assert.Equal(10, Pref("TotalCoins"));
        Assert.Contains(Engine.Objects(), o => o.name == "Coin(Clone)");
        s.Do("wait 2");
        Assert.DoesNotContain(Engine.Objects(), o => o.name == "Coin(Clone)");
        s.NoErrors();
    }

    [Fact]
    public void R7_AWonRoundOpensTheNextAndTheBeatenRivalIsOut()
    {
        // Winning round 1 sets the round pref to 2 and the Dalmatian pref to 1. After that the
        // Round 1 button is disabled, and in round 2 Dalmatian stays inactive while dog 1 runs.
        Session s = new Session("Entry=2").Do("click Play", "click Tournament", "click \"Round 1\"", "click Play", "wait 7.5").HoldToTheEnd();
        Assert.True(Find("MissionComplete").activeSelf);
        Assert.Equal(2, Pref("round"));
        Assert.Equal(1, Pref("Dalmatian"));
        s.Do("click Home", "wait 0.1", "click Play", "click Tournament");
        Assert.False(Get<Button>("Round 1").interactable);
        s.Do("click \"Round 2\"", "click Play", "wait 7.5");
        Assert.False(Find("Dalmatian").activeSelf);
        Assert.True(Get<AIAnimator>("dog 1").enabled);
        s.NoErrors();
    }

    [Fact]
    public void R8_AHurdleSlowsTheDogForTwoSecondsAndTakesFiveOffTheCounter()
    {
        Session s = new Session("Entry=2").Do("click Play", "click HurdleMode", "click Button1", "click Play", "wait 7.5", "hold");
        Assert.Equal("Hurdle Race", Text("LevelName"));
        Assert.True(Get<AIAnimator>("Chart").enabled);
        PlayerAnimator dog = Get<PlayerAnimator>("PlayerDog1");
        // Steps in 0.05 s until the player passes z 80, so the hurdle checks below fall within the
        // next 0.4 s.
        while (dog.transform.position.z < 80)
        {
            s.Do("wait 0.05");
        }
        float counter = PlayerAnimator.counter;
        s.Do("wait 0.4");
        // While slowed, HurdleDetection.num is 0.25 and the counter has dropped by between 4.5 and
        // 5. Two seconds later num is back to 1.
        Assert.Equal(0.25f, HurdleDetection.num);
        Assert.InRange(PlayerAnimator.counter, counter - 5, counter - 4.5f);
        s.Do("wait 2");
        Assert.Equal(1, HurdleDetection.num);
        jumpHurdle rival = Get<jumpHurdle>("Chart");
        // Clearing once on Chart's jumpHurdle is followed within 0.1 s by its Jump Low animation,
        // and by run again after 1.5 s.
        rival.once = false;
        s.Do("wait 0.1");
        Assert.True(rival.GetComponent<Animation>().IsPlaying("Jump Low"));
        s.Do("wait 1.5");
        Assert.True(rival.GetComponent<Animation>().IsPlaying("run"));
        s.NoErrors();
    }

    [Fact]
    public void R9_PauseStopsTheRabbitAndTheJumpButtonMakesTheDogJump()
    {
        // While paused, the rabbit's passedTime does not change over a full second. After Resume
        // it grows again.
        Session s = new Session("Entry=2").Race("QuickRace").Do("click Pause");
        float rabbit = Get<RabbitAnimator>("RABBIT").passedTime;
        s.Do("wait 1");
        Assert.Equal(rabbit, Get<RabbitAnimator>("RABBIT").passedTime);
        s.Do("click Resume", "wait 0.5");
        Assert.True(Get<RabbitAnimator>("RABBIT").passedTime > rabbit);
        s.Do("click Jump");
        Assert.True(Get<Animation>("PlayerDog1").IsPlaying("Jump Low"));
        // dog_jump is already false in the same step as the Jump click, while the Jump Low
        // animation plays.
        Assert.False(GuiController.dog_jump);
        s.Do("wait 1.5");
        Assert.True(Get<Animation>("PlayerDog1").IsPlaying("run"));
        s.NoErrors();
    }

    [Fact]
    public void R10_TheChosenOutfitIsWornAndColoured()
    {
        // The colour prefs pick the material by number: GlassesColor 2 gives Lens2, ShoesColor 3
        // gives Shoe3 and WaistColor 1 gives Vest1.
        Session s = new Session("Entry=2", "Glasses=1", "GlassesColor=2", "Shoes=1", "ShoesColor=3", "Waist=1", "WaistColor=1").Race("QuickRace");
        Assert.True(Find("Glasses").activeInHierarchy);
        Assert.True(Find("Shoe4").activeInHierarchy);
        Assert.Equal("Lens2", Get<MeshRenderer>("Lens").material.name);
        Assert.Equal("Shoe3", Get<MeshRenderer>("Shoe1").material.name);
        Assert.Equal("Vest1", Get<SkinnedMeshRenderer>("Vest").material.name);
        // Prefs changed mid-race take effect within 0.1 s: Shoes 2 hides Shoe4, and Waist 2 swaps
        // the vest to VestPattern.
        PlayerPrefs.SetInt("Shoes", 2);
        PlayerPrefs.SetInt("Waist", 2);
        s.Do("wait 0.1");
        Assert.False(Find("Shoe4").activeInHierarchy);
        Assert.Equal("VestPattern", Get<SkinnedMeshRenderer>("Vest").material.name);
        s.NoErrors();
    }

    [Fact]
    public void ABetRaceWonPaysTheOddsAndALostOneTakesAHundred()
    {
        Session s = new Session("Entry=2", "TotalCoins=1000").Do("click Play", "click BetMode", "click EnableBetting");
        // The odds sum each rival's bid minus the player's bid, times 100. For example, bids 3, 2
        // and 4 against a player bid of 1 give (2+1+3)*100 = 600.
        int odds = (Betting.greyhound_bid - Betting.player_bid + Betting.chart_bid - Betting.player_bid + Betting.dbman_bid - Betting.player_bid) * 100;
        s.Do("click betbutton", "wait 5.3", "wait 7.5").HoldToTheEnd();
        Assert.Equal(1, PlayerDogActive.dogposition);
        Assert.Equal(1000 + 500 + Overtakes() + odds, Pref("TotalCoins"));
        // Forcing missionComplete one frame after the start pays the 500 bonus and takes the 100
        // stake, so 1000 becomes 1400.
        Session lost = new Session("Entry=2", "TotalCoins=1000").Do("click Play", "click BetMode", "click Play", "wait 7.5");
        Assert.Equal(1, Pref("BetMode"));
        GuiController.missionComplete = true;
        lost.Do("wait 0.1");
        Assert.Equal(1000 + 500 - 100, Pref("TotalCoins"));
    }

    [Fact]
    public void TheThirdOnTheLastLapGetsBronzeAndItsBet()
    {
        Session s = new Session("Entry=2", "TotalCoins=1000");
        // Only the greyhound's margin over the player's bid counts here.
        int odds = (Betting.greyhound_bid - Betting.player_bid) * 100;
        s.Do("click Play", "click BetMode", "click Play", "wait 7.5");
        Assert.Equal("0/1", Text("Lapcounter"));
        // Waits until Knockout_Dogs.Counter reaches two, then jumps the player to 0.94 on the
        // single lap so it finishes third.
        while (Knockout_Dogs.Counter < 2)
        {
            s.Do("wait 0.1");
        }
        Get<PlayerAnimator>("PlayerDog1").passedTime = 0.94f;
        s.Do("wait 3");
        Assert.Equal(3, PlayerDogActive.dogposition);
        Assert.True(Find("bronze").activeSelf);
        Assert.False(Find("star2").activeSelf);
        Assert.Equal(1000 + 500 + Overtakes() + odds, Pref("TotalCoins"));
        s.NoErrors();
    }

    [Fact]
    public void ATournamentRoundIsLostWhenItsNumberOfRivalsCross()
    {
        // In the semi final (round 4), one rival crossing is not yet a loss; the second one brings
        // GameOver and leaves the round pref at 4.
        Session s = new Session("Entry=2", "round=4").Do("click Play", "click Tournament", "click \"Semi Final\"", "click Play", "wait 7.5");
        while (Knockout_Dogs.Counter < 1)
        {
            s.Do("wait 0.1");
        }
        s.Do("wait 0.1");
        Assert.False(GuiController.gameOver);
        while (Knockout_Dogs.Counter < 2)
        {
            s.Do("wait 0.1");
        }
        s.Do("wait 0.1");
        Assert.True(Find("GameOver").activeSelf);
        Assert.Equal(4, Pref("round"));
        s.NoErrors();
        // The final lost by not holding for 25 seconds logs no winner achievement; the held final
        // does.
        new Session("Entry=2", "round=5").Do("click Play", "click Tournament", "click Final", "click Play", "wait 25");
        Assert.True(Find("GameOver").activeSelf);
        Assert.False(Logged("Achievement unlocked: achievement_tournamentfinal_winner"));
        new Session("Entry=2", "round=5").Do("click Play", "click Tournament", "click Final", "click Play", "wait 7.5").HoldToTheEnd();
        Assert.True(Find("MissionComplete").activeSelf);
        Assert.True(Logged("Achievement unlocked: achievement_tournamentfinal_winner"));
    }

    [Fact]
    public void CarPlacesAreDistinctWithTiesToTheEarlierEntry()
    {
        Session s = new Session("Entry=2").Do("click Play", "click QuickRace", "click Play", "wait 1");
        Car[] cars = Get<RaceManager>("RaceManager").allCars;
        // Just after the start, places run 1 to 6 in array order, so equal standings go to the
        // earlier entry.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, cars.Select(c => c.GetCarPosition(cars)));
        s.Do("wait 6.5", "hold", "wait 2");
        // After two seconds of holding, cars[5] leads and cars[0] is last.
        Assert.Equal(1, cars[5].GetCarPosition(cars));
        Assert.Equal(6, cars[0].GetCarPosition(cars));
    }

    [Fact]
    public void TheLevelBonusGrowsWithTheSelectedLevel()
    {
        // SelectLevel 3 pays a 2000 bonus, advances to 4 and sets Level5. Each win opens the level
        // two above the old SelectLevel.
        new Session("Entry=2", "SelectLevel=3").Race("TigerDog").HoldToTheEnd();
        Assert.Equal(2000 + Overtakes(), Pref("TotalCoins"));
        Assert.Equal(4, Pref("SelectLevel"));
        Assert.Equal(1, Pref("Level5"));
    }
}
