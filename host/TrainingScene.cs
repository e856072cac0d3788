using UnityEngine;
using UnityEngine.UI;
using static Make;

/// <summary>
/// Scene 4, "Training Session": a flat terrain, the dog with DistanceFinder and Example, its eleven
/// waypoints (an obstacle at each odd one, a detour at each even one), the jump button, the coin
/// counter, the completion banner, the two cameras and a swipe reader.
/// </summary>
public static class TrainingScene
{
    public static void Build()
    {
        GameObject prefabs = Obj("Prefabs", null, false);
        GameObject coinPrefab = Ui("Coin", prefabs);
        coinPrefab.AddComponent<Image>();

        Obj("Terrain").AddComponent<Terrain>();
        Obj("Gestures").AddComponent<EasyGesture>();
        Obj("DogCamera").AddComponent<Camera>();
        Obj("DogCameraNew").AddComponent<Camera>().enabled = false;

        float[,] course = { { 0, 40 }, { -60, 100 }, { 0, 140 }, { -40, 190 }, { 0, 240 }, { 40, 290 }, { 0, 340 }, { -40, 390 }, { 0, 440 }, { 40, 490 }, { 0, 540 } };
        GameObject waypoints = Obj("Waypoints");
        Transform[] targets = new Transform[11];
        for (int i = 0; i < targets.Length; i++)
        {
            targets[i] = Obj("target" + (i + 1), waypoints).At(course[i, 0], 0, course[i, 1]).transform;
            if (i % 2 == 0)
            {
                Obj("Obstacle" + (i / 2 + 1), targets[i].gameObject);
            }
        }

        GameObject canvas = Ui("Canvas", null);
        GameObject dog = Obj("Dog");
        dog.Clips("run", "Jump Low:1", "Idled");
        dog.AddComponent<AudioSource>();
        dog.AddComponent<Example>().dogbark = new AudioClip { name = "bark" };
        DistanceFinder finder = dog.AddComponent<DistanceFinder>();
        finder.target1 = targets[0];
        finder.target2 = targets[1];
        finder.target3 = targets[2];
        finder.target4 = targets[3];
        finder.target5 = targets[4];
        finder.target6 = targets[5];
        finder.target7 = targets[6];
        finder.target8 = targets[7];
        finder.target9 = targets[8];
        finder.target10 = targets[9];
        finder.target11 = targets[10];
        finder.coinPrefab = Ui("CoinSpot", canvas).At(300, 300);
        finder.coinPrefab1 = coinPrefab;
        finder.canvas = canvas;

        Btn("JumpButton", canvas, finder.JUMP);
        Label("coins", canvas);
        Label("Swipe", canvas);
        Label("trainingcompleted", canvas, "Training completed!").gameObject.Scaled(0, 0);
    }
}
