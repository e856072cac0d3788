/*
 * Each test builds one or two objects with a single behaviour through a Session setup callback,
 * optionally seeding preferences, then advances time or feeds input ("hold", "release", "swipe",
 * "key", "press", "click"). Results are read back from transforms, animation state, played audio
 * clips, GUI draws, logged lines or static fields. Many checks use ranges or rounded comparisons
 * because the behaviours move by frame time or pick at random. Modes builds the scene that the two
 * mode_Selection tests share.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Make;
using static Session;

/// <summary>Job C3: the scene pieces with a behaviour of their own, each in a small scene.</summary>
public class PieceTests
{
    /// <summary>
    /// Named clips, so that tests can check which ones an AudioSource played.
    /// </summary>
    static AudioClip[] Clips(params string[] names) { return names.Select(n => new AudioClip { name = n }).ToArray(); }

    [Fact]
    public void DogAnimationsPicksIdleClipsAtRandom()
    {
        Session s = new Session(() => Obj("Dog").Clips("Howling", "Traping", "Eating", "Fight Idle").gameObject.AddComponent<DogAnimations>());
        HashSet<string> seen = new HashSet<string>();
        // Ten samples one second apart; the test expects at least two different idle clips, all
        // from the four given.
        for (int i = 0; i < 10; i++)
        {
            s.Do("wait 1");
            seen.Add(Get<Animation>("Dog").Current());
        }
        Assert.True(seen.Count >= 2 && seen.IsSubsetOf(new[] { "Howling", "Traping", "Eating", "Fight Idle" }));
    }

    [Fact]
    public void CharAnimPlaysTheIdleBreak()
    {
        new Session(() => Obj("Char").Clips("idle break").gameObject.AddComponent<Char_Anim>()).Do("wait 3");
        Assert.True(Get<Animation>("Char").IsPlaying("idle break"));
    }

    [Fact]
    public void DogBarkingSoundBarksAfterOneSecondThenEveryFive()
    {
        Session s = new Session(() =>
        {
            GameObject dog = Obj("Dog");
            dog.AddComponent<AudioSource>();
            dog.AddComponent<DogBarkingSound>().barking = Clips("bark1", "bark2");
        }).Do("wait 0.9");
        Assert.Empty(Get<AudioSource>("Dog").played);
        s.Do("wait 5.2");
        Assert.Equal(2, Get<AudioSource>("Dog").played.Count);
    }

    [Fact]
    public void BgSoundControllerPlaysAtOnceThenEveryTwoSeconds()
    {
        Session s = new Session(() =>
        {
            GameObject sound = Obj("Sound");
            sound.AddComponent<AudioSource>();
            sound.AddComponent<bgSoundController>().sounds = Clips("a", "b", "c", "d");
        });
        int first = Get<AudioSource>("Sound").played.Count;
        Assert.InRange(first, 1, 2);
        s.Do("wait 2.1");
        Assert.InRange(Get<AudioSource>("Sound").played.Count, first + 1, first + 2);
    }

    [Fact]
    public void ChangeAudioVolumeWandersInsideTheRange()
    {
        Session s = new Session(() => Obj("Sound").AddComponent<AudioSource>().gameObject.AddComponent<ChangeAudioVolume>());
        List<float> volumes = new List<float>();
        for (int i = 0; i < 100; i++)
        {
            s.Do("wait 0.1");
            volumes.Add(Get<AudioSource>("Sound").volume);
        }
        // A hundred samples over 10 s, each expected between 0 and 1 and with more than five
        // different values.
        Assert.All(volumes, v => Assert.InRange(v, 0, 1));
        Assert.True(volumes.Distinct().Count() > 5);
    }

    [Fact]
    public void DogMoveAroundWalksBetweenItsTwoTargets()
    {
        Session s = new Session(() =>
        {
            DogMoveAround dog = Obj("Dog").AddComponent<DogMoveAround>();
            dog.target1 = Obj("Target1").At(0, 0, 10).transform;
            dog.target2 = Obj("Target2").At(0, 0, -10).transform;
        }).Do("wait 5");
        Assert.True(Find("Dog").transform.position.z > 8);
        s.Do("wait 8");
        Assert.True(Find("Dog").transform.position.z < 0);
    }

    [Fact]
    public void DogSixeSlidesThenPlaysItsClip()
    {
        Session s = new Session(() =>
        {
            DogSixe dog = Obj("Dog").Clips("idle", "walk").gameObject.AddComponent<DogSixe>();
            dog.x = 5;
            dog.d = 0.5f;
            dog.anim = "walk";
        }).Do("wait 1.75");
        // With x 5 and d 0.5, the dog is halfway, at 2.5, after 1.75 s and at 5 after 3.1 s, with
        // the walk clip playing.
        Assert.Equal(2.5f, Find("Dog").transform.localPosition.x, 1);
        s.Do("wait 1.35");
        Assert.Equal(5, Find("Dog").transform.localPosition.x, 3);
        Assert.True(Get<Animation>("Dog").IsPlaying("walk"));
    }

    [Fact]
    public void CamPosStartsTheAudioThenLiftsTheIntroCameraForTwoSeconds()
    {
        Session s = new Session(() =>
        {
            Cam_Pos cam = Obj("CamPos").AddComponent<Cam_Pos>();
            cam.gameObject.AddComponent<AudioSource>();
            cam.Initialcamera = Obj("Initial").AddComponent<Camera>();
            // Starts at depth 5; the audio is expected once by 3.1 s, the depth at 0 by 15.1 s and
            // at -1 by 17.1 s.
            cam.Initialcamera.depth = 5;
        }).Do("wait 3.1");
        Assert.Single(Get<AudioSource>("CamPos").played);
        s.Do("wait 12");
        Assert.Equal(0, Get<Camera>("Initial").depth);
        s.Do("wait 2");
        Assert.Equal(-1, Get<Camera>("Initial").depth);
    }

    [Fact]
    public void SkipShowsTheCameraAndCanvasOnATouch()
    {
        Session s = new Session(() =>
        {
            Skip skip = Obj("Skip").AddComponent<Skip>();
            skip.camera = Obj("Camera", null, false);
            skip.canvas = Obj("Canvas", null, false);
        }).Do("hold");
        Assert.True(Find("Camera").activeSelf);
        Assert.True(Find("Canvas").activeSelf);
        Assert.False(Find("Skip").activeSelf);
    }

    [Fact]
    public void OnInitialCamHidesTheDogCamera()
    {
        // The dog camera is expected off as soon as the scene starts.
        new Session(() => Obj("Intro").AddComponent<on_initail_cam>().dog_main_cam = Obj("DogCamera"));
        Assert.False(Find("DogCamera").activeSelf);
    }

    [Fact]
    public void PanelFadeOutFadesInOneSecond()
    {
        Session s = new Session(() => Ui("Panel", null).AddComponent<Image>().gameObject.AddComponent<PanelFadeOut>()).Do("wait 0.5");
        // Alpha is expected near 0.5 at half a second and at 0 after 1.1 s.
        Assert.InRange(Get<Image>("Panel").color.a, 0.4f, 0.6f);
        s.Do("wait 0.6");
        Assert.Equal(0, Get<Image>("Panel").color.a);
    }

    [Fact]
    public void BlinkingMarkGoesUpThenDown()
    {
        Session s = new Session(() => Obj("Mark").AddComponent<BlinkingMark>()).Do("wait 1");
        // Compared to whole units: about 3 at 1 s and back to 0 at 2 s.
        Assert.Equal(3, Find("Mark").transform.position.y, 0);
        s.Do("wait 1");
        Assert.Equal(0, Find("Mark").transform.position.y, 0);
    }

    [Fact]
    public void WeaponRotationTurnsAHundredDegreesASecond()
    {
        new Session(() => Obj("Weapon").AddComponent<Weapon_Rotation>()).Do("wait 0.9");
        // Worked number: 0.9 s at 100 degrees a second is 90, checked within 88 to 93.
        Assert.InRange(Find("Weapon").transform.localEulerAngles.y, 88, 93);
    }

    [Fact]
    public void BulletFliesThenGoesAfterTwoSeconds()
    {
        Session s = new Session(() => Obj("Bullet").AddComponent<Bullet>()).Do("wait 1");
        // About 0.8 units along z after 1 s; the object is destroyed by 2.1 s.
        Assert.Equal(0.8f, Find("Bullet").transform.position.z, 1);
        s.Do("wait 1.1");
        Assert.Null(Find("Bullet"));
    }

    [Fact]
    public void StarShowsItsCubeForTwoSecondsOnACollision()
    {
        Session s = new Session(() =>
        {
            Obj("Star").Box(1, 1, 1).gameObject.AddComponent<star>().cube = Obj("Cube");
            Obj("Ball").At(5, 0, 0).Box(1, 1, 1);
        });
        Assert.False(Find("Cube").activeSelf);
        // The ball starts 5 units away and is moved onto the star to make the two boxes overlap.
        Find("Ball").transform.position = Vector3.zero;
        s.Do("wait 0.1");
        Assert.True(Find("Cube").activeSelf);
        s.Do("wait 2");
        Assert.False(Find("Cube").activeSelf);
    }

    [Fact]
    public void DoorEnterOpensTheGateOnlyAfterTheStart()
    {
        Session s = new Session(() =>
        {
            Obj("Start_Gate");
            DoorEnter door = Obj("Door").Box(2, 2, 2, true).gameObject.AddComponent<DoorEnter>();
            door.Img = Obj("Img", null, false);
            GameObject dog = Obj("Dog").At(10, 0, 0);
            dog.tag = "Player";
            dog.Box(1, 1, 1);
        });
        Assert.True(Find("Img").activeSelf);
        // The first overlap comes before Start_timer.padle_anim is set, so the gate must survive;
        // the dog then leaves, the flag is raised and it enters again.
        Find("Dog").transform.position = Vector3.zero;
        s.Do("wait 0.1");
        Assert.NotNull(Find("Start_Gate"));
        Find("Dog").transform.position = new Vector3(10, 0, 0);
        Start_timer.padle_anim = true;
        s.Do("wait 0.1");
        Find("Dog").transform.position = Vector3.zero;
        s.Do("wait 0.1");
        Assert.Null(Find("Start_Gate"));
        Assert.False(Find("Img").activeSelf);
    }

    [Fact]
    public void CarControlScriptDrivesForwardAndCountsTheHeldTouch()
    {
        Session s = new Session(() => Obj("Car").AddComponent<Rigidbody>().gameObject.AddComponent<CarControlScript>()).Do("wait 1");
        // About 20 units along z after 1 s; the counter only grows while a touch is held, reaching
        // about 20 after a second.
        Assert.Equal(20, Find("Car").transform.position.z, 0);
        Assert.Equal(0, Get<CarControlScript>("Car").counter);
        s.Do("hold", "wait 1");
        Assert.Equal(20, Get<CarControlScript>("Car").counter, 0);
    }

    [Fact]
    public void NewAttackPlaysTheJump()
    {
        Session s = new Session(() =>
        {
            new_attack dog = Obj("Dog").Clips("run", "jump:1").gameObject.AddComponent<new_attack>();
            // The button's click is wired to the component's attackdog method.
            Btn("Attack", Ui("Canvas", null), dog.attackdog);
        }).Do("click Attack");
        Assert.True(Get<Animation>("Dog").IsPlaying("jump"));
    }

    [Fact]
    public void Example1JumpsOnASwipeOrLeftShiftThenRuns()
    {
        Session s = new Session(() =>
        {
            Obj("Gestures").AddComponent<EasyGesture>();
            GameObject dog = Obj("Dog");
            dog.Clips("run", "jump:1");
            dog.AddComponent<AudioSource>();
            dog.AddComponent<Example1>().dogbark = new AudioClip { name = "bark" };
        }).Do("swipe right");
        Assert.True(Get<Animation>("Dog").IsPlaying("jump"));
        Assert.True(attack.isAttack);
        Assert.Equal("bark", Get<AudioSource>("Dog").played.Single().name);
        s.Do("wait 1.1");
        Assert.True(Get<Animation>("Dog").IsPlaying("run"));
        s.Do("key LeftShift");
        Assert.True(Get<Animation>("Dog").IsPlaying("jump"));
        s.NoErrors();
    }

    [Fact]
    public void DragExampleMovesWithTheFingerAndItsButtonLoadsScene1()
    {
        Session s = new Session(() =>
        {
            Obj("Gestures").AddComponent<EasyGesture>();
            Obj("Cube").AddComponent<DragExample>();
        }).Do("swipe left");
        // A left swipe drags the cube far left, past x -100, while y stays 0.
        Assert.True(Find("Cube").transform.position.x < -100);
        Assert.Equal(0, Find("Cube").transform.position.y);
        // Presses the GUI button labelled Example; a tenth of a second later Loading is the loaded
        // level.
        s.Do("press Example", "wait 0.1");
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void AccelerationShowsThePressedButtonWhileTouched()
    {
        Texture2D released = new Texture2D { name = "released" }, pressed = new Texture2D { name = "pressed" };
        Session s = new Session(() =>
        {
            Acceleration button = Obj("Accel").AddComponent<Acceleration>();
            button.btn_Textures = new[] { released, pressed };
            button.btn_GUITexture = Obj("Button", null, false).AddComponent<GUITexture>();
            // The held touch is expected to switch to the pressed texture, and releasing it brings
            // the released texture back.
            button.btn_GUITexture.pixelInset = new Rect(400, 300, 200, 200);
        }).Do("hold");
        Assert.True(Find("Button").activeSelf);
        Assert.Equal(pressed, Get<GUITexture>("Button").texture);
        s.Do("release");
        Assert.Equal(released, Get<GUITexture>("Button").texture);
    }

    /// <summary>
    /// OneWay is the box the tests expect the touch to select, in front of a UI camera at z -10.
    /// </summary>
    static void Modes()
    {
        Obj("Sound").AddComponent<AudioSource>().gameObject.AddComponent<SoundController>().clickSound = new AudioClip { name = "click" };
        mode_Selection modes = Obj("Modes").AddComponent<mode_Selection>();
        modes.uiCamera = Obj("UiCamera").At(0, 0, -10).AddComponent<Camera>();
        modes.levelSelection = Obj("LevelSelection", null, false);
        modes.LadingSpin = Obj("LadingSpin", null, false);
        Obj("OneWay").Box(4, 4, 1);
    }

    [Fact]
    public void ModeSelectionPicksTheTouchedModeWithAClick()
    {
        Session s = new Session(Modes).Do("hold");
        // The click sound plays on touch down, while the mode is only chosen on release.
        Assert.Equal("click", Get<AudioSource>("Sound").played.Single().name);
        s.Do("release");
        Assert.Equal("OneWay", mode_Selection.mode_Name);
        Assert.True(Find("LadingSpin").activeSelf);
        Assert.False(Find("Modes").activeSelf);
    }

    [Fact]
    public void ModeSelectionBackReturnsOnThePress()
    {
        Session s = new Session(Modes);
        // Renamed to BACK, the same box acts as the back button, which is expected to return on
        // the press alone, with no mode chosen.
        Find("OneWay").name = "BACK";
        s.Do("hold");
        Assert.True(Find("LevelSelection").activeSelf);
        Assert.False(Find("Modes").activeSelf);
        Assert.Null(mode_Selection.mode_Name);
    }

    [Fact]
    public void GraphicIgnoreRaycastLetsEveryPointThrough()
    {
        new Session(() => Ui("Overlay", null).AddComponent<GraphicIgnoreRaycast>());
        // Returning false for a point lets raycasts pass through the overlay.
        Assert.False(Get<ICanvasRaycastFilter>("Overlay").IsRaycastLocationValid(new Vector2(10, 10), null));
    }

    [Fact]
    public void NotificationTestSchedulesADailyReminder()
    {
        new Session(() => Obj("Notifications").AddComponent<NotificationTest>());
        // 86400 s is 24 hours, so the reminder is scheduled one day ahead.
        Assert.Contains(Engine.Lines, l => l.StartsWith("Notification 1 in 86400 s: "));
        Assert.NotEqual("", Get<NotificationTest>("Notifications").s);
    }

    [Fact]
    public void DailyBonusLogsItsDailyCall()
    {
        new Session(() => Obj("DailyBonus").AddComponent<DailyBonus>());
        Assert.True(Logged("It's Been 1 Day"));
    }

    [Fact]
    public void PlayerprefsdeleteClearsTheDogFlags()
    {
        // GO1 and GO5 are seeded as 1 and are expected to be cleared to 0 at start.
        new Session(() => Obj("Reset").AddComponent<playerprefsdelete>(), "GO1=1", "GO5=1");
        Assert.Equal(0, Pref("GO1"));
        Assert.Equal(0, Pref("GO5"));
    }

    [Fact]
    public void TheAdScreenRequestsThenShowsAnInterstitial()
    {
        Session s = new Session(() => Obj("AdScreen").AddComponent<Ad>()).Do("press \"Show Interstitial\"");
        Assert.True(Logged("ShowInterstitial() ignored because interstitial ad is not requested"));
        s.Do("press \"Request Interstitial\"", "wait 0.1");
        Assert.True(Logged("HandleInterstitialLoaded event received."));
        Assert.Contains("[label] Interstitial Ad Ready: True", Engine.GuiDrawn);
        s.Do("press \"Show Interstitial\"", "wait 0.1");
        Assert.True(Logged("HandleInterstitialClosed event received"));
        Assert.Contains("[label] Interstitial Ad Ready: False", Engine.GuiDrawn);
        s.NoErrors();
    }
}
