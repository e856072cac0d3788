using UnityEngine;
using static Make;

/// <summary>
/// The game's scenes, in the order the game loads them by index: 0 MainMenu, 1 Loading,
/// 2 GamePlay 3, 3 HurdleGamePlay, 4 Training Session.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("MainMenu", MainMenuScene.Build);
        Engine.AddScene("Loading", LoadingScene);
        Engine.AddScene("GamePlay 3", () => RaceScene.Build(false));
        Engine.AddScene("HurdleGamePlay", () => RaceScene.Build(true));
        Engine.AddScene("Training Session", TrainingScene.Build);
    }

    /// <summary>Scene 1: shows an interstitial once one is ready and loads the chosen level.</summary>
    static void LoadingScene()
    {
        Obj("Loading").AddComponent<Loading>();
        Label("LoadingText", Ui("Canvas", null), "Loading...");
    }
}
