/*
 * Builds the main menu scene in code: it makes the cameras, the menu dog models, the ad objects
 * and one canvas holding every panel and popup. It binds each button to a handler on a component
 * made just before it, then hands those components the panels and objects they switch between.
 * Panels that start out of view are inactive, placed 725 or 1024 units up, or scaled to zero, so
 * the shell reports them inactive, off screen or hidden until a handler brings them back. Several
 * button names repeat, and the shell's click takes the last pressable one made, so creation order
 * decides which handler a repeated name reaches.
 */
using UnityEngine;
using UnityEngine.UI;
using static Make;

/// <summary>
/// Scene 0, "MainMenu": main menu, game modes, tournament rounds, dog selection with its five dogs,
/// inventory and outfit, betting, buy and coin popups, daily bonus, rate prompt, loading panel.
/// Panels the menus move away sit off screen; popups shown by scale sit at scale zero.
/// </summary>
public static class MainMenuScene
{
    public static void Build()
    {
        // An inactive holder: the coin template under it is never active in the hierarchy, so it
        // neither shows nor counts as pressable; Coins_Animation gets it as coinPrefab.
        GameObject prefabs = Obj("Prefabs", null, false);
        GameObject coinPrefab = Ui("Coin", prefabs);
        coinPrefab.AddComponent<Image>();

        GameObject menuCamera2 = Obj("MenuCamera2", null, false);
        menuCamera2.AddComponent<Camera>();
        GameObject menuCamera1 = Obj("MenuCamera1");
        menuCamera1.AddComponent<Camera>();
        menuCamera1.AddComponent<CameraMovement>().initialcam = menuCamera2;

        GameObject menuObjects = Obj("MenuObjects");
        GameObject menuDog = Obj("MenuDog", menuObjects);
        GameObject characters = Obj("Characters");
        GameObject dogAnimation = Obj("dogAnimation", characters);
        // Five menu dog models, Dog1 to Dog5, of which only Dog1 starts active (i == 0); the array
        // goes to the dog selection as BIKEMeshObjs.
        GameObject[] dogs = new GameObject[5];
        for (int i = 0; i < dogs.Length; i++)
        {
            dogs[i] = Obj("Dog" + (i + 1), dogAnimation, i == 0);
        }
        GameObject dogHorse = Obj("DogHorse", characters, false);
        GameObject dogTiger = Obj("DogTiger", characters, false);

        Obj("banner").AddComponent<GoogleMobileAdsDemoScript>();
        Obj("newadmob").AddComponent<GoogleInterstitial1>();
        Obj("SdkboxPlay").AddComponent<SampleSdkboxPlayScript>();

        // Later children of the canvas are drawn above earlier ones, the same order the shell's
        // click uses to pick between buttons of one name.
        GameObject canvas = Ui("Canvas", null);
        GameObject manager = Obj("GameManager");
        WatchToUnlock unlock = manager.AddComponent<WatchToUnlock>();
        // The coin and video handlers run on this always active copy, since their coroutines
        // can't start on the game modes panel once it is hidden.
        LevelSelection_Scriptupdate shop = manager.AddComponent<LevelSelection_Scriptupdate>();
        GameObject mainMenu = Ui("MainMenu", canvas);
        MainMenu_Script menu = mainMenu.AddComponent<MainMenu_Script>();
        GameObject modes = Ui("Menu", canvas, false);
        LevelSelection_Scriptupdate levels = modes.AddComponent<LevelSelection_Scriptupdate>();
        GameObject myMenuPanel = Ui("MyMenu", canvas, false);
        MyMenu myMenu = myMenuPanel.AddComponent<MyMenu>();
        GameObject tournament = Ui("TournamentRounds", canvas, false);
        Tournament_Rounds rounds = tournament.AddComponent<Tournament_Rounds>();
        GameObject selection = Ui("DogSelection", canvas, false);
        PlayerSelection_Script player = selection.AddComponent<PlayerSelection_Script>();
        GameObject inventory = Ui("InventoryPanel", canvas, false);
        // Placed 1024 up, past the shell's 700 limit, so its level buttons report off screen until
        // the popup is moved back; Betting, AskForCash and AskForUnlock use 725 for the same
        // effect.
        GameObject hurdles = Ui("HurdleLevelPopup", canvas).At(0, 1024);
        GameObject betting = Ui("Betting", canvas).At(0, 725);
        Betting bets = betting.AddComponent<Betting>();
        GameObject buyPopup = Ui("BuyPopup", canvas, false);
        buyPopUP buy = buyPopup.AddComponent<buyPopUP>();
        GameObject buyFail = Ui("BuyFailPopup", canvas, false);
        GameObject buyCoin = Ui("BuyCoin", canvas, false);
        GameObject askForCash = Ui("AskForCash", canvas).At(0, 725);
        GameObject askForUnlock = Ui("AskForUnlock", canvas).At(0, 725);
        GameObject loading = Ui("LoadingPanel", canvas, false);
        loading.AddComponent<LoadingSpin>();
        Label("LoadingText", loading, "Loading...");

        // The top bar, on every menu screen.
        Label("earnedcash", canvas);
        // The free cash button goes to the unlock component and mainmnu to the always active shop
        // copy, so both keep working whichever panel is shown.
        Btn("adbutton", canvas, unlock.FreeCash);
        Ui("bgtext", canvas).AddComponent<Image>();
        Btn("mainmnu", canvas, shop.mainmnu);
        // Label returns the Text, so .gameObject is needed before Scaled; a zero x and y scale
        // keeps both messages hidden until something scales them up.
        Label("congo", canvas, "Congratulations! Reward added.").gameObject.Scaled(0, 0);
        Label("failvideo", canvas, "No video available right now.").gameObject.Scaled(0, 0);

        Btn("Play", mainMenu, unlock.Play);
        Btn("Rate", mainMenu, () => menu.BtnController("Rate"));
        Btn("More", mainMenu, () => menu.BtnController("More"));
        Btn("EarnCash", mainMenu, unlock.EarnCash);
        // The rate popup is scaled to zero, so its Yes, No and Later buttons start hidden; Yes and
        // No also exist in the item and buy popups, and a click reaches whichever of them is
        // pressable and made last.
        GameObject rate = Ui("RatePopup", mainMenu).Scaled(0, 0);
        Label("RateText", rate, "Enjoying the race? Rate us!");
        Btn("Yes", rate, menu.Yes);
        Btn("No", rate, menu.No);
        Btn("Later", rate, menu.Later);
        GameObject bonus = Ui("DailyBonus", mainMenu).Scaled(0, 0);
        Label("bonus", bonus);
        Btn("Claim", bonus, unlock.Claim);
        Coins_Animation coins = Ui("coin", bonus).AddComponent<Coins_Animation>();
        coins.enabled = false;
        coins.coinPrefab = coinPrefab;
        coins.canvas = canvas;

        Btn("QuickRace", modes, levels.QuickRace);
        Btn("Tournament", modes, levels.Tournament);
        Btn("DogHors", modes, levels.DogHors);
        Btn("TigerDog", modes, levels.TigerDog);
        Btn("BetMode", modes, levels.BetMode);
        Btn("HurdleMode", modes, levels.HurdleMode);
        Btn("TrainningMode", modes, levels.TrainningMode);
        Btn("BackMenu", modes, unlock.BackMenu);
        // A foreach variable is fresh on each pass, so every lambda keeps its own name: clicking
        // BetModeUnlock calls unlock.Unlock("BetModeUnlock").
        foreach (string locked in new[] { "TournamentUnlock", "horsevsdogUnlock", "TigervsdogUnlock", "BetModeUnlock", "HurdleModeUnlock", "TrainningUnlock" })
        {
            Btn(locked, modes, () => unlock.Unlock(locked));
        }

        // QuickRace and Tournament repeat the mode panel's names; MyMenu is made after the mode
        // panel, so when both are pressable a click goes to MyMenu.
        Btn("QuickRace", myMenuPanel, myMenu.QuickRace);
        Btn("Tournament", myMenuPanel, myMenu.Tournament);
        Btn("HorseVsDog", myMenuPanel, myMenu.HorseVsDog);
        Btn("TigerVsDog", myMenuPanel, myMenu.TigerVsDog);

        Btn("Round 1", tournament, rounds.Round1).AddComponent<Animator>();
        Btn("Round 2", tournament, rounds.Round2).AddComponent<Animator>();
        Btn("Quater Final", tournament, rounds.QuarerFinal).AddComponent<Animator>();
        Btn("Semi Final", tournament, rounds.SemiFinal).AddComponent<Animator>();
        Btn("Final", tournament, rounds.Final).AddComponent<Animator>();
        Btn("Back", tournament, levels.Back);

        Text heading = Label("DogName", selection);
        Text price = Label("Price", selection);
        Text info = Label("Info", selection);
        Text total = Label("TotalScore", selection);
        Label("Sppercent", selection);
        Label("Spercent", selection);
        Label("Epercent", selection);
        // Star rows and Char objects are made in step, with only the first of each active; the
        // stars go to player.fast through player.fastestz in this order.
        GameObject[] stars = new GameObject[5];
        string[] starNames = { "fast", "faster", "fastes", "fastest", "fastestz" };
        GameObject[] chars = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            stars[i] = Ui(starNames[i], selection, i == 0);
            chars[i] = Ui("Char" + (i + 1), selection, i == 0);
        }
        // Each command is both the button name and the string passed to BtnController. Play also
        // names the main menu's button; this one is made later, so a click prefers it when both
        // are pressable.
        foreach (string command in new[] { "Next", "Previous", "Play", "Buy", "Back", "EnableBetting" })
        {
            Btn(command, selection, () => player.BtnController(command));
        }
        GameObject video = Btn("ShowAd", selection, shop.ShowAd);
        Btn("buycoin", selection, shop.buycoin);
        Btn("Outfit", selection, () => inventory.SetActive(true));

