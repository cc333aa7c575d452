/*
 * Plays each mini-game end to end from scene objects built in code: a StoreManager in the lobby
 * starts a game, the builder registered with Engine.Scene fills the locals the test reads once
 * that scene's name is loaded, and the test plays it by simulated clicks, SendMessage and
 * advancing frames. It then checks the gold and rubies DataSave holds and the cooldown timer the
 * game set. The helpers share one pattern: Make gives an inactive object, its fields are set, and
 * only then is it activated, so Awake and Start see every reference. Rules boards and other
 * prefabs sit under an inactive Prefabs node and are registered by name in Resources.prefabs.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini-games and roulettes, each played from its own MonoBehaviours on objects built as their
/// scenes hold them.
/// </summary>
public class MiniGameTests : GameTest
{
    // Scene building helpers

    static T Add<T>(string path, Transform parent = null) where T : Component
    {
        // Node reuses a child already at the path, so a second Add on the same path puts a second
        // component on the same object. Objects Node creates are active, so their Awake runs at
        // once unless an ancestor is inactive, as the Prefabs node is.
        return Node(path, parent).AddComponent<T>();
    }

    /// <summary>
    /// The count has to match the digits the owner draws: 8 for gold, 5 for rubies, 2 for a clock,
    /// 6 for the timed game's clocks.
    /// </summary>
    static tk2dSprite[] Sprites(int count, Transform parent)
    {
        tk2dSprite[] sprites = new tk2dSprite[count];
        for (int i = 0; i < count; i++) sprites[i] = Add<tk2dSprite>("digit" + i, parent);
        return sprites;
    }

    /// <summary>The game server, DataSave, and the gold and ruby counters every scene shows.</summary>
    static void Start()
    {
        // ServerTimeFails later reaches this component through LormeroSocial.instance.
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        // Each game scene builder calls Counters again, so every scene has its own gold and ruby
        // counters.
        Counters();
    }

    static void Counters()
    {
        // MoneyInfo stays inactive until its sprites and coin node are assigned. The same applies
        // to RubyInfo below.
        MoneyInfo money = Make<MoneyInfo>("MoneyInfo");
        money.gameObject.AddComponent<tk2dUIItem>();
        money.MoneySprite = Sprites(8, Node("GameObject", money.transform).transform);
        money.CoinObject = Node("Coin", money.transform);
        money.gameObject.SetActive(true);
        RubyInfo ruby = Make<RubyInfo>("RubyInfo");
        ruby.RubySprite = Sprites(5, Node("GameObject", ruby.transform).transform);
        ruby.RubyObject = Node("Ruby", ruby.transform);
        ruby.gameObject.SetActive(true);
    }

    /// <summary>The options menu a game scene holds; its Btn_Back leads to the Store.</summary>
    static Option BuildOption()
    {
        Option option = Make<Option>("Option");
        Transform t = option.transform;
        // Each field gets its own child node. NewOptionBoard also gets a child named 007.
        option.Black = Node("Black", t); option.OptionBtn = Node("OptionBtn", t); option.OptionBoard = Node("OptionBoard", t);
        option.NewOptionBoard = Node("NewOptionBoard", t); Node("007", option.NewOptionBoard.transform);
        option.PUSH_X = Node("PUSH_X", t); option.BG_X = Node("BG_X", t); option.SBG_X = Node("SBG_X", t);
        option.NewBG_X = Node("NewBG_X", t); option.NewSBG_X = Node("NewSBG_X", t);
        option.Loading = Node("Loading", t); option.pause = Node("pause", t); option.DDUNG = Node("DDUNG", t);
        // Nodes are created active, so Loading is hidden before the menu is activated.
        option.Loading.SetActive(false);
        option.BG = Add<AudioSource>("BG", t); option.tk2dAudio = Add<AudioSource>("tk2dAudio", t);
        option.gameObject.SetActive(true);
        return option;
    }

    /// <summary>
    /// The lobby's scene controller as a loader and button sound only: it stays disabled so the
    /// lobby's own Start, which needs the whole shop street, does not run.
    /// </summary>
    static StoreManager BuildStore()
    {
        StoreManager store = Make<StoreManager>("StoreManager");
        // A disabled component gets no Start or Update, but its public methods such as Go_Card can
        // still be called directly.
        store.enabled = false;
        store.BackBoard = Node("BackBoard", store.transform);
        store.Loading = Node("Loading", store.transform);
        // The back board and loading screen start hidden, so the store shows neither until a game
        // is started.
        store.BackBoard.SetActive(false);
        store.Loading.SetActive(false);
        store.gameObject.SetActive(true);
        return store;
    }

    /// <summary>A game's rules board as its prefab holds it: the tick box, its flag and the game Play starts.</summary>
    static void RulesBoard(string prefab, string key, string game)
    {
        // The inactive parent keeps the template's own Awake and Start from running. Only the
        // copies the game makes are live.
        GameObject prefabs = Node("Prefabs");
        prefabs.SetActive(false);
        TutoBoardScript board = Add<TutoBoardScript>(prefab, prefabs.transform);
        board.Check = Node("Check", board.transform);
        // A hidden Check means the box starts unticked.
        board.Check.SetActive(false);
        board.Key = key; board.Game = game;
        // The board is registered under the prefab name, and TickAndPlay looks for its copy as
        // that name plus (Clone).
        Resources.prefabs[prefab] = board;
    }

    /// <summary>On a first visit the rules board shows, and the player ticks its box and presses Play; later it is not shown.</summary>
    static void TickAndPlay(string prefab, bool firstVisit = true)
    {
        // A short frame lets the code that was just called put the rules board up.
        Engine.Frame(0.01f);
        GameObject board = GameObject.Find(prefab + "(Clone)");
        // A ticked and played board must not appear again. The second call for each game passes
        // false to check this.
        Assert.Equal(firstVisit, board != null);
        // The box is ticked (DisBoard) before Play. Play is sent second, after the tick.
        if (board != null) { board.SendMessage("DisBoard"); board.SendMessage("Play"); }
    }

    /// <summary>The device is offline, so the server can't be reached: the time request and the sign-in the splash sends fail.</summary>
    static void ServerTimeFails()
    {
        // Both requests go out after the device is marked offline, and the wait lasts until both
        // report failure. At the default 3000 frames of 1/60 s, that is up to 50 seconds of game
        // time.
        Application.internetReachability = NetworkReachability.NotReachable;
        LormeroSocial.instance.GetServerTime();
        LormeroSocial.instance.TryToLogin("nothing", "nothing", 0);
        Assert.True(RunUntil(() => LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed
            && LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Failed));
    }

    /// <summary>A lobby button with OnState (its start button inside) and OffState with the timer text.</summary>
    static T LobbyButton<T>(string name) where T : MonoBehaviour
    {
        // The button is left inactive so the caller can set its Timer first. CardGame uses the
        // text mesh under OffState, and the timed game adds one on OffState itself.
        T button = Make<T>(name);
        GameObject on = Node("OnState", button.transform);
        on.AddComponent<tk2dUIItem>();
        on.AddComponent<tk2dSprite>();
        Node("StartButton", on.transform);
        Add<tk2dTextMesh>("OffState/TextMesh", button.transform);
        return button;
    }

    /// <summary>The objects a pool of the game holds (its recycler's list), as the player sees them fly.</summary>
    static System.Collections.Generic.List<GameObject> Pool(object owner, string field)
    {
        // The owner's private recycler field is read by name, then its private listObject. The
        // list is returned as the recycler holds it, so objects pooled later show up on the next
        // call.
        object recycler = owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        return (System.Collections.Generic.List<GameObject>)typeof(ObjectRecycler)
            .GetField("listObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(recycler);
    }

    // Memory cards

    [Fact]
    public void CardGameChargesTheStakePaysMatchesAndTripleOnHardThenWaitsThreeHours()
    {
        Start();
        // The game starts with 5000 gold, enough for the stake it charges below.
        DataSave.inst.GainMoney(5000);
        RulesBoard("TutoBoardMem", "MemBoard", "CardGameGO");
        StoreManager store = BuildStore();
        CardGame lobby = LobbyButton<CardGame>("CardGame");
        lobby.Timer = lobby.transform.Find("OffState/TextMesh").GetComponent<tk2dTextMesh>();
        lobby.gameObject.SetActive(true);
        // The lobby button is handed to the store so the store can hand it the card timer.
        store.CardGameManager = lobby;

        // The level picker stays inactive under the store until playing from the rules board shows
        // it. The assertion after the first Play checks this.
        CardLevelManager picker = Make<CardLevelManager>("CardLevelBoard", store.transform);
        foreach (string button in new[] { "EASYmini", "NORMALmini", "HARDmini", "EXIT", "Batting/Left", "Batting/Right" })
            Add<tk2dUIItem>(button, picker.transform);
        // Both Batting/TextMesh and its child get a text mesh.
        Add<tk2dTextMesh>("Batting/TextMesh/TextMesh", picker.transform);
        Node("Batting/TextMesh", picker.transform).AddComponent<tk2dTextMesh>();
        store.CardLevelBoard = picker.gameObject;

        CardManager cards = null;
        // Returning to the lobby needs only a registered scene, since only its name is checked.
        Engine.Scene("Store", () => { });
        Engine.Scene("CardScene", () =>
        {
            Counters();
            GameObject prefabs = Node("Prefabs");
            prefabs.SetActive(false);
            // There is one card template, named and registered as 0.
            Card card = Add<Card>("0", prefabs.transform);
            card.gameObject.AddComponent<tk2dUIItem>();
            card.Back_Img = Node("Back", card.transform);
            card.D_Img = Add<tk2dSprite>("Doll", card.transform);
            Resources.prefabs["0"] = card;

            cards = Make<CardManager>("CardManager");
            cards.CardTimer = Make<CardTime>("Clock", cards.transform);
            cards.CardTimer.Timer = Sprites(2, cards.CardTimer.transform);
            cards.CardTimer.gameObject.SetActive(true);
            cards.StartBtn = Node("StartBtn", cards.transform);
            cards.StartBtnSprite = cards.StartBtn.AddComponent<tk2dSprite>();
            cards.m_tCardObject = Node("Cards", cards.transform).transform;
            cards.pf_Coin = Node("Coin", prefabs.transform);
            // The four success clips are null entries.
            cards.SuccessClip = new AudioClip[4];
            cards.m_Option = BuildOption();
            cards.gameObject.SetActive(true);
        });

        // The first Go_Card shows the rules board. After the tick and Play the picker shows, and a
        // second Go_Card skips the board.
        store.Go_Card();
        TickAndPlay("TutoBoardMem");
        Assert.True(picker.gameObject.activeSelf);
        store.Go_Card();
        TickAndPlay("TutoBoardMem", false);
        // One press on Right raises the stake, and HARD then charges it. From 5000, the 3000 left
        // means a stake of 2000.
        picker.transform.Find("Batting/Right").GetComponent<tk2dUIItem>().SimulateClick();
        picker.transform.Find("HARDmini").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.Equal(3000, DataSave.inst.MoneyNum());
        Assert.True(RunUntil(() => Application.loadedLevelName == "CardScene"));
        // The hard level sets the card clock to 10.
        Assert.Equal(10, cards.CardTimer.Count);

        Engine.Frame(0.1f);
        // Btn_Start is started as a coroutine by name. The 8 seconds that follow let the cards be
        // dealt and turn face down before any click.
        cards.StartCoroutine("Btn_Start");
        Engine.Run(8f);
        // Every closed pair with the same sprite collection and sprite id is clicked in turn,
        // which matches each pair once.
        foreach (Card a in cards.CardObject)
            foreach (Card b in cards.CardObject)
                if (a != b && !a.Open && !b.Open && a.D_Img.Collection == b.D_Img.Collection && a.D_Img.spriteId == b.D_Img.spriteId)
                {
                    a.GetComponent<tk2dUIItem>().SimulateClick();
                    b.GetComponent<tk2dUIItem>().SimulateClick();
                }

        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        // From 3000: 8 pairs at 50 gold each give 400, plus three times the 2000 stake for hard,
        // for 9400 in all.
        Assert.Equal(3000 + 8 * 50 + 3 * 2000, DataSave.inst.MoneyNum());
        // Three hours is 10800 seconds, and up to about ten seconds of frames pass before the
        // timer is read.
        Assert.InRange(DataSave.inst.CardTimer, 10790, 10800);

        // While the server time failed, the lobby button stays on but dimmed, with no way in.
        ServerTimeFails();
        // A new lobby button is built after the server failure, so its Start sees the failed time
        // request.
        CardGame off = LobbyButton<CardGame>("CardGame");
        off.Timer = off.transform.Find("OffState/TextMesh").GetComponent<tk2dTextMesh>();
        off.gameObject.SetActive(true);
        Engine.Frame(0.1f);
        Assert.False(off.transform.Find("OnState/StartButton").gameObject.activeSelf);
        Assert.False(off.transform.Find("OnState").GetComponent<tk2dUIItem>().enabled);
    }

    // Box smash

    [Fact]
    public void BoxSmashPaysCoinBoxesAndAFullGaugeThenWaitsThreeHours()
    {
        Start();
        RulesBoard("TutoBoardSpeed", "SpeedBoard", "BoxGameGo");
        StoreManager store = BuildStore();
        BoxGameManager game = null;
        // The coin clip is kept so its plays can be counted from the game's AudioSource.
        AudioClip coin = new AudioClip();
        Engine.Scene("Store", () => { });
        Engine.Scene("BoxGameScene", () =>
        {
            Counters();
            BuildOption();
            GameObject prefabs = Node("Prefabs");
            prefabs.SetActive(false);
            game = Make<BoxGameManager>("BoxGameManager");
            Transform t = game.transform;
            BoxEvent box = Add<BoxEvent>("Box", prefabs.transform);
            // Each template's clickable item is on the template itself, so its pooled copies click
            // the same way.
            box.btn_Box = box.gameObject.AddComponent<tk2dUIItem>();
            IceEvent ice = Add<IceEvent>("Ice", prefabs.transform);
            ice.btn_Box = ice.gameObject.AddComponent<tk2dUIItem>();
            game.pf_Box = box.gameObject;
            game.pf_Ice = ice.gameObject;
            game.Woodparticle = Node("Wood", prefabs.transform);
            game.Iceparticle = Node("IceBits", prefabs.transform);
            game.GaugeBar = Add<tk2dUIProgressBar>("Gauge", t);
            // The gauge bar gets the China and Ruby children.
            Node("China", game.GaugeBar.transform);
            Node("Ruby", game.GaugeBar.transform);
            game.SpriteCountDown = Add<tk2dSprite>("CountDown", t);
            game.StartCountDownObject = game.SpriteCountDown.gameObject;
            game.ReadyAudio = new AudioClip();
            // The three countdown clips are null entries.
            game.CountDownAudio = new AudioClip[3];
            game.CoinAudio = coin;
            game.StartBtn = Node("StartBtn", t);
            game.StartBtnSprite = game.StartBtn.AddComponent<tk2dSprite>();
            game.TuTo = Node("TuTo", t);
            game.Hand = Node("Hand", t);
            game.BlackBG = Node("BlackBG", t);
            game.RedBG = Node("RedBG", t);
            game.GameTime = Add<BoxGameTime>("Clock", t);
            game.GameTime.Timer = Sprites(2, game.GameTime.transform);
            game.gameObject.SetActive(true);
        });

        store.Go_BoxGame();
        TickAndPlay("TutoBoardSpeed");
        Assert.True(RunUntil(() => Application.loadedLevelName == "BoxGameScene"));
        Engine.Frame(0.1f);
        // The source is taken before play starts, and its played list records each clip in order.
        AudioSource sound = game.audio;
        game.StartCoroutine("Btn_Start");
        Engine.Frame(0.1f);

        // The player taps every box as it appears, and the first ice.
        int boxes = 0, ices = 0;
        // Each frame both pools are scanned. Only objects that are active and drawn are clicked:
        // every box, but just the first ice.
        Assert.True(RunUntil(() =>
        {
            foreach (GameObject go in Pool(game, "rc_Box"))
                if (go.activeInHierarchy && go.renderer.enabled) { go.GetComponent<tk2dUIItem>().SimulateClick(); boxes++; }
            foreach (GameObject go in Pool(game, "rc_Ice"))
                if (ices == 0 && go.activeInHierarchy && go.renderer.enabled) { go.GetComponent<tk2dUIItem>().SimulateClick(); ices++; }
            return Application.loadedLevelName == "Store";
        }));

        Assert.Equal(1, ices);
        // The game counts three fewer hits than boxes were clicked.
        Assert.Equal(boxes - 3, game.hitCount);
        Assert.True(game.hitCount >= 55);
        int coinBoxes = sound.played.FindAll(c => c == coin).Count;
        // The 1000 is the full gauge's payout, and each box whose coin sound played adds 10. With
        // 7 coin plays the total is 1070.
        Assert.Equal(1000 + 10 * coinBoxes, DataSave.inst.MoneyNum());
        Assert.InRange(DataSave.inst.BoxGameTimer, 10790, 10800);
        // Coming back through a fresh store, the game starts with no rules board.
        BuildStore().Go_BoxGame();
        TickAndPlay("TutoBoardSpeed", false);
    }

    // Pool tapping

    [Fact]
    public void PoolTappingPaysEachMilestoneAndTheClimbThenWaitsThreeHours()
    {
        Start();
        // The pool game's rules flag is set beforehand, so SwimmingGame loads the scene with no
        // board to tick.
        PlayerPrefs.SetInt("SpeedBoard2", 1);
        StoreManager store = BuildStore();
        PoolGameManager pool = null;
        SwimGame lobby = null;
        // The lobby's SwimGame button is built when the Store loads again and is checked at the
        // end.
        Engine.Scene("Store", () => { lobby = LobbyButton<SwimGame>("SwimGame"); lobby.gameObject.SetActive(true); });
        Engine.Scene("PoolGameScene", () =>
        {
            Counters();
            pool = Make<PoolGameManager>("PoolGameManager");
            Transform t = pool.transform;
            pool.m_Option = BuildOption();
            pool.DDUNG = Add<tk2dSpriteAnimator>("DDUNG", t);
            pool.WaterParticleEFF = Node("Splash", t);
            pool.Tube = Node("Tube", t);
            // The tube is given a tall y scale of 360.
            pool.Tube.transform.localScale = new Vector3(1, 360, 1);
            pool.CameraObject = Node("Camera", t);
            pool.StartBtnObject = Node("StartBtn", t);
            pool.StartBtnSprite = pool.StartBtnObject.AddComponent<tk2dSprite>();
            pool.Black = Node("Black", t);
            pool.Tuto = Node("Tuto", t);
            pool.SpriteCountDown = Add<tk2dSprite>("CountDown", t);
            pool.StartCountDownObject = pool.SpriteCountDown.gameObject;
            pool.ReadyAudio = new AudioClip();
            pool.CountDownAudio = new AudioClip[3];
            pool.m_PoolTimer = Add<PoolTimer>("Clock", t);
            pool.m_PoolTimer.Timer = Sprites(2, pool.m_PoolTimer.transform);
            pool.RubyTube = Node("RubyTube");
            Node("ruby", pool.RubyTube.transform);
            Node("money", pool.RubyTube.transform);
            // Each of the three coin tubes has a gold/50 and a gold/100 child.
            pool.CoinTube = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                pool.CoinTube[i] = Node("CoinTube" + i, t);
                Node("gold/50", pool.CoinTube[i].transform);
                Node("gold/100", pool.CoinTube[i].transform);
            }
            // The nine Dis nodes are plain objects.
            pool.Dis = new GameObject[9];
            for (int i = 0; i < 9; i++) pool.Dis[i] = Node("Dis" + i, t);
            pool.gameObject.SetActive(true);
        });

        store.SwimmingGame();
        Assert.True(RunUntil(() => Application.loadedLevelName == "PoolGameScene"));
        Engine.Frame(0.1f);
        // The start comes by message. The four seconds after it cover the countdown before the
        // taps.
        pool.SendMessage("StartBtn");
        Engine.Run(4f);

        // Each tap on a tube as it comes up lifts the camera 10 from -100; the twelfth reaches the top.
        for (int i = 0; i < 12; i++)
        {
            // Each tap is on a freshly made tube. It is activated before the click, and 0.2
            // seconds of play follow each one.
            tube tap = Make<tube>("tube" + i);
            tap.btn_Tube = tap.gameObject.AddComponent<tk2dUIItem>();
            tap.gameObject.SetActive(true);
            tap.btn_Tube.SimulateClick();
            Engine.Run(0.2f);
        }

        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        Engine.Frame(0.1f);
        // Three milestones at 100 each, plus 1000 for the climb, give 1300.
        Assert.Equal(3 * 100 + 1000, DataSave.inst.MoneyNum());
        Assert.InRange(DataSave.inst.SwimTimer, 10790, 10800);
        // A shown OffState means the lobby button is waiting out its timer.
        Assert.True(lobby.transform.Find("OffState").gameObject.activeSelf);
    }

    // Timed ranking game

    [Fact]
    public void TimedGameKeepsTheBestScoreAndPaysItWithTheRankBonusAfterThreeHours()
    {
        Start();
        RulesBoard("TutoBoardRank", "RanBoard", "TimeGameGO");
        // DataSave gets a BlackBoard node of its own.
        DataSave.inst.BlackBoard = Node("BlackBoard", DataSave.inst.transform);
        BuildStore();
        TimeGameManager game = null;
        Option option = null;
        RankGame lobby = null;
        // This makes a clock with six digits and a RewardTime text. The game gets two of them:
        // StartTimer on the manager and EndTimer inside TGRank.
        Func<string, Transform, TImeGameSpriteTime> clock = (name, parent) =>
        {
            TImeGameSpriteTime c = Add<TImeGameSpriteTime>(name, parent);
            c.Timer = Sprites(6, c.transform);
            c.RewardTime = Add<tk2dTextMesh>("RewardTime", c.transform);
            return c;
        };
        // Each call makes a new, active ranking menu, which is how the later menu presses start
        // fresh.
        Func<RankModeScript> menu = () =>
        {
            RankModeScript m = Make<RankModeScript>("RankMode");
            Node("MainObject/TimeRank", m.transform);
            Node("MainObject/TimeRankButton", m.transform);
            m.gameObject.SetActive(true);
            return m;
        };
        Engine.Scene("TimeGame", () =>
        {
            Counters();
            option = BuildOption();
            game = Make<TimeGameManager>("TimeGameManager");
            Transform t = game.transform;
            // The board the swaps act on is the game's gm.
            game.gm = Add<GameManager>("Board", t);
            game.TGRank = Node("TGRank", t);
            game.StartTimer = clock("StartTimer", t);
            game.EndTimer = clock("EndTimer", game.TGRank.transform);
            game.StartBtn = Node("StartBtn", t);
            game.ScoreText = Add<tk2dTextMesh>("Score", t);
            game.gameObject.SetActive(true);
        });
        // On return to the lobby this builds the bonus and ranking-row templates, the world board
        // and the RankGame button.
        Engine.Scene("Store", () =>
        {
            BuildStore();
            Counters();
            GameObject prefabs = Node("Prefabs");
            prefabs.SetActive(false);
            RankingBonus bonus = Add<RankingBonus>("RankingBonus", prefabs.transform);
            Transform b = bonus.transform;
            bonus.Gold = Node("Gold", b); bonus.GoldCount = Sprites(5, bonus.Gold.transform);
            bonus.GoldPin = Node("GoldPin", b); bonus.GoldPinCount = Sprites(2, bonus.GoldPin.transform);
            bonus.ruby = Node("Ruby", b); bonus.rubyCount = Sprites(3, bonus.ruby.transform);
            bonus.RankNum = Node("RankNum", b); bonus.RankingNum = Sprites(2, bonus.RankNum.transform);
            bonus.ScoreGold = Sprites(5, Node("Score", b).transform);
            bonus.RankText = Add<tk2dSprite>("RankText", b);
            // The Get button sends BonusGetBtn to the bonus object when clicked.
            tk2dUIItem get = Add<tk2dUIItem>("BtnBonus", b);
            get.sendMessageTarget = bonus.gameObject;
            get.SendMessageOnClickMethodName = "BonusGetBtn";
            bonus.BtnBonus = get.gameObject;
            Resources.prefabs["RankingBonus"] = bonus;
            RankingObject row = Add<RankingObject>("RankingObject", prefabs.transform);
            Add<tk2dSprite>("HEAD", row.transform);
            Add<SysFontText>("NAME/SysFont", row.transform);
            foreach (string text in new[] { "RANKING", "LEVEL", "SCORE" }) Add<tk2dTextMesh>(text, row.transform);
            // The row is registered as its GameObject, while the bonus above is registered as its
            // component.
            Resources.prefabs["RankingObject"] = row.gameObject;
            WRANKBoardManager world = Add<WRANKBoardManager>("WRANKBoard");
            Add<tk2dUIScrollableArea>("MainObject/ScrollArea", world.transform);
            Node("MainObject/ScrollArea/Contents", world.transform);
            lobby = LobbyButton<RankGame>("RankGame");
            // The timer text sits on OffState itself, not on the TextMesh child LobbyButton made.
            lobby.Timer = lobby.transform.Find("OffState").gameObject.AddComponent<tk2dTextMesh>();
            lobby.gameObject.SetActive(true);
        });

        // The half second lets the menu bring up the rules board before it is ticked.
        menu().SendMessage("TimeRankButtonClicked");
        Engine.Run(0.5f);
        TickAndPlay("TutoBoardRank");
        Assert.True(RunUntil(() => Application.loadedLevelName == "TimeGame"));
        Engine.Frame(0.1f);
        // For each cell, a swap with the right neighbour is tried first, and with the cell below
        // only if that one fails.
        game.SendMessage("Btn_Start");
        // The player makes each swap that clears a line, once across the board.
        for (int x = 0; x < 8; x++)
            for (int y = 0; y < 8; y++)
                if (!game.gm.SwitchPieces(x, y, x + 1, y)) game.gm.SwitchPieces(x, y, x, y + 1);
        // Sixty-one seconds of play let the timed run end.
        Engine.Run(61f);

        // The run is over: its score is kept and sent, the board shows, and no second run starts.
        int best = DataSave.inst.highScore;
        // The kept best score must be the one the ranking holds for board 1.
        Assert.True(best > 0 && best == LormeroRanking.instance.GetScore(1));
        Assert.True(game.TGRank.activeSelf);
        // A second Btn_Start after the end leaves the board unable to move.
        game.SendMessage("Btn_Start");
        Assert.False(game.gm.canMove);
        Assert.InRange(DataSave.inst.TimeGameTimer, 10790, 10800);

        // Back in the lobby, the world board shows the timed game's board with one user above the
        // player and one below, and so the player's place.
        option.Btn_Back();
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        // The two users are one above the player (best + 100) and one below (best - 1).
        LormeroRanking.instance.AddScore("U1", "Amy", 3, best + 100, 1);
        LormeroRanking.instance.AddScore("U2", "Bo", 0, best - 1, 1);
        menu().SendMessage("WorldRankButtonClicked");
        Transform rows = GameObject.Find("WRANKBoard").transform.Find("MainObject/ScrollArea/Contents");
        // The wait lasts until the three rows are filled and the waiting board is hidden again.
        Assert.True(RunUntil(() => rows.childCount == 3 && !DataSave.inst.WaitingBoard.activeSelf));
        string[] board = new string[3];
        for (int i = 0; i < 3; i++)
            board[i] = rows.GetChild(i).Find("RANKING").GetComponent<tk2dTextMesh>().text + " " + rows.GetChild(i).Find("NAME/SysFont").GetComponent<SysFontText>().Text + " " + rows.GetChild(i).Find("SCORE").GetComponent<tk2dTextMesh>().text;
        // The player's row has an empty name, hence the two spaces. For a best of 500 the rows
        // read "1 Amy 600", "2  500" and "3 Bo 499".
        Assert.Equal(new[] { "1 Amy " + (best + 100), "2  " + best, "3 Bo " + (best - 1) }, board);

        // The lobby waits out the three hours, then offers the bonus: the score as gold and 10
        // rubies for second place, paid once however often the button is tapped.
        Engine.Run(600f, 1f);
        Assert.True(lobby.transform.Find("OffState").gameObject.activeSelf);
        Assert.Null(GameObject.Find("RankingBonus(Clone)"));
        // After a further three hours the retry count reaches 1 and the bonus board appears.
        Engine.Run(10800f, 1f);
        Assert.Equal(1, DataSave.inst.iTimeGameRetryCount);
        RankingBonus shown = GameObject.Find("RankingBonus(Clone)").GetComponent<RankingBonus>();
        int gold = DataSave.inst.MoneyNum(), rubies = DataSave.inst.RubyNum();
        // The button is clicked twice, but the payment must come only once.
        shown.BtnBonus.GetComponent<tk2dUIItem>().SimulateClick();
        shown.BtnBonus.GetComponent<tk2dUIItem>().SimulateClick();
        // The best score is paid as gold, second place pays 10 rubies, and the kept best is
        // cleared.
        Assert.Equal(gold + best, DataSave.inst.MoneyNum());
        Assert.Equal(rubies + 10, DataSave.inst.RubyNum());
        Assert.Equal(0, DataSave.inst.highScore);
        // The save already holds the claim, so a restart offers no second bonus.
        Assert.Equal(new[] { 0, 10 }, new[] { PlayerPrefs.GetInt("highScore"), PlayerPrefs.GetInt("m_Ranking") });
        // After the claim the rules board no longer shows for the timed game.
        menu().SendMessage("TimeRankButtonClicked");
        Engine.Run(0.5f);
        TickAndPlay("TutoBoardRank", false);

        // While the server time failed, the ranking menu offers no way into the timed game.
        ServerTimeFails();
        // A menu built after the failure hides its way into the timed game.
        Assert.False(menu().transform.Find("MainObject/TimeRankButton").gameObject.activeSelf);
    }
}
