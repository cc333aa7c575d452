/*
 * Tests three prize wheels: the runway wheel, which is paid for with spins earned by serving
 * models on the runway board; the star-level wheel, which is opened from star buttons or the
 * Store's free spin; and the car's hourly wheel. Title and Store build the shared title state and
 * a lobby, and Counters rebuilds the money and ruby displays for each scene. Scene builders passed
 * to Engine.Scene run when their scene loads and fill in the test's captured locals. Wallet takes
 * a snapshot of gold, rubies and the eight item counts. Spin and HourSpin start a wheel, and Paid
 * turns its resting angle into a slot and checks that the wallet changed by exactly that slot's
 * prize.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The runway show and its roulette, the star-level roulette and the hourly roulette, each played from
/// its own MonoBehaviours on objects built as their scenes hold them.
/// </summary>
public class RouletteTests : GameTest
{
    /// <summary>
    /// A wallet is indexed by these constants, so a prize row such as { 4, 1 } adds one to ITEM2.
    /// </summary>
    const int Gold = 0, Ruby = 1; // then ITEM0..7 at 2..9 in a wallet

    // Prizes per slot, as the wheel's resting angle reads: what (-1 for none) and how much.
    static readonly int[,] RunwayPrizes = { { Ruby, 1 }, { Gold, 1000 }, { -1, 0 }, { Gold, 5000 }, { Ruby, 5 }, { Gold, 3000 }, { Ruby, 10 }, { -1, 0 } };
    /// <summary>
    /// Sixteen rows, one for each rul_L or rul_R node that the hourly test builds. Row 15's
    /// currency 9 is ITEM7.
    /// </summary>
    static readonly int[,] HourPrizes = { { Ruby, 1 }, { 4, 1 }, { Gold, 10000 }, { 5, 1 }, { 7, 1 }, { Ruby, 10 }, { 6, 1 }, { 3, 1 },
        { Gold, 1000 }, { 8, 1 }, { 2, 1 }, { Ruby, 100 }, { 9, 1 }, { Gold, 100000 }, { -1, 0 }, { 9, 10 } };
    // The star wheel: gem slots (0) pay star level + 1.
    static readonly int[,] StarLevel2Prizes = { { Ruby, 3 }, { Gold, 7000 }, { Ruby, 3 }, { Gold, 5000 }, { Ruby, 3 }, { Gold, 3000 }, { Ruby, 3 }, { Gold, 10000 } };

    static GameObject Node(string path, Transform parent, bool active)
    {
        // Unlike the base Node, this overload also fixes the active state, so that objects the
        // tests later wait on (BackBoard, Loading, SpinPlus) start hidden.
        GameObject go = Node(path, parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The component is added to whatever object the base Node returns for that path under the
    /// parent.
    /// </summary>
    static T Add<T>(string path, Transform parent) where T : Component => Node(path, parent).AddComponent<T>();
    /// <summary>
    /// Children are named "0" to count-1, so Many&lt;tk2dSprite&gt;(2, t) adds nodes "0" and "1"
    /// under t.
    /// </summary>
    static T[] Many<T>(int count, Transform parent) where T : Component => Enumerable.Range(0, count).Select(i => Add<T>("" + i, parent)).ToArray();

    /// <summary>The game server, DataSave with the level manager the scenes share, and the counters.</summary>
    static DataSave Title(int rubies)
    {
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        // The LevelManager sits on DataSave's own object, so every scene these tests load sees the
        // same one.
        DataSave.inst.gameObject.AddComponent<LevelManager>();
        // Rubies are added on top of the fresh save, which is why Title(5) can pay for exactly one
        // bought spin.
        DataSave.inst.GainRuby(rubies);
        Counters();
        // One frame lets the new components run their start-up before a test touches them.
        Engine.Frame(0.01f);
        return DataSave.inst;
    }

    static void Counters()
    {
        MoneyInfo money = Make<MoneyInfo>("MoneyInfo");
        money.gameObject.AddComponent<tk2dUIItem>();
        // Money gets eight sprites under one holder object, and rubies get five.
        money.MoneySprite = Many<tk2dSprite>(8, Node("GameObject", money.transform).transform); money.CoinObject = Node("Coin", money.transform);
        RubyInfo ruby = Make<RubyInfo>("RubyInfo");
        ruby.RubySprite = Many<tk2dSprite>(5, Node("GameObject", ruby.transform).transform); ruby.RubyObject = Node("Ruby", ruby.transform);
        money.gameObject.SetActive(true); ruby.gameObject.SetActive(true);
    }

    /// <summary>The lobby's controller as loader and button sound only; its own Start needs the whole street.</summary>
    static StoreManager Store()
    {
        StoreManager store = Make<StoreManager>("StoreManager");
        // A disabled MonoBehaviour never has Start called, so this store can load scenes and play
        // sounds without the rest of the street being built.
        store.enabled = false;
        store.BackBoard = Node("BackBoard", store.transform, false); store.Loading = Node("Loading", store.transform, false);
        // The collider is the part the Store's bonus path disables, which the star test checks
        // after BonusRoulette.
        store.FreeRoullet = Node("FreeRoullet", store.transform); store.FreeRoullet.AddComponent<BoxCollider>();
        store.gameObject.SetActive(true);
        return store;
    }

    /// <summary>
    /// The layout is index 0 gold, 1 rubies, then 2 to 9 for PlayerPrefs ITEM0 to ITEM7, matching
    /// the prize tables.
    /// </summary>
    static int[] Wallet() => new[] { DataSave.inst.MoneyNum(), DataSave.inst.RubyNum() }.Concat(Enumerable.Range(0, 8).Select(i => PlayerPrefs.GetInt("ITEM" + i))).ToArray();

    /// <summary>Checks that the wheel paid the prize of the slot it rests on, and nothing else.</summary>
    static int Paid(int[] before, GameObject wheel, int[,] prizes)
    {
        // Adding 22.5 before dividing shifts every slot boundary. For eight slots each slot is 45
        // degrees: an angle of 0 gives 22.5/45 = 0.5, which is slot 0, and 100 gives 122.5/45 =
        // 2.7, which is slot 2. For sixteen slots each slot is 22.5 degrees, so an angle of 0
        // gives slot 1.
        int slot = (int)((wheel.transform.localEulerAngles.z + 22.5f) % 360f / (360f / prizes.GetLength(0)));
        // A row with -1 pays nothing, so the expected wallet stays as it was.
        if (prizes[slot, 0] >= 0) before[prizes[slot, 0]] += prizes[slot, 1];
        // Comparing the whole wallet catches a prize paid into the wrong currency as well as a
        // wrong amount.
        Assert.Equal(before, Wallet());
        return slot;
    }

    /// <summary>Spends the one spin left on an eight-slot wheel and checks its prize.</summary>
    static int Spin(MonoBehaviour manager, GameObject wheel, GameObject spinPlus, int[,] prizes)
    {
        int[] before = Wallet();
        manager.StartCoroutine("RouletteStart");
        // The spin is taken as soon as the coroutine starts, so a manager given one spin must drop
        // to zero before any frame runs.
        Assert.Equal(0, DataSave.inst.RouletteCount);
        // SpinPlus becoming visible marks that the wheel has stopped and paid out.
        Assert.True(RunUntil(() => spinPlus.activeSelf));
        return Paid(before, wheel, prizes);
    }

    [Fact]
    public void RunwayModelsEarnSpinsThatTheRouletteSpendsAndPaysThenSellsOneMoreForFiveRubies()
    {
        DataSave data = Title(5);
        StoreManager store = Store();
        // The asset root stays inactive, so templates parented under it do not run until a copy is
        // made.
        GameObject assets = Node("Assets", null, false);
        Resources.prefabs["RunwayMap"] = Add<RunwayMapManager>("RunwayMap", assets.transform).gameObject;
        ModelWalking walk = null;
        RouletteManager roulette = null;
        // This builder runs only when RunwayScene loads, and it fills in walk. Before that, walk
        // is null.
        Engine.Scene("RunwayScene", () =>
        {
            Counters();
            walk = Make<ModelWalking>("ModelWalking");
            walk.RGameSystem = Add<GameManager>("Board", walk.transform);
            walk.Models = new Model[2];
            for (int i = 0; i < 2; i++)
            {
                Model m = walk.Models[i] = Make<Model>("Model" + i, walk.transform);
                m.MissionBoard = Add<tk2dSprite>("Board", m.transform).gameObject;
                m.MissionObject = Add<tk2dSprite>("Board/Mission/Object", m.transform);
                m.MissionNumSprite = Many<tk2dSprite>(2, m.MissionBoard.transform);
                m.MissionBoard.SetActive(false);
                m.Eye = Add<tk2dSpriteAnimator>("Eye", m.transform); m.mouth = Add<tk2dSpriteAnimator>("Mouth", m.transform);
                m.Head = Node("Head", m.transform); m.ModelObject = Node("Body", m.transform);
            }
            walk.pf_RunwayParticle = Node("Particle", assets.transform);
            walk.RCount = Many<tk2dSprite>(2, walk.transform);
            walk.Loading = Node("Loading", walk.transform, false);
            walk.gameObject.SetActive(true);
        });
        Engine.Scene("Roulette", () =>
        {
            Counters();
            roulette = Make<RouletteManager>("RouletteManager");
            Transform t = roulette.transform;
            roulette.Roullette1 = Node("Roullette1", t);
            // These are eight slot nodes, one for each row of RunwayPrizes.
            for (int i = 0; i < 8; i++) Node("spinboard/" + i + "/ITEM", roulette.Roullette1.transform);
            roulette.Roullette2 = Node("Roullette2", t, false); roulette.SpinPlus = Node("SpinPlus", t, false); roulette.Loading = Node("Loading", t, false);
            roulette.RCount = Many<tk2dSprite>(2, t);
            roulette.MoreBuy = Add<tk2dSprite>("MoreBuy", t); roulette.SpinBtn = Add<tk2dSprite>("SpinBtn", t);
            roulette.SpinText = Add<tk2dTextMesh>("SpinText", t);
            roulette.rouletteSpin = new AudioClip();
            roulette.gameObject.SetActive(true);
        });

        // The map button shows the back board and creates a copy of the RunwayMap template, which
        // is found by its clone name and started.
        store.Btn_MapOn();
        Assert.True(store.BackBoard.activeSelf);
        GameObject.Find("RunwayMap(Clone)").SendMessage("Btn_Start");
        Assert.True(RunUntil(() => Application.loadedLevelName == "RunwayScene"));

        // The first model asks for six pieces of the colour on its board: two lines of three fill it.
        Model first = walk.Models[0];
        Assert.True(RunUntil(() => first.MissionBoard.activeSelf));
        LevelManager lm = MonoSingleton<LevelManager>.inst;
        // The skin index whose sprite matches the one shown on the model's mission board is mapped
        // through the level's colour list to a piece colour.
        int asked = Array.FindIndex(walk.RGameSystem.pieceTypes[0].skin, s => s.GetComponent<tk2dSprite>().spriteId == first.MissionObject.spriteId);
        int colour = lm.ObjectColorList[lm.ObjectList, asked];
        // Up to three colours from 1 to 4, never the asked colour, are used as filler.
        int[] others = new[] { 1, 2, 3, 4 }.Where(c => c != colour).Take(3).ToArray();
        for (int i = 0; i < 2; i++)
        {
            // With the colour index (x + 2y) mod 3, the three cells of any row or column run hold
            // three different colours, so the filler forms no line.
            foreach (Board cell in walk.RGameSystem.board) cell.piece.type = others[(cell.arrayRef[0] + 2 * cell.arrayRef[1]) % 3];
            walk.RGameSystem.board[0, 0].piece.type = walk.RGameSystem.board[1, 0].piece.type = walk.RGameSystem.board[2, 1].piece.type = colour;
            // Moving (2,1) up to (2,0) completes the line from (0,0) to (2,0). Done twice, the two
            // lines clear the six pieces asked for.
            Assert.True(walk.RGameSystem.SwitchPieces(2, 1, 2, 0));
        }
        // Serving the first model is what earns the one spin.
        Assert.True(RunUntil(() => data.RouletteCount == 1));
        Assert.Equal(1, walk.ClearModelCount);

        // The second model walks off unserved; the one spin earned is taken to the roulette.
        Assert.True(RunUntil(() => Application.loadedLevelName == "Roulette"));
        Assert.Equal(2, walk.WalkingModelCount);
        Assert.Equal(1, data.GetRunwayCount());
        Assert.Equal(1, data.RouletteCount);
        Spin(roulette, roulette.RoulletteObject, roulette.SpinPlus, RunwayPrizes);

        // One more spin for five rubies.
        int rubies = data.RubyNum();
        // Buying a spin takes five rubies, adds one spin and hides SpinPlus until the next spin
        // ends.
        roulette.SendMessage("BuySpinCount");
        Assert.Equal(rubies - 5, data.RubyNum());
        Assert.Equal(1, data.RouletteCount);
        Assert.False(roulette.SpinPlus.activeSelf);
        Spin(roulette, roulette.RoulletteObject, roulette.SpinPlus, RunwayPrizes);
    }

    [Fact]
    public void StarRouletteOpensAtThePlayersStarLevelOrFromTheStoreAndPaysGemsByIt()
    {
        PlayerPrefs.SetInt("ClearLevel", 150); // star level 2
        DataSave data = Title(100);
        StoreManager store = Store();
        BonusRouletteBtn[] buttons = new BonusRouletteBtn[3];
        for (int rank = 1; rank <= 2; rank++)
        {
            // Index 0 is left null, so the button's index matches the rank it is given.
            BonusRouletteBtn b = buttons[rank] = Make<BonusRouletteBtn>("Star" + rank, store.transform);
            b.RoulletRank = rank;
            b.BtnSprite = Many<tk2dSprite>(2, b.transform);
            b.SpinSprite = Add<tk2dSprite>("Spin", b.transform); b.StartColor = Add<tk2dSprite>("Star", b.transform);
            b.gameObject.SetActive(true);
        }
        BounsRouletteManager level = null;
        Engine.Scene("LevelRoulette", () =>
        {
            Counters();
            level = Make<BounsRouletteManager>("BounsRouletteManager");
            Transform t = level.transform;
            level.RoulletteObject = Node("Roulette1/spinboard", t); level.Roulette1 = t.Find("Roulette1").gameObject;
            level.RoulletteObject2 = Node("Roulette2/spinboard", t); level.Roulette2 = t.Find("Roulette2").gameObject;
            level.SpinPlus = Node("SpinPlus", t, false); level.Loading = Node("Loading", t, false);
            level.RCount = Many<tk2dSprite>(2, t); level.RubyCountSprite = Many<tk2dSprite>(4, t);
            level.BonusPanel = Many<tk2dSprite>(8, Node("Panels", t).transform).Select(p => p.gameObject).ToArray();
            level.SpinText = Add<tk2dTextMesh>("SpinText", t); level.MoreBuy = Add<tk2dSprite>("MoreBuy", t); level.SpinBtn = Add<tk2dSprite>("SpinBtn", t);
            level.rouletteSpin = new AudioClip();
            level.gameObject.SetActive(true);
        });
        // Loading Store rebuilds the lobby and rebinds store, so the store used later is the
        // reloaded one.
        Engine.Scene("Store", () => store = Store());

        // With the star level at 2, the rank 1 button neither grants a spin nor changes the scene
        // within two seconds.
        buttons[1].SendMessage("BtnTouch");
        Engine.Run(2f);
        Assert.Equal(0, data.RouletteCount);
        Assert.Equal("", Application.loadedLevelName);

        buttons[2].SendMessage("BtnTouch");
        Assert.Equal(1, data.RouletteCount);
        Assert.True(RunUntil(() => Application.loadedLevelName == "LevelRoulette"));
        Engine.Frame(0.01f);
        // After the star button opens the wheel, only the first board shows.
        Assert.True(level.Roulette1.activeSelf && !level.Roulette2.activeSelf);
        Spin(level, level.RoulletteObject, level.SpinPlus, StarLevel2Prizes);

        // With no spin left and DataSave's boards closed, the back key leaves for the Store, whose
        // free spin opens the wheel again.
        data.InAppBoard = Node("InAppBoard", data.transform, false); data.GoldBoard = Node("GoldBoard", data.transform, false);
        data.GoldPinBoard = Node("GoldPinBoard", data.transform, false); data.ItemBoard = Node("ItemBoard", data.transform, false);
        Input.Press(KeyCode.Escape);
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        store.SendMessage("BonusRoulette");
        // Taking the Store's free spin disables its collider, so it cannot be pressed twice while
        // the scene loads.
        Assert.False(store.FreeRoullet.collider.enabled);
        Assert.True(RunUntil(() => Application.loadedLevelName == "LevelRoulette"));
        Spin(level, level.RoulletteObject, level.SpinPlus, StarLevel2Prizes);
    }

    /// <summary>Moves the device's time zone so that its local clock reads the given hour.</summary>
    static void LocalHour(int hour)
    {
        // The result is the zone offset in the range -12 to 11. C#'s % can be negative, so 36 is
        // added before wrapping. For example, hour 22 at UTC hour 3 gives (19 + 36) % 24 - 12 =
        // -5.
        int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 36) % 24 - 12;
        // Etc/GMT names invert the sign, so an offset of -5 becomes "Etc/GMT+5", which is UTC-5.
        Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
        // Without this, TimeZoneInfo keeps the zone it cached earlier and ignores the new TZ.
        TimeZoneInfo.ClearCachedData();
    }

    /// <summary>Opens the car's board, spins, and checks the prize once the board has closed.</summary>
    static void HourSpin(CarManager car, int cost)
    {
        car.StartCoroutine("CarClick");
        Assert.True(RunUntil(() => car.Board.gameObject.activeSelf));
        int[] before = Wallet();
        // The spin's price is taken off the expected wallet first, so Paid needs only to add the
        // prize.
        before[Ruby] -= cost;
        car.Board.Roulette.SendMessage("RouletteStart");
        Assert.True(RunUntil(() => !car.Board.gameObject.activeSelf));
        int slot = Paid(before, car.Board.Roulette.RoulletteObject, HourPrizes);
        Assert.DoesNotContain(slot, new[] { 5, 11, 13, 15 }); // weight 0: never picked
        // Once the board closes, the car can be tapped again.
        Assert.True(car.Car.collider.enabled);
    }

    [Fact]
    public void HourlyRouletteKeepsShopHoursGivesAFreeSpinEachHourAndSellsMoreForFiveRubies()
    {
        // TZ is process-wide, so the old value is saved here and restored in the finally block for
        // the tests that follow.
        string zone = Environment.GetEnvironmentVariable("TZ");
        try
        {
            LocalHour(22);
            DataSave data = Title(5);
            Store();
            CarManager car = Make<CarManager>("CarManager");
            CarTimer timer = Add<CarTimer>("Car", car.transform);
            (car.Car = timer.gameObject).AddComponent<tk2dUIItem>(); car.Car.AddComponent<tk2dSprite>();
            timer.Timer = Add<tk2dTextMesh>("Time", car.Car.transform);
            car.Board = Make<RoulletePopup>("RoulletePopup");
            ChinaHourRoulette wheel = car.Board.Roulette = Make<ChinaHourRoulette>("ChinaHourRoulette", car.Board.transform);
            for (int i = 0; i < 16; i++) Node("Roulette/spinboard/" + i / 2 + (i % 2 == 0 ? "/rul_L" : "/rul_R"), wheel.transform);
            wheel.RoulletteObject = wheel.transform.Find("Roulette/spinboard").gameObject;
            Add<BoxCollider>("Spin", wheel.transform);
            wheel.SpinBtn = Add<tk2dSprite>("Spin/Sprite", wheel.transform);
            wheel.rouletteSpin = new AudioClip();

            // Shown from 10:00 to 21:59 local time.
            car.gameObject.SetActive(true);
            // At 22:00 local time the car hides itself as soon as it is activated.
            Assert.False(car.gameObject.activeSelf);
            LocalHour(10);
            car.gameObject.SetActive(true);
            Assert.True(car.gameObject.activeSelf);
            Engine.Run(3f);

            // The first spin is free and starts the hour; the next costs five rubies.
            HourSpin(car, 0);
            // A free spin starts a one-hour countdown that is saved in PlayerPrefs.
            Assert.Equal(3600, PlayerPrefs.GetInt("XmasTimer"));
            Assert.StartsWith("59:", timer.Timer.text);
            HourSpin(car, 5);

            // An hour later the car's clock has run out and the spin is free again.
            for (int s = 0; s < 3600; s++) Engine.Frame(1.01f);
            // The 3600 frames of 1.01 seconds add up to 3636 seconds, which is past the hour.
            Assert.True(data.XmasOneAdayTimer <= 0);
            Assert.False(timer.Timer.gameObject.activeSelf);
            HourSpin(car, 0);
            Assert.Equal(3600, PlayerPrefs.GetInt("XmasTimer"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
    }
}
