/*
 * Builds either race scene in code; the hurdles flag only adds the two hurdles and a jumpHurdle on
 * each of the five knockout rivals. Four nodes form the track, and each runner gets its own closed
 * spline over those same nodes, differing only in a lane offset. Cameras, HUD, start timer, finish
 * line, player dogs, rivals, rabbit and race manager are made first and then wired to each other
 * through public fields.
 */
using UnityEngine;
using UnityEngine.UI;
using SplineUtilities;
using static Make;

/// <summary>
/// Scenes 2 "GamePlay 3" and 3 "HurdleGamePlay": a closed track of 280 units with its finish line
/// at 0.95 of a lap, the five player dogs, the rivals, the rabbit, the intro and race cameras, the
/// start gate, the HUD and the result panels; the hurdle race adds two hurdles. The rivals stand
/// until Start_timer releases those of the race's mode.
/// </summary>
public static class RaceScene
{
    /// <summary>A player dog covers its speed a second, up to half as much again while held; the
    /// rivals cover theirs.</summary>
    const float PlayerSpeed = 0.05f;

    public static void Build(bool hurdles)
    {
        GameObject prefabs = Obj("Prefabs", null, false);
        GameObject coinPrefab = Ui("Coin", prefabs);
        coinPrefab.AddComponent<Image>();

        GameObject track = Obj("Track");
        // A 40 by 100 rectangle: up the z axis at x 0, across to x 40, back down to z 0, then
        // closed to the start, so 100 + 40 + 100 + 40 = 280 units a lap.
        Transform[] nodes =
        {
            Obj("Node1", track).At(0, 0, 0).transform,
            Obj("Node2", track).At(0, 0, 100).transform,
            Obj("Node3", track).At(40, 0, 100).transform,
            Obj("Node4", track).At(40, 0, 0).transform
        };

        GameObject raceCamera = Obj("RaceCamera", null, false);
        raceCamera.AddComponent<Camera>();
        GameObject introCamera = Obj("IntroCamera").At(0, 20, -40);
        introCamera.AddComponent<Camera>();
        CameraMovement intro = introCamera.AddComponent<CameraMovement>();
        intro.x = 0;
        intro.y = 5;
        intro.z = -10;
        intro.t = 1;
        intro.initialcam = raceCamera;

        GameObject gate = Obj("Start_Gate").At(0, 0, 2);
        gate.AddComponent<Animator>();
        Obj("Start_Gate:pCube2", gate);

        GameObject intros = Ui("IntroCanvas", null);
        Label("LevelName", intros).gameObject.AddComponent<showLevelName>();
        GameObject fade = Ui("FadeIn", intros).Scaled(0, 0);
        fade.AddComponent<Image>();
        fade.AddComponent<Animator>();
        GameObject rabbitCanvas = Ui("RabbitCanvas", null, false);
        Label("RabbitText", rabbitCanvas, "Catch the rabbit!");

        // The HUD starts inactive and is the timer's canvas; the result canvas is active but its
        // game over and mission complete panels are not.
        GameObject hud = Ui("HUD", null, false);
        GameObject results = Ui("ResultCanvas", null);
        GameObject gameOver = Ui("GameOver", results, false);
        GameObject missionComplete = Ui("MissionComplete", results, false);

        GuiController gui = Obj("GuiController").AddComponent<GuiController>();
        gui.gameOverPanel = gameOver;
        gui.missionCompletePanel = missionComplete;
        gui.gameOverReasonText = Label("GameOverReason", gameOver, "");
        Label("GameOverText", gameOver, "Game Over");
        Btn("Home", gameOver, gui.Home);
        MissionComplete mission = missionComplete.AddComponent<MissionComplete>();
        Label("MissionText", missionComplete, "Mission Complete");
        mission.gold = Ui("gold", missionComplete, false);
        mission.silver = Ui("silver", missionComplete, false);
        mission.bronze = Ui("bronze", missionComplete, false);
        mission.star1 = Ui("star1", missionComplete, false);
        mission.star2 = Ui("star2", missionComplete, false);
        mission.star3 = Ui("star3", missionComplete, false);
        Btn("Home", missionComplete, gui.Home);

        Booster booster = Obj("Booster").AddComponent<Booster>();
        Btn("Jump", hud, gui.Jump);
        Btn("Pause", hud, gui.Pause);
        Btn("Resume", hud, gui.Resume);
        Btn("SideSwitching", hud, booster.SideSwitching);
        Btn("BackSwitching", hud, booster.BackSwitching);
        Btn("AddBooster", hud, booster.AddBooster);
        // This button is both not interactable and scaled to zero; the shell checks hidden first,
        // so it reports hidden.
        Btn("booster", hud, booster.SpeedBooster, false).Scaled(0, 0);
        Ui("runfaster", hud).AddComponent<Image>();
        Ui("speedingup", hud).AddComponent<Image>().color = new Color(1, 1, 1, 0);
        // The bar sits inside its background; the background's zero scale hides both, and the bar
        // itself starts at x scale 0.
        Ui("progressbar", Ui("progress_bar_bg", hud).Scaled(0, 0)).Scaled(0, 1);
        Label("Speed", hud);
        Text laps = Label("Lapcounter", hud);
        GameObject gaugePanel = Ui("SpeedGauge", hud);
        // Eleven gauge segments with only the first active; the same array goes to every player
        // dog as buttonArray.
        GameObject[] gauge = new GameObject[11];
        for (int i = 0; i < gauge.Length; i++)
        {
            gauge[i] = Ui("Gauge" + (i + 1), gaugePanel, i == 0);
        }
        TouchButtonlogic run = Ui("RunButton", hud).AddComponent<TouchButtonlogic>();
        Btn("SpeedButtonDown", run.gameObject, run.SpeedButtonDown);
        Btn("SpeedButtonUp", run.gameObject, run.SpeedButtonUp);
        // At 300, 300 the coin spot stays under the shell's 700 limit, so it is not off screen;
        // the race manager gets it as coinPrefab and the hidden template as coinPrefab1.
        GameObject coinSpot = Ui("CoinSpot", hud).At(300, 300);

        Start_timer timer = Obj("StartTimer").AddComponent<Start_timer>();
        timer.Cam = raceCamera;
        timer.canvas = hud;
        timer.font = new GUIStyle();

        // Measured along the sides, 0.95 × 280 = 266; the first three sides make 240, and the last
        // runs from x 40 back to x 0, so 26 more lands at x 14. The trigger box is 2 along x and
        // 30 along z.
        GameObject finish = Obj("FinishLine").At(14, 0, 0);
        finish.Box(2, 4, 30, true);
        finish.AddComponent<LapSystem>().Lapcounter = laps;
        finish.AddComponent<detect_collision>();
        Obj("sdb").AddComponent<SampleSdkboxPlayScript>();

        GameObject players = Obj("PlayerDogs");
        GameObject[] dogs = new GameObject[5];
        GameObject[] dogCameras = new GameObject[5];
        Spline playerLane = Lane(track, nodes, 0);
        for (int i = 0; i < dogs.Length; i++)
        {
            // All five player dogs share lane 0; GetChild(0) is each dog's camera because
            // PlayerDog creates DogCamera before any other child.
            dogs[i] = PlayerDog(i + 1, players, playerLane, gauge);
            dogCameras[i] = dogs[i].transform.GetChild(0).gameObject;
        }
        Obj("PlayerDogActive").AddComponent<PlayerDogActive>().PlayerDogs = dogs;
        ActiveSelectedDog selected = Obj("ActiveSelectedDog").AddComponent<ActiveSelectedDog>();
        selected.dogs = dogs;
        selected.dogsCamera = dogCameras;

        string[] rivalNames = { "Dalmatian", "dog 1", "Chart", "Dobermann", "Dobermann1" };
        Car[] cars = new Car[6];
        Knockout_Dogs knockout = Obj("KnockoutDogs").AddComponent<Knockout_Dogs>();
        GameObject[] rivals = new GameObject[rivalNames.Length];
        for (int i = 0; i < rivals.Length; i++)
        {
            // Rivals take lanes 1 to 5 and speeds 0.056 + 0.002 × i: 0.056, 0.058, 0.060, 0.062
            // and 0.064, each above the player's base 0.05.
            rivals[i] = Rival(rivalNames[i], 0.056f + 0.002f * i, Lane(track, nodes, i + 1), "run", hurdles);
            cars[i] = rivals[i].GetComponent<Car>();
        }
        knockout.Dalmatian = rivals[0];
        knockout.dog1 = rivals[1];
        knockout.Chart = rivals[2];
        knockout.Dobermann = rivals[3];
        knockout.Dobermann1 = rivals[4];
        // The horse and lion reuse lanes 1 and 2 through new spline objects of the same names, get
        // no jumpHurdle, and are kept in no array.
        Rival("horseRun 1", 0.06f, Lane(track, nodes, 1), "horseRun", false);
        Rival("lion", 0.06f, Lane(track, nodes, 2), "run", false);

        GameObject rabbit = Obj("RABBIT").At(1.5f, 0, 0);
        rabbit.Clips("run");
        RabbitAnimator lure = rabbit.AddComponent<RabbitAnimator>();
        // Lane -1 gives the rabbit an offset of 9, beyond the -9 to 6 range of every other lane;
        // it moves at 0.075.
        lure.spline = Lane(track, nodes, -1);
        lure.wrapMode = WrapMode.Loop;
        lure.speed = 0.075f;
        lure.canvas = rabbitCanvas;

        RaceManager manager = Obj("RaceManager").AddComponent<RaceManager>();
        manager.allCars = cars;
        manager.coinPrefab = coinSpot;
        manager.coinPrefab1 = coinPrefab;
        manager.canvas = hud;

        if (hurdles)
        {
            // Hurdle1 is on the first side, 84 units in; Hurdle2 is on the third side at z 72, 100
            // + 40 + 28 = 168 units in. Both triggers span 30 along x.
            Obj("Hurdle1").At(0, 0, 84).Box(30, 4, 1, true).gameObject.AddComponent<HurdleDetection>();
            Obj("Hurdle2").At(40, 0, 72).Box(30, 4, 1, true).gameObject.AddComponent<HurdleDetection>();
        }
    }