        // These three start not interactable, so the shell refuses them until a handler enables
        // them.
        Btn("Glasses", inventory, unlock.Glasses, false);
        Btn("Waist", inventory, unlock.Waist, false);
        Btn("Shoes", inventory, unlock.Shoes, false);
        for (int i = 1; i <= 3; i++)
        {
            // lockName is declared inside the loop so each lambda captures its own copy; capturing
            // i would make all three buttons pass "Lock4", the value i has once the loop ends.
            string lockName = "Lock" + i;
            Btn(lockName, inventory, () => unlock.Lock(lockName));
            Ui("dummy" + i, inventory).AddComponent<Image>();
        }
        foreach (string item in new[] { "Glasses", "Shoes", "Waist" })
        {
            // Each colour panel is scaled to x 0 and y 1; a zero x alone is enough for the shell
            // to count it hidden.
            GameObject colours = Ui(item + "Colors", inventory).Scaled(0, 1);
            ChangingColors colour = Ui(item + "Color", colours).AddComponent<ChangingColors>();
            for (int n = 1; n <= 3; n++)
            {
                // The same copy as lockName: without number every colour button would pass 4, the
                // value n ends with.
                int number = n;
                Btn(item + "Color" + n, colours, () => colour.Button(number));
            }
        }
        // The shader unlock popup starts 725 up and off screen, but the six shader buttons hang on
        // the inventory itself, so they don't share its position, while Watch and Cross do.
        GameObject shaderUnlock = Ui("ShaderUnlock", inventory).At(0, 725);
        ChangingColors shaders = shaderUnlock.AddComponent<ChangingColors>();
        for (int i = 1; i <= 6; i++)
        {
            string shader = "shader" + i;
            Btn(shader, inventory, () => shaders.Shader(shader));
        }
        Btn("Watch", shaderUnlock, shaders.ShaderAdUnlock);
        Btn("Cross", shaderUnlock, unlock.Cross);
        Btn("Inventory", inventory, () => player.BtnController("Inventory"));
        Btn("ActivateInventory", inventory, player.ActivateInventory);
        Btn("InventoryBack", inventory, () => player.BtnController("InventoryBack"));
        Btn("BackInventory", inventory, player.BackInventory);
        GameObject itemPopup = Ui("InventoryPopup", inventory, false);
        Label("InventoryDetails", itemPopup);
        Btn("Yes", itemPopup, unlock.Yes);
        Btn("No", itemPopup, unlock.No);

