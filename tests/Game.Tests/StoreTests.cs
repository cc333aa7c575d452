/*
 * Drives the Store scene under xUnit and checks what it produces. Each test builds the persistent
 * DataSave with Title, then the scene with Store, and advances play with Engine.Run, Engine.Frame
 * or RunUntil. It then checks balances in DataSave, saved PlayerPrefs keys, which objects are
 * active, and the digits the counters show. Title has to come before Store, because Store's
 * counters and boards work beside the DataSave that Title fills. Fill gives every unset part field
 * a hidden placeholder, so scene code finds something to touch. Restart checks save, call
 * Engine.Reset, and build Title and Store again.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The Store hub, its clothes shops, the one-time gifts and the offerwall, each run from the
/// MonoBehaviours the Store scene holds.
/// </summary>
public class StoreTests : GameTest, IDisposable
{
    /// <summary>
    /// Empties the shared analytics event list so that Assert.Contains on events sees only calls
    /// made by this test.
    /// </summary>
    public StoreTests() { TalkingDataGA.Events.Clear(); }

    void IDisposable.Dispose()
    {
        // Two tests register these prefabs in the shared Resources table; removing them keeps
        // later tests from instantiating a tutorial or pin-change popup.
        Resources.prefabs.Remove("Tutorial");
        Resources.prefabs.Remove("GoldpinChange");
        // Resolves to the inherited public Dispose, since this class implements
        // IDisposable.Dispose explicitly.
        Dispose();
    }

    // Scene building

    static void Nodes(Transform parent, params string[] paths) { foreach (string p in paths) Node(p, parent); }
    static T Add<T>(string path, Transform parent = null) where T : Component { return Node(path, parent).AddComponent<T>(); }
    /// <summary>
    /// Reads activeSelf, so a child counts as shown even under a hidden parent; a path that isn't
    /// found throws instead of returning false.
    /// </summary>
    static bool Shows(Transform root, string path) { return root.Find(path).gameObject.activeSelf; }
    static string Text(Transform root, string path) { return root.Find(path).GetComponent<tk2dTextMesh>().text; }
    /// <summary>
    /// Reads the eight saved item counts ITEM0 to ITEM7; a key that was never set reads as 0.
    /// </summary>
    static int[] Items() { return Enumerable.Range(0, 8).Select(i => PlayerPrefs.GetInt("ITEM" + i)).ToArray(); }

    /// <summary>The digits a counter shows, highest first.</summary>
    static string Shown(tk2dSprite[] digits)
    {
        // Only active digit sprites count. The array holds the lowest digit first, so reversing
        // gives reading order, and each digit is the first character of its sprite name: active
        // digits whose sprites start with 0 and 6 read "60".
        return string.Concat(digits.Where(d => d.gameObject.activeSelf).Reverse().Select(d => d.CurrentSprite.name.Substring(0, 1)));
    }

    /// <summary>Placeholders for the unset object, sprite, text and sound fields, hidden until the code shows them.</summary>
    static T Fill<T>(T c, int arrayLength = 8) where T : Component
    {
        // Only public instance fields are visited; private fields keep whatever the component set.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // For an array field the element type decides whether it gets placeholders.
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            // GameObject, Transform, AudioClip and Component types whose name starts with tk2d are
            // filled; every other field type is left alone.
            bool part = t == typeof(GameObject) || t == typeof(Transform) || t == typeof(AudioClip) || (t.Name.StartsWith("tk2d") && typeof(Component).IsAssignableFrom(t));
            // Fields the builder has already assigned are kept, so real parts must be set before
            // Fill runs.
            if (!part || f.GetValue(c) != null) continue;
            // Array fields get arrayLength elements; single fields are built as a one-element
            // array and take element 0.
            Array parts = Array.CreateInstance(t, f.FieldType.IsArray ? arrayLength : 1);
            for (int i = 0; i < parts.Length; i++)
            {
                // Each placeholder is a child named after the field plus its index, such as a
                // field X getting X0, X1 and so on; sound clips get no object.
                GameObject go = t == typeof(AudioClip) ? null : Node(f.Name + i, c.transform);
                // Placeholders start inactive, so code that checks activeSelf sees them hidden
                // until it shows them. Each one carries a tk2dSprite, which is what Shown reads
                // for counter digits.
                if (go != null) { go.SetActive(false); go.AddComponent<tk2dSprite>(); }
                // Stores what the element type asks for: the object itself, its transform, a new
                // AudioClip, or the component, reusing the tk2dSprite already added when that is
                // the type.
                parts.SetValue(go == null ? new AudioClip() : t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : (object)(go.GetComponent(t) ?? go.AddComponent(t)), i);
            }
            f.SetValue(c, f.FieldType.IsArray ? parts : parts.GetValue(0));
        }
        return c;
    }

    /// <summary>A prefab: an active object inside a hidden holder, so only its copies wake.</summary>
    static GameObject Prefab(string name)
    {
        // With the holder inactive, the prefab's own scripts don't wake, while its activeSelf
        // stays true, so copies made from it start active.
        GameObject held = new GameObject("Prefabs");
        held.SetActive(false); return Node(name, held.transform);
    }

    /// <summary>The game server and the persistent DataSave with its boards.</summary>
    static DataSave Title()
    {
        // Created before BuildTitle so that the component exists when the title is built.
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        // Array length 1 gives each unset DataSave array field a single placeholder.
        return Fill(DataSave.inst, 1);
    }

    /// <summary>A counter with its digits; it wakes when shown.</summary>
    static T Counter<T>(string path, Transform parent = null) where T : Component
    {
        GameObject go = Node(path, parent);
        // The counter stays inactive while it is built; AddComponent on an inactive object doesn't
        // run Awake, so its setup waits until Store activates it with every field filled.
        go.SetActive(false); go.AddComponent<tk2dUIItem>(); Node("GameObject", go.transform);
        return Fill(go.AddComponent<T>());
    }

    /// <summary>
    /// The Store scene: the top bar with the gold, ruby and gold-pin counters and their info
    /// popups, the item counts, the left-hand icons, the attendance board, the album board, four
    /// shops with their sale timers, the fast-sell board and the hub controller.
    /// </summary>
    static StoreManager Store()
    {
        // Set before any component wakes; the clothes-selling test later switches it to the level
        // name.
        Application.loadedLevelName = "Store";
        Transform bar = Node("UI Board").transform;
        // The indices used below depend on this order: 4 is TOPINFO, 5 is ChinaUI and 6 is
        // AttendBoard.
        Component[] parts = { Counter<MoneyInfo>("China/Gold", bar), Counter<RubyInfo>("China/Ruby", bar), Counter<GoldPinInfo>("China/GoldPin", bar),
            Fill(Make<CurrentITEM>("ITEM")), Make<TOPINFO>("TOPINFO"), Make<ChinaUIScript>("ChinaUI"), Make<AttendScript>("AttendBoard") };
        Nodes(parts[4].transform, "GOLDObject/Check/Flag", "RUBYObject/Check/Flag");
        foreach (string p in new[] { "GOLDObject/CloseButton", "RUBYObject/CloseButton" }) Add<tk2dUIItem>(p, parts[4].transform);
        Nodes(parts[5].transform, "LEFT TOP/UI_22RookieItemPack", "BOTTOM");
        Transform attend = parts[6].transform;
        Nodes(attend, "MainObject/Container", "MainObject/Template/Closed", "MainObject/Template/Opened", "MainObject/Template/Special",
            "RewardPopup/Backlight", "RewardPopup/RewardIcons/GoldIcon/Backlight", "RewardInfoPopup/RewardIcons", "BlackBack");
        foreach (string p in new[] { "MainObject/Template/DayFrame/Day", "ContinuePopup/Count", "RewardPopup/RewardIcons/GoldIcon/Count" }) Add<tk2dTextMesh>(p, attend);
        Add<tk2dUIItem>("RewardPopup/OkButton", attend);
        // The attendance popups start hidden, so tests can tell when the board raises them.
        foreach (string p in new[] { "RewardPopup", "RewardInfoPopup", "BlackBack" }) attend.Find(p).gameObject.SetActive(false);

        StoreManager store = Make<StoreManager>("StoreManager");
        store.ChinaUI = parts[5].gameObject; store.AttendBoard = parts[6].gameObject;
        store.StoreFastBoard = Fill(Make<StoreFastSell>("StoreFastBoard"));
        // Four shops, indices 0 to 3, which the tests address directly.
        store.Shop = new ShopManager[4];
        for (int i = 0; i < store.Shop.Length; i++)
        {
            ShopManager shop = store.Shop[i] = Make<ShopManager>(i.ToString());
            shop.gameObject.AddComponent<tk2dUIItem>();
            // The timer is made, filled and assigned before Fill(shop), so Fill keeps it instead
            // of adding a placeholder.
            shop.Timer = (shop.StoreSellTime = Fill(Make<StoreTime>("Timer", shop.transform))).gameObject;
            Fill(shop, 3);
        }
        // TitleCloud is a placeholder made by Fill; a BoxCollider is added to it.
        Fill(store, 6).TitleCloud.AddComponent<BoxCollider>();
        Node("TextBoard", store.MissionBuyBoard.transform);
        // MissionBoard is a placeholder object; the album manager goes onto it and gets its stage
        // parts by hand, then Fill covers the rest.
        MissionBoardManager albums = store.MissionBoard.AddComponent<MissionBoardManager>();
        albums.StageAlbum = new GameObject[0];
        albums.StageOpen = Make<StageOpenManager>("StageOpen", albums.transform).gameObject;
        foreach (string button in new[] { "RubyButton", "GoldButton", "CloseButton" }) Add<tk2dUIItem>("MainObject/" + button, albums.StageOpen.transform);
        Fill(albums);

        // Activation comes last: the bar, then the parts in array order, the shops, then the hub,
        // after every reference above is assigned.
        bar.gameObject.SetActive(true);
        foreach (Component c in parts.Concat(store.Shop).Concat(new Component[] { store })) c.gameObject.SetActive(true);
        return store;
    }

    // Store hub

    [Fact]
    public void FirstVisitPlaysTheTutorialThatOpensThreeShopsAndGivesStarterRubiesAndGold()
    {
        DataSave data = Title();
        Resources.prefabs["Tutorial"] = Fill(Prefab("Tutorial").AddComponent<tutoManager>(), 2).gameObject;
        StoreManager store = Store();
        // Shop 0 was never opened, so the Store instantiates the registered tutorial prefab, and
        // the attendance reward stays hidden while it runs.
        Assert.True(RunUntil(() => GameObject.Find("Tutorial(Clone)") != null));
        Assert.False(Shows(store.AttendBoard.transform, "RewardPopup"));

        tutoManager tuto = GameObject.Find("Tutorial(Clone)").GetComponent<tutoManager>();
        // Eleven Next steps; step 4 gets 9 seconds and the others 1.5. The ruby balance already
        // reads 11 after step 7.
        for (int step = 1; step <= 11; step++)
        {
            tuto.StartCoroutine("Next");
            Engine.Run(step == 4 ? 9f : 1.5f);
            if (step == 7) Assert.Equal(11, data.RubyNum());
        }
        Assert.Null(GameObject.Find("Tutorial(Clone)"));
        // After the tutorial: 11 rubies, 4000 gold and BuyCloth 1000.
        Assert.Equal(new[] { 11, 4000, 1000 }, new[] { data.RubyNum(), data.MoneyNum(), data.BuyCloth });
        // Shops 0 to 2 end at open count 4, and shop 3 stays at 0.
        Assert.Equal(new[] { 4, 4, 4, 0 }, Enumerable.Range(0, 4).Select(data.GetShopOpenCount));
        Assert.Equal("b005", store.Shop[2].MainShop.CurrentSprite.name);
        Assert.True(store.MissionBuyBoard.activeSelf);
    }

    [Fact]
    public void ReturningVisitOpensAttendanceAndChangesGoldPinsToRubiesOnlyOnce()
    {
        GameObject popup = Prefab("GoldpinChange");
        foreach (string text in new[] { "goldpin/Number", "ruby/Number", "TextMesh", "TextMesh/TextMesh" }) Add<tk2dTextMesh>(text, popup.transform);
        Add<tk2dSprite>("BtnPink/Text", popup.transform).transform.parent.gameObject.AddComponent<tk2dUIItem>();
        Resources.prefabs["GoldpinChange"] = popup;
        DataSave data = Title();
        // Opening shop 0 makes this a returning visit; the player has 12 pins and 2500 gold.
        data.SetShopOpenCount(0, 4); data.GoldPinNumber = 12; data.GainMoney(2500);
        StoreManager store = Store();
        Engine.Run(1.5f);
        Transform change = GameObject.Find("GoldpinChange(Clone)").transform;
        // The 12 pins are offered as 60 rubies, five per pin.
        Assert.Equal(new[] { "12", "60" }, new[] { Text(change, "goldpin/Number"), Text(change, "ruby/Number") });
        change.Find("BtnPink").GetComponent<tk2dUIItem>().SimulateClick(); Engine.Run(2f);
        // Confirming moves all 12 pins into 60 rubies and leaves the pin count at 0.
        Assert.Equal(new[] { 60, 0 }, new[] { data.RubyNum(), data.GoldPinNumber });
        // The pin counter still shows 12 right after the change, while the ruby and gold counters
        // show the new balances.
        Assert.Equal(new[] { "60", "2500", "12" }, new[] { Shown(RubyInfo.inst.RubySprite), Shown(MoneyInfo.inst.MoneySprite), Shown(GoldPinInfo.inst.GoldPinSprite) });
        Assert.True(Shows(store.AttendBoard.transform, "RewardPopup"));
        // The attendance reward raised after the change pays 2000 gold.
        Assert.Equal("2000", Text(store.AttendBoard.transform, "RewardPopup/RewardIcons/GoldIcon/Count"));
        // Tapping the gold counter opens the gold section of the top info popup.
        MoneyInfo.inst.GetComponent<tk2dUIItem>().SimulateClick();
        Assert.True(Shows(GameObject.Find("TOPINFO").transform, "GOLDObject"));

        // A pin gained later stays a pin on the next start.
        GoldPinInfo.inst.FastGoldPinChange(1);
        // Saved to prefs, then the engine is reset, and both builders run again as on a new start.
        data.GameSave(); PlayerPrefs.Save(); Engine.Reset();
        data = Title(); Store(); Engine.Run(1.5f);
        // The change does not come up again, so the pin gained since stays a pin and the rubies
        // stay at 60.
        Assert.Null(GameObject.Find("GoldpinChange(Clone)"));
        Assert.Equal(new[] { 1, 60 }, new[] { data.GoldPinNumber, data.RubyNum() });
        Assert.Equal("1", Shown(GoldPinInfo.inst.GoldPinSprite));
    }

    // Clothes shops

    [Fact]
    public void ShopsSellHaggleOpenUpgradeAndKeepSellingWhileTheGameIsClosed()
    {
        DataSave data = Title();
        data.GainRuby(200);
        // Shop 0 is open with a 3000 offer and 100 seconds left.
        data.SetShopOpenCount(0, 4); data.SetShopMoney(0, 3000); data.SetShopTime(0, 100);
        // Attendance is marked as taken now, so its board stays down.
        PlayerPrefs.SetString("LastAttend", DateTime.Now.ToString());
        StoreManager store = Store();
        ShopManager shop = store.Shop[0];
        Engine.Run(10f);
        // Ten seconds of play take about ten off the sale timer, from 100 to between 89 and 91.
        Assert.InRange(data.GetShopTime(0), 89, 91);
        Assert.True(shop.Timer.activeSelf);

        // Haggling is free twice, then costs 5 rubies, and a second tap while it runs costs nothing;
        // the instant sale costs the rubies shown.
        shop.GetComponent<tk2dUIItem>().SimulateClick();
        StoreFastSell fast = store.StoreFastBoard;
        // The instant sale starts at 3 rubies for this offer.
        Assert.Equal(3, fast.RubyCount);
        // Each round taps twice, so the second tap lands while the haggle runs. After four rounds
        // the haggle count is 0 and rubies fell from 200 to 195, one charge of 5.
        for (int i = 0; i < 4; i++) { fast.SendMessage("BtnDealings"); fast.SendMessage("BtnDealings"); Engine.Run(2.5f); }
        Assert.Equal(new[] { 0, 195 }, new[] { data.GetShopDealing(0), data.RubyNum() });
        Assert.Contains("TDGAItem.OnPurchase(StoreFastSell_Dealing, 1, 5)", TalkingDataGA.Events);
        // The instant price is read after haggling, since the sale charges what the board shows
        // then.
        int price = fast.RubyCount;
        fast.StartCoroutine("BtnSell"); Engine.Run(1f);
        int offer = data.GetShopMoney(0);
        // The offer after haggling and the instant sale falls between 1500 and 5700.
        Assert.InRange(offer, 1500, 5700);
        // The instant sale charges the shown price and zeroes the timer.
        Assert.Equal(new[] { 195 - price, 0 }, new[] { data.RubyNum(), data.GetShopTime(0) });
        Assert.False(fast.gameObject.activeSelf);
        // Collecting the coin moves the offer into gold, clears it from the shop and resets the
        // haggle count to 3.
        shop.Coin.SimulateClick();
        Assert.Equal(new[] { offer, 0, 3 }, new[] { data.MoneyNum(), data.GetShopMoney(0), data.GetShopDealing(0) });

        // A closed shop is bought for 50 rubies; an idle open one is upgraded for 20. The offer
        // board, here without its optional text label, shows which.
        StoreSellingBoard board = Fill(data.StoreSelling.AddComponent<StoreSellingBoard>(), 3);
        int rubies = data.RubyNum();
        // The first pass buys closed shop 3 through StoreOpen with the board showing b005. The
        // second taps the now idle shop, and the board shows sh0001 for the upgrade.
        foreach (string look in new[] { "b005", "sh0001" })
        {
            (look == "b005" ? store.Shop[3].StoreOpen : store.Shop[3].GetComponent<tk2dUIItem>()).SimulateClick();
            Assert.True(data.StoreSelling.activeSelf && board.MainImg.CurrentSprite.name == look);
            data.StartCoroutine("BuyShop");
            Assert.True(RunUntil(() => store.Shop[3].MainShop.CurrentSprite.name == look && !store.ShopBox.activeSelf));
        }
        // Buying and upgrading raise shop 3's open count to 5 and cost 50 + 20 = 70 rubies.
        Assert.Equal(new[] { 5, rubies - 70 }, new[] { data.GetShopOpenCount(3), data.RubyNum() });
        Assert.Contains("TDGAItem.OnPurchase(StoreUpgrade1, 1, 20)", TalkingDataGA.Events);

        // The upgraded shop's offer keeps its bonus when the board is closed without a sale.
        data.SetShopMoney(3, 4000); data.SetShopTime(3, 100);
        store.Shop[3].GetComponent<tk2dUIItem>().SimulateClick();
        fast.BoardClose();
        // Closing the board without a sale leaves the 4000 offer as it was.
        Assert.Equal(4000, data.GetShopMoney(3));

        // A sale left running is cut short by the hour the game was closed.
        data.SetShopMoney(0, 1000); data.SetShopTime(0, 5000);
        data.GameSave();
        // The last-close time is saved as ticks one hour back, so the next load sees an hour away.
        PlayerPrefs.SetString("lastTime", DateTime.Now.AddHours(-1).Ticks.ToString());
        PlayerPrefs.Save(); Engine.Reset();
        data = Title();
        // 5000 seconds less the 3600 away leaves about 1400, give or take the time the test itself
        // takes.
        Assert.InRange(data.GetShopTime(0), 1398, 1401);
        Assert.Equal(new[] { 1000, 5 }, new[] { data.GetShopMoney(0), data.GetShopOpenCount(3) });

        // In a level, with every open shop busy, the clothes wait for a shop that rubies build.
        Application.loadedLevelName = "GameScene";
        // A ruby counter made for the level scene, shown at once.
        Counter<RubyInfo>("RubyInfo").gameObject.SetActive(true);
        GameManager1 game = Make<GameManager1>("GameManager");
        // Disabled so its Update doesn't run, while Fill and activation still give it its parts.
        game.enabled = false; Fill(game, 4).gameObject.SetActive(true);
        data.SBManager = Make<ShopBoardManager>("ShopBuilding");
        // Shops 1 to 3 are busy with 500 each, and shop 0 still holds its 1000, so no open shop is
        // free.
        foreach (int busy in new[] { 1, 2, 3 }) data.SetShopMoney(busy, 500);
        data.MissionContents = "1-0"; data.SelectMoney = 2000; data.SelectTime = 120;
        Engine.Frame(0.01f);
        data.ClothSell();
        // With no free shop, the offer board proposes building shop 4.
        Assert.True(data.StoreSelling.activeSelf && data.SelectShop == 4);
        rubies = data.RubyNum();
        data.StartCoroutine("BuyShop");
        // First the shop-building board shows, then the clothes' 2000 land in shop 4.
        Assert.True(RunUntil(() => data.SBManager.gameObject.activeSelf) && RunUntil(() => data.GetShopMoney(4) == 2000));
        // Shop 4 gets the selected 120 seconds and open count 4 for 50 rubies, and its board
        // closes again.
        Assert.Equal(new[] { 120, 4, rubies - 50 }, new[] { data.GetShopTime(4), data.GetShopOpenCount(4), data.RubyNum() });
        Assert.False(data.SBManager.gameObject.activeSelf);
    }

    // One-time gifts

    [Fact]
    public void GiftsPayOutOnceAndMarkThemselvesTaken()
    {
        DataSave data = Title();
        StoreManager store = Store();
        // All eight items start at 2.
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 2 }, Items());
        // Hiding and showing the item counter again doesn't grant items a second time.
        CurrentITEM.inst.gameObject.SetActive(false); CurrentITEM.inst.gameObject.SetActive(true);
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 2 }, Items());

        RookieGiftScript rookie = Make<RookieGiftScript>("RookieGift");
        Node("MainObject/RewardIcons", rookie.transform);
        rookie.gameObject.SetActive(true); rookie.Do();
        Assert.True(store.BackBoard.activeSelf);
        rookie.SendMessage("OnReceiveButtonClicked"); Engine.Run(1f);
        // The rookie gift pays 10000 gold and adds 2 to item 0 and 1 each to items 1 and 3.
        Assert.Equal(10000, data.MoneyNum());
        Assert.Equal(new[] { 4, 3, 2, 3, 2, 2, 2, 2 }, Items());
        Assert.False(Shows(store.ChinaUI.transform, "LEFT TOP/UI_22RookieItemPack"));
        rookie.Do();
        // A second Do after the gift is taken leaves its main object hidden.
        Assert.False(Shows(rookie.transform, "MainObject"));

        // The new-year bags burst into 30 rubies and 60 gold bags of 500, each tapped once.
        newYear bags = Make<newYear>("NewYear");
        bags.BRUBY = Prefab("BRUBY"); bags.BGOLD = Prefab("BGOLD");
        foreach (GameObject bag in new[] { bags.BRUBY, bags.BGOLD }) { bag.AddComponent<newYearBonus>(); bag.AddComponent<tk2dUIItem>(); }
        Fill(bags, 1).gameObject.SetActive(true);
        // Waking the bag board saves its one-time key as taken.
        Assert.Equal(1, PlayerPrefs.GetInt("NewYear2015"));
        bags.StartCoroutine("TouchBag"); Engine.Run(0.5f);
        // Taps whichever bag copy remains, one short frame apart, until none are left.
        for (GameObject bag; (bag = GameObject.Find("BRUBY(Clone)") ?? GameObject.Find("BGOLD(Clone)")) != null; Engine.Frame(0.02f))
            bag.GetComponent<tk2dUIItem>().SimulateClick();
        // With every bag tapped, the bag board and the back board both close.
        Assert.False(bags.gameObject.activeSelf || store.BackBoard.activeSelf);

        Daughter girl = Fill(Make<Daughter>("Daughter"), 1);
        girl.gameObject.SetActive(true);
        // Waking the daughter gift likewise saves its key as taken.
        Assert.Equal(1, PlayerPrefs.GetInt("Daughter"));
        girl.StartCoroutine("BtnGiftTouch"); Engine.Run(3f);
        Assert.Null(GameObject.Find("Daughter"));
        // Gold is 10000 + 60 × 500 = 40000; rubies are the bags' 30 plus 5 from this gift.
        Assert.Equal(new[] { 35, 40000 }, new[] { data.RubyNum(), data.MoneyNum() });
        Assert.Equal("35", Shown(RubyInfo.inst.RubySprite));
    }

    /// <summary>
    /// Saves a daily ruby window, in days from now, never yet paid (if one is given); then starts
    /// DataSave and the Store with the daily ruby board, whose scale tells whether it came up.
    /// </summary>
    static DailyRubyScript DailyRubyBoard(int startDay = 0, int expireDay = 0)
    {
        // Window days are counted from the current UTC time.
        DateTime now = DateTime.UtcNow;
        // A window is saved only when the two days differ, so the default (0, 0) leaves any
        // earlier saved window in place. A LastUpdate of DateTime.MinValue marks it as never paid.
        if (startDay != expireDay) PlayerPrefs.SetString("DailyRubyInfo", BraroRa.JSON.JsonEncode(new Hashtable {
            { "StartDate", now.AddDays(startDay).ToString() }, { "ExpireDate", now.AddDays(expireDay).ToString() }, { "LastUpdate", DateTime.MinValue.ToString() } }));
        Title(); Store();
        DailyRubyScript daily = Make<DailyRubyScript>("DailyRuby");
        Add<tk2dUIItem>("OkButton", daily.transform);
        Add<tk2dTextMesh>("Bonus/Count", daily.transform);
        // One second lets the board decide whether it comes up.
        daily.gameObject.SetActive(true); Engine.Run(1f);
        return daily;
    }

    [Fact]
    public void DailyRubiesComeOnlyInsideTheirWindowAndOncePerDay()
    {
        // A window that ended yesterday keeps the board at scale 0.
        Assert.Equal(0f, DailyRubyBoard(-30, -1).transform.localScale.x);

        Engine.Reset();
        DailyRubyScript daily = DailyRubyBoard(-1, 29);
        // Inside the window the board comes up to full scale behind the back board.
        Assert.Equal(1f, daily.transform.localScale.x, 3);
        Assert.True(StoreManager.inst.BackBoard.activeSelf);
        // A second tap while the board shrinks away pays nothing more.
        tk2dUIItem ok = daily.transform.Find("OkButton").GetComponent<tk2dUIItem>();
        ok.SimulateClick(); ok.SimulateClick(); Engine.Run(2f);
        // The balance and the ruby counter both read 75 after the double tap.
        Assert.Equal(new[] { "75", "75" }, new[] { DataSave.inst.RubyNum().ToString(), Shown(RubyInfo.inst.RubySprite) });
        PlayerPrefs.Save();

        // The same day, the saved window stands but the board stays down.
        Engine.Reset();
        // A fresh start on the same day, with no new window saved, keeps the board down and the
        // balance at 75.
        Assert.Equal(0f, DailyRubyBoard().transform.localScale.x);
        Assert.Equal(75, DataSave.inst.RubyNum());
    }

    // Offerwall

    [Fact]
    public void OfferwallRewardsReachTheRubyBalanceInAndOutOfTheStore()
    {
        DataSave data = Title();
        AdPopCornManager ads = new GameObject("AdPopCorn").AddComponent<AdPopCornManager>();
        // The private reward handler is reached by reflection, and its third argument is the
        // reward amount.
        MethodInfo reward = typeof(AdPopCornManager).GetMethod("mOnGetRewardInfo", BindingFlags.Instance | BindingFlags.NonPublic);
        reward.Invoke(ads, new object[] { "key", "campaign", "30", "cv", "reward" });
        Assert.Equal(30, data.RubyNum());
        // Outside the Store the reward goes to DataSave's balance without writing the Ruby prefs
        // key.
        Assert.False(PlayerPrefs.HasKey("Ruby"));

        Store(); Engine.Frame(0.01f);
        reward.Invoke(ads, new object[] { "key", "campaign", "20", "cv", "reward" });
        ads.SendMessage("mOnSendCouponSucceed", "ok");
        // After the second reward and the coupon success message the balance reads 100, up from
        // 30, and the counter shows it.
        Assert.Equal(100, data.RubyNum());
        Assert.Equal("100", Shown(RubyInfo.inst.RubySprite));
    }
}