    /// <summary>A lane of the track: its custom value moves the runner half of it to the left.</summary>
    static Spline Lane(GameObject track, Transform[] nodes, int lane)
    {
        Spline spline = Obj("Lane" + lane, track).AddComponent<Spline>();
        spline.nodes = nodes;
        spline.closed = true;
        float offset = lane * -3f + 6f;
        spline.customValues = new[] { offset, offset, offset, offset };
        return spline;
    }

    static GameObject PlayerDog(int number, GameObject parent, Spline lane, GameObject[] gauge)
    {
        // Player dogs start inactive, so none is in the race until something activates one.
        GameObject dog = Obj("PlayerDog" + number, parent, false).At(-lane.customValues[0] / 2, 0, 0);
        dog.tag = "Player";
        Obj("DogCamera" + number, dog).AddComponent<Camera>();
        dog.Box(1, 1, 2);
        dog.AddComponent<Rigidbody>();
        dog.Clips("run", "Jump Low:1");
        PlayerAnimator animator = dog.AddComponent<PlayerAnimator>();
        animator.spline = lane;
        animator.wrapMode = WrapMode.Loop;
        animator.speed = PlayerSpeed;
        animator.buttonArray = gauge;
        dog.AddComponent<Car>();
        dog.AddComponent<AudioSource>();
        dog.AddComponent<Example>().dogbark = new AudioClip { name = "bark" };
        dog.AddComponent<Dog_rotation>().DogFinalPosition = Obj("DogModel", dog);

        GameObject glasses = Obj("Glasses", dog, false);
        Colours(Obj("Lens", glasses).AddComponent<MeshRenderer>(), "Lens");
        GameObject shoeSet = Obj("ShoeSet", dog, false);
        GameObject[] shoes = new GameObject[4];
        for (int i = 0; i < shoes.Length; i++)
        {
            shoes[i] = Obj("Shoe" + (i + 1), shoeSet);
            Colours(shoes[i].AddComponent<MeshRenderer>(), "Shoe");
        }
        SkinnedMeshRenderer vest = Obj("Vest", dog).AddComponent<SkinnedMeshRenderer>();
        vest.material = new Material { name = "Plain" };
        vest.gameObject.AddComponent<ChangeingMaterial>().mats = new[] { Paint("Vest1", 1, 0, 0), Paint("Vest2", 0, 0, 1), Paint("Vest3", 0, 0, 0), Paint("VestPattern", 1, 1, 0) };
        Inventory inventory = dog.AddComponent<Inventory>();
        inventory.glasses = glasses;
        inventory.shoes = shoes;
        dog.AddComponent<Glasses>().mytransform = glasses;
        dog.AddComponent<Shoes>().mytransform = shoeSet;
        return dog;
    }