        for (int i = 1; i <= 5; i++)
        {
            string level = i.ToString();
            // Only Button1 starts interactable; each level button passes its number as a string,
            // "1" to "5", to bets.Levels and carries a child Lock button whose handler does
            // nothing.
            GameObject button = Btn("Button" + i, hurdles, () => bets.Levels(level), i == 1);
            Btn("Lock", button, () => { });
        }

        for (int i = 1; i <= 6; i++)
        {
            Label("Rating_" + i, betting);
            Ui("Tick" + i, betting).Scaled(0, 0).AddComponent<Image>();
        }
        Btn("betbutton", betting, bets.Bet);
        Btn("Back", betting, bets.Back);

        buy.dogSelection = selection;
        buy.dogPriceText = Label("BuyPrice", buyPopup);
        Btn("Yes", buyPopup, () => buy.BtnController("Yes"));
        Btn("No", buyPopup, () => buy.BtnController("No"));
        Label("NotEnough", buyFail, "Not enough coins.");
        Btn("buyBack", buyFail, () => player.BtnController("buyBack"));
        Btn("buycoin", buyFail, shop.buycoin);
        Btn("mainmnuno", buyFail, shop.mainmnuno);
        Label("CoinOffer", buyCoin, "Watch a video for 100 coins.");
        Btn("ShowAd", buyCoin, shop.ShowAd);
        Btn("coinback", buyCoin, shop.coinback);
        // Both ask popups get the same two handlers under the same names; when both are pressable
        // a click reaches AskForUnlock, made later.
        foreach (GameObject ask in new[] { askForCash, askForUnlock })
        {
            Btn("WatchVideo", ask, unlock.WatchVideo);
            Btn("Cross", ask, unlock.Cross);
        }

