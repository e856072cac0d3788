/*
 * Builds small scenes through setup callbacks handed to Session, then advances play time with
 * "wait" commands and checks objects found by name, static flags and logged output. Mission is the
 * shared level for three tests, and C2 builds its own four-object scene inline. Several steps rest
 * on static fields that the tests set or read directly, such as BombDisposeTimer.activationTime,
 * ActiveObjects.activewait, attack.isAttack and GuiController.missionComplete. Setting these
 * statics by hand is how the tests release the intro and stand in for the dog's bite.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Make;
using static Session;

/// <summary>Jobs C1 and C2: components of scenes the menu does not load, each in its test's own
/// small scene.</summary>
public class ComponentTests
{
    /// <summary>A mission level: the intro, voices, time limit, the enemy with its radar running
    /// for its destination 40 ahead, the dog that can catch it, and the result panels.</summary>
    static void Mission()
    {
        // Static, so it is set again on every build: TheTimeLimitReachingZeroIsTimeOver expects it
        // to end at 0, and without this line the next Mission would start from that 0.
        BombDisposeTimer.activationTime = 30;
        GameObject canvas = Ui("Canvas", null);
        GuiController gui = Obj("GuiController").AddComponent<GuiController>();
        gui.gameOverPanel = Ui("GameOver", canvas, false);
        gui.gameOverReasonText = Label("Reason", gui.gameOverPanel);
        gui.missionCompletePanel = Ui("MissionComplete", canvas, false);
        GameObject timer = Obj("Timer");
        timer.AddComponent<AudioSource>();
        BombDisposeTimer limit = timer.AddComponent<BombDisposeTimer>();
        limit.countdownTotalText = Label("Countdown", canvas);
        limit.sound = new AudioClip { name = "tick" };
        limit.hurryUpSound = new AudioClip { name = "hurry" };
        limit.timeUpSound = new AudioClip { name = "time up" };
        GameObject voices = Obj("Voices");
        voices.AddComponent<AudioSource>();
        // The clip name is what C1 reads back as the single clip the Voices source played after
        // the intro's first second.
        voices.AddComponent<MissionVoices>().l1_Audio = new AudioClip { name = "level one" };

        GameObject dog = Obj("Dog");
        dog.tag = "Player";
        dog.Box(4, 1, 2);
        dog.Clips("run", "Attack2:1", "Walk");
        dog.AddComponent<attack>();
        GameOverDogMovemet walk = dog.AddComponent<GameOverDogMovemet>();
        walk.target1 = Obj("Walk1").At(10, 0, 0).transform;
        walk.target2 = Obj("Walk2").At(-10, 0, 0).transform;
        // A child of the dog at build time; after the catch, C1 expects it detached, with a null
        // parent.
        Obj("FollowPoint", dog).tag = "followPoint";
        ActiveObjects intro = Obj("ActiveObjects").AddComponent<ActiveObjects>();
        intro.delayTime = 1;
        intro.startScene = new[] { Obj("Intro") };
        intro.playerPos = new[] { Obj("PlayerPos").At(0, 0, 0) };
        intro.initCamPos = new[] { Obj("CamPos1").At(0, 5, -5), Obj("CamPos2"), Obj("CamPos3") };
        intro.initialCamera = Obj("InitialCamera");
        // Starts inactive; C1 expects it switched on once the intro is released.
        intro.gamePlay = Obj("GamePlay", null, false);
        intro.player = dog;

        // At z 20, with the destination at z 60: 40 units at the agent's speed of 5 take 8 s,
        // which fits inside the 11 s TheEnemyReachingItsDestinationEscapes waits after releasing
        // the intro.
        GameObject enemy = Obj("Model_Criminal").At(0, 0, 20);
        enemy.Box(4, 2, 4, true);
        enemy.AddComponent<Animator>();
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<CollisionDetection>().enemyDeathSound = new AudioClip { name = "death" };
        enemy.AddComponent<NavMeshAgent>().speed = 5;
        // Disabled at build time; C1 expects it enabled about a second after the intro hands over
        // to gameplay.
        enemy.AddComponent<EnemyAI>().enabled = false;
        Obj("Radar", enemy).AddComponent<RaycastEmitter>();
        GameObject destination = Obj("Destination").At(0, 0, 60);
        destination.tag = "Destination";
        destination.Box(2, 2, 2);
    }

    [Fact]
    public void C1_TheMissionStartsTheEnemyRunsAndTheDogCatchesIt()
    {
        // After 1.1 s of the 30 s limit, the countdown is expected to read 28s, while the intro is
        // still holding the dog inactive.
        Session s = new Session(Mission).Do("wait 1.1");
        Assert.Equal("level one", Get<AudioSource>("Voices").played.Single().name);
        Assert.False(Find("Dog").activeSelf);
        Assert.Equal("28s", Text("Countdown"));
        // The intro waits on this static flag; the following 1.1 s wait is expected to swap the
        // Intro object for GamePlay and switch the dog on.
        ActiveObjects.activewait = true;
        s.Do("wait 1.1");
        Assert.True(Find("Dog").activeSelf);
        Assert.True(Find("GamePlay").activeSelf);
        Assert.False(Find("Intro").activeSelf);
        s.Do("wait 1");
        Assert.True(Get<EnemyAI>("Model_Criminal").enabled);
        // The enemy started at z 20, so z above 21 shows that the agent is already running toward
        // the destination.
        Assert.True(Find("Model_Criminal").transform.position.z > 21);
        // Putting the dog on the enemy and raising attack.isAttack stands in for a bite; a tenth
        // of a second later the mission is expected to be complete.
        Find("Dog").transform.position = Find("Model_Criminal").transform.position;
        attack.isAttack = true;
        s.Do("wait 0.1");
        Assert.True(GuiController.missionComplete);
        Assert.True(Find("MissionComplete").activeSelf);
        Assert.False(Get<NavMeshAgent>("Model_Criminal").enabled);
        Assert.True(Get<Animator>("Model_Criminal").GetBool("IDleDie"));
        // 1.5 s after the catch, the test expects the death clip to have played, the follow point
        // to be released, and the dog walking toward Walk1 at x 10, so x has passed 0.5.
        s.Do("wait 1.5");
        Assert.Equal("death", Get<AudioSource>("Model_Criminal").played.Single().name);
        Assert.Null(Find("FollowPoint").transform.parent);
        Assert.True(Get<Animation>("Dog").IsPlaying("Walk"));
        Assert.True(Find("Dog").transform.position.x > 0.5f);
        s.NoErrors();
    }

    [Fact]
    public void TheEnemyReachingItsDestinationEscapes()
    {
        Session s = new Session(Mission).Do("wait 0.1");
        ActiveObjects.activewait = true;
        s.Do("wait 11");
        Assert.True(GuiController.gameOver);
        Assert.Equal("Enemy escaped !", Text("Reason"));
        Assert.Null(Find("Model_Criminal"));
        s.NoErrors();
    }

    [Fact]
    public void TheTimeLimitReachingZeroIsTimeOver()
    {
        // Trace: 24.5 s of a 30 s limit leaves 5.5, shown as "5s", and the hurry clip has played.
        // At 30.1 s the countdown reads "0s" but the game is not over yet. Only by 30.9 s do the
        // GameOver panel and "Time Over!" appear.
        Session s = new Session(Mission).Do("wait 24.5");
        Assert.Contains("hurry", Get<AudioSource>("Timer").played.Select(c => c.name));
        Assert.Equal("5s", Text("Countdown"));
        s.Do("wait 5.6");
        Assert.Equal("0s", Text("Countdown"));
        Assert.False(GuiController.gameOver);
        s.Do("wait 0.8");
        Assert.True(Find("GameOver").activeSelf);
        Assert.Equal("Time Over!", Text("Reason"));
        Assert.Equal(0, BombDisposeTimer.activationTime);
    }

    [Fact]
    public void C2_TheJoystickSwitchesTheCamerasAndRunsItsTimer()
    {
        Session s = new Session(() =>
        {
            Obj("DogCamera").At(1, 2, 3).AddComponent<Camera>();
            Obj("IdleCamera").AddComponent<CameraDogIdle>().dogMoveCamera = Obj("DogMoveCamera", null, false);
            Obj("Joystick").AddComponent<JoystickEvent>();
            Obj("JoystickTimer").AddComponent<TimerForJoystick>();
        }).Do("wait 0.1");
        Assert.False(Find("DogCamera").activeSelf);
        Assert.True(Find("DogMoveCamera").activeSelf);
        // DogMoveCamera is expected to take DogCamera's position (1, 2, 3) when it replaces it.
        Assert.Equal(new Vector3(1, 2, 3), Find("DogMoveCamera").transform.position);
        Get<JoystickEvent>("Joystick").JoystickPressed();
        s.Do("wait 1");
        Assert.True(Find("DogCamera").activeSelf);
        Assert.False(Find("DogMoveCamera").activeSelf);
        // Compared to one decimal place: about a second of holding the joystick.
        Assert.Equal(1, TimerForJoystick.timer, 1);
        Get<JoystickEvent>("Joystick").JoystickReleased();
        s.Do("wait 0.1");
        Assert.Equal(2, TimerForJoystick.timer);
        Assert.True(Find("DogMoveCamera").activeSelf);
        s.NoErrors();
    }
}