    /// <summary>
    /// Starts the renderer on a plain material and gives ChangingColors three choices named item1
    /// to item3: red, blue and black.
    /// </summary>
    static void Colours(MeshRenderer renderer, string item)
    {
        renderer.material = new Material { name = "Plain" };
        renderer.gameObject.AddComponent<ChangingColors>().mat = new[] { Paint(item + "1", 1, 0, 0), Paint(item + "2", 0, 0, 1), Paint(item + "3", 0, 0, 0) };
    }

    static Material Paint(string name, float r, float g, float b)
    {
        return new Material { name = name, color = new Color(r, g, b) };
    }

    static GameObject Rival(string name, float speed, Spline lane, string clip, bool hurdles)
    {
        GameObject rival = Obj(name).At(-lane.customValues[0] / 2, 0, 0);
        rival.Box(1, 1, 2);
        rival.Clips(clip, "Jump Low:1");
        AIAnimator runner = rival.AddComponent<AIAnimator>();
        // Disabled so the rival stands at its start until something enables its AIAnimator.
        runner.enabled = false;
        runner.spline = lane;
        runner.wrapMode = WrapMode.Loop;
        runner.speed = speed;
        rival.AddComponent<Car>();
        if (hurdles)
        {
            rival.AddComponent<jumpHurdle>();
        }
        return rival;
    }
}