        unlock.popup = itemPopup;
        unlock.gamemode = modes;
        unlock.mainmenu = mainMenu;

        menu.BIKESelection = selection;
        menu.Menu = modes;
        menu.MenuObject = menuObjects;
        menu.menudog = menuDog;

        // Both copies get identical references, so either can switch the same panels; the chained
        // assignments make Tourni and Tournint both the tournament panel, and coinBack, buyCoin
        // and menubuyCoin all the buy coin panel.
        foreach (LevelSelection_Scriptupdate copy in new[] { levels, shop })
        {
            copy.menuObj = menuObjects;
            copy.Tourni = copy.Tournint = tournament;
            copy.DogHorse = dogHorse;
            copy.DogTiger = dogTiger;
            copy.DogSelection = selection;
            copy.doganim = dogAnimation;
            copy.Menu = modes;
            copy.coinBack = copy.buyCoin = copy.menubuyCoin = buyCoin;
            copy.failCoin = buyFail;
            copy.mainmenu = mainMenu;
        }

        myMenu.menuObjects = menuObjects;
        myMenu.dogSelection = selection;
        myMenu.tournament = tournament;
        myMenu.invetory = inventory;
        myMenu.dogAnim = dogAnimation;

        rounds.select = selection;
        rounds.tourment = tournament;
        rounds.loading = loading;

        player.buyButton = Find(selection, "Buy");
        player.playButton = Find(selection, "Play");
        player.videobutton = video;
        player.buyPopUpSuccess = buyPopup;
        player.buyPopUpFailed = buyFail;
        player.MyCamera = menuCamera2;
        player.loading = loading;
        player.menuObj = modes;
        player.menuObj1 = menuObjects;
        player.Char = chars;
        player.BIKEMeshObjs = dogs;
        player.BIKEPriceDisplayText = price;
        player.headingText = heading;
        player.totalScore = total;
        player.infoText = info;
        player.fast = stars[0];
        player.faster = stars[1];
        player.fastes = stars[2];
        player.fastest = stars[3];
        player.fastestz = stars[4];
        player.inventory = inventory;
        player.doganim = dogAnimation;
        player.menudog = menuDog;
        player.doggy = mainMenu;
    }

    /// <summary>
    /// Returns the first direct child with exactly that name, or null when none matches;
    /// grandchildren are not searched.
    /// </summary>
    static GameObject Find(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }
        }
        return null;
    }
}
