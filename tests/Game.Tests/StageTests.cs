/*
 * Tests for stage buying and album unlocks, attendance, the seven-day event, options and
 * tutorials, each driven through the game's own scripts. The scene helpers build each scene from
 * path specs with Build and give unset public fields placeholder objects with Fill. They must be
 * called in order: Title sets up DataSave and the counters, Store sets up the album board, and
 * Shop uses DataSave's shop board. Stages and Board then add a stage list or a reward board. Tests
 * click, send messages and step the engine, then check PlayerPrefs, DataSave and which objects are
 * shown. Dispose removes the StarBoard prefab that Stages registers, so it does not carry over
 * into another test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Stage selection and album unlock, attendance, the seven-day event, the options menu and the
/// tutorials, each driven through the MonoBehaviours the Store and the game scenes hold.
/// </summary>
public class StageTests : GameTest, IDisposable
{
    /// <summary>
    /// The StarBoard prefab is registered by Stages. It is removed here before the base cleanup so
    /// the next test starts without it.
    /// </summary>
    void IDisposable.Dispose() { Resources.prefabs.Remove("StarBoard"); Dispose(); }

    // Scene building helpers

    static readonly Dictionary<string, Type> Parts = new Dictionary<string, Type> {
        { "ui", typeof(tk2dUIItem) }, { "text", typeof(tk2dTextMesh) }, { "sys", typeof(SysFontText) }, { "sprite", typeof(tk2dSprite) }, { "toggle", typeof(tk2dUIToggleButton) } };

    // Finds or makes each path under root and returns the first; ":ui", ":text", ":sys", ":sprite" and
    // ":toggle" add that part, ":off" hides the object.
    static GameObject Build(Transform root, params string[] specs)
    {
        // The first spec's object is returned. Every later spec only adds objects under root.
        GameObject first = null;
        foreach (string[] spec in specs.Select(s => s.Split(':')))
        {
            Transform t = root;
            foreach (string name in spec[0].Split('/'))
            {
                Transform next = t.Find(name);
                if (next == null) { next = new GameObject(name).transform; next.parent = t; }
                t = next;
            }
            first = first ?? t.gameObject;
            // Parts are applied in spec order. "X:ui:off" adds the UI item and then hides X, while
            // a name missing from Parts throws KeyNotFoundException.
            foreach (string part in spec.Skip(1))
                if (part == "off") t.gameObject.SetActive(false); else t.gameObject.AddComponent(Parts[part]);
        }
        return first;
    }

    // Placeholders for the unset object, sprite, text and sound fields; object fields start hidden.
    static void Fill(Component c, int arrayLength = 8)
    {
        // Only public instance fields are handled. Fields that already have a value and types that
        // are not scene parts or audio clips are left alone.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            bool part = t == typeof(GameObject) || t == typeof(Transform) || t.Name.StartsWith("tk2d") || t.Name.StartsWith("SysFont");
            if (f.GetValue(c) != null || !(part || t == typeof(AudioClip))) continue;
            // Array fields get arrayLength elements and single fields get one, whose element 0 is
            // then stored.
            Array array = Array.CreateInstance(t, f.FieldType.IsArray ? arrayLength : 1);
            for (int i = 0; i < array.Length; i++)
            {
                if (t == typeof(AudioClip)) { array.SetValue(new AudioClip(), i); continue; }
                // Each placeholder is a child named after the field and its index, for example
                // Coins0 to Coins4 for an array of 5. It carries a sprite, and GameObject
                // placeholders start hidden.
                GameObject go = Build(c.transform, f.Name + i + (t == typeof(GameObject) ? ":sprite:off" : ":sprite"));
                // A sprite field reuses the sprite the spec has just added, and any other
                // component type is added to the object.
                array.SetValue(t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : (object)(go.GetComponent(t) ?? go.AddComponent(t)), i);
            }
            f.SetValue(c, f.FieldType.IsArray ? array : array.GetValue(0));
        }
    }

    static void Click(Transform root, string path) { root.Find(path).GetComponent<tk2dUIItem>().SimulateClick(); }
    static string Text(Transform root, string path) { return root.Find(path).GetComponent<tk2dTextMesh>().text; }
    static bool Shown(Transform root, string path) { return root.Find(path).gameObject.activeSelf; }
    static void Back() { Input.Press(KeyCode.Escape); Engine.Frame(0.02f); }
    /// <summary>
    /// Runs a full second and then checks the condition. It is used to show that nothing changes or
    /// that objects have gone away.
    /// </summary>
    static void Lasts(Func<bool> condition) { Engine.Run(1f); Assert.True(condition()); }

    // The persistent DataSave with its boards, and the gold, ruby, pin and item counters.
    static DataSave Title(int gold = 0)
    {
        // The server component is made before the title is built.
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        DataSave data = DataSave.inst;
        // DataSave's board fields are set by name to hidden children, so tests can check that a
        // board opens by watching it become active.
        foreach (string board in new[] { "InAppBoard", "BlackBoard", "GoldBoard", "GoldPinBoard", "ItemBoard", "StoreSelling" })
            typeof(DataSave).GetField(board).SetValue(data, Build(data.transform, board + ":off"));
        data.iTutoItemReceived = 1;
        // The starting gold for the test goes in through DataSave's own method.
        data.GainMoney(gold);
        Counters();
        Engine.Frame(0.02f);
        return data;
    }

    static void Counters()
    {
        foreach (Type counter in new[] { typeof(MoneyInfo), typeof(RubyInfo), typeof(GoldPinInfo), typeof(CurrentITEM) })
        {
            // The counter object starts hidden, with a child named GameObject under it for its
            // parts.
            GameObject go = Build(new GameObject("UI").transform, counter.Name + ":off", counter.Name + "/GameObject");
            if (counter == typeof(MoneyInfo)) go.AddComponent<tk2dUIItem>();
            // Ruby and pin counters get five digits. Gold and items get eight.
            Fill(go.AddComponent(counter), counter == typeof(RubyInfo) || counter == typeof(GoldPinInfo) ? 5 : 8);
            // The counter is activated only after its fields are filled, so it starts with all its
            // parts.
            go.SetActive(true);
        }
    }

    // DataSave's cash shop with its tabs; its products were laid out on an earlier visit.
    static Transform Shop()
    {
        Transform main = Build(DataSave.inst.ShopBoard.transform, "MainObject").transform;
        Build(main, "Tab/Gold:toggle", "Tab/Ruby:toggle", "Tab/Item:toggle", "Tab/Set:toggle", "RubyPopup", "Content/Gold", "Content/Ruby", "Content/Item_New/Category",
            "Content/Item_New/Star", "Content/Set/Btn/ConfirmMessage/Text", "Content/Set/SetTemplate", "Content/Set/ScrollArea/Container");
        Build(main.Find("Content/Item_New"), "BuyPopup/BtnPinkmini/CaptionImage:sprite", "BuyPopup/Icon:sprite", "BuyPopup/ConfirmMessage/Text:sys",
            "BuyPopup/Icon/ItemCOUNT:text", "BuyPopup/Ruby/Number:text", "BuyPopup/Ruby/Number/NumberS:text");
        // These three private static flags mark products as already laid out, so ShopScript skips
        // building them. The flags are restored after its first frame so the static state does not
        // carry over into later tests.
        FieldInfo[] laidOut = new[] { "bRubyProductInit_", "bItemProductInit_", "bSetItemProductInit_" }
            .Select(n => typeof(ShopScript).GetField(n, BindingFlags.NonPublic | BindingFlags.Static)).ToArray();
        object[] before = laidOut.Select(f => f.GetValue(null)).ToArray();
        foreach (FieldInfo f in laidOut) f.SetValue(null, true);
        DataSave.inst.ShopBoard.AddComponent<ShopScript>();
        Engine.Frame(0.02f);
        for (int i = 0; i < laidOut.Length; i++) laidOut[i].SetValue(null, before[i]);
        return main;
    }

    /// <summary>
    /// A tab counts as open only while the shop board is active and that tab's content is shown.
    /// </summary>
    static bool ShopOn(Transform shop, string tab) { return shop.gameObject.activeSelf && Shown(shop, "Content/" + tab); }

    // The Store's controller, disabled: its Start, the shop street, is not part of these jobs. Its
    // album board holds nine albums with their lock covers, and the unlock popup.
    static StoreManager Store()
    {
        Application.loadedLevelName = "Store";
        StoreManager store = Make<StoreManager>("StoreManager");
        MissionBoardManager board = Make<MissionBoardManager>("MissionBoard", store.transform);
        // Nine albums, each with a Lock child whose UI item is its cover.
        board.StageAlbum = Enumerable.Range(0, 9).Select(i => Build(board.transform, "Album" + i, "Album" + i + "/Lock:ui")).ToArray();
        // Albums 0 to 4 are free. Album 5 costs 1 ruby or 5000 gold, and album 6 costs 30 rubies
        // or 20000 gold.
        board.OpenRubyTable = new[] { 0, 0, 0, 0, 0, 1, 30, 40, 50 };
        board.OpenMoneyTable = new[] { 0, 0, 0, 0, 0, 5000, 20000, 30000, 40000 };
        board.BlackBG = Build(board.transform, "BlackBG:off");
        board.StageOpen = Build(board.transform, "StageOpen:off", "StageOpen/MainObject/RubyButton:ui", "StageOpen/MainObject/GoldButton:ui", "StageOpen/MainObject/CloseButton:ui",
            "StageOpen/MainObject/RubyButton/RubyCount/Text:sys", "StageOpen/MainObject/GoldButton/GoldCount/Text:sys");
        board.StageOpen.AddComponent<StageOpenManager>();
        store.MissionBoard = board.gameObject;
        // Fills the store's other public fields, with six elements for arrays.
        Fill(store, 6);
        Build(store.MissionBuyBoard.transform, "TextBoard/Text");
        // Disabled before activation, so the store's Start does not run.
        store.enabled = false;
        store.gameObject.SetActive(true);
        return store;
    }

    // One stage list of the album board: the StageManager whose entries are named "album-stage" after
    // their collection's sprites, and the star board prefab that entries with saved stars show.
    static StageManager Stages(StoreManager store, int list, params string[] names)
    {
        // The star board prefab keeps its three stars at scale zero, so a star counts as shown
        // once its scale becomes one.
        GameObject stars = Build(new GameObject("Prefabs").transform, "StarBoard", "StarBoard/0", "StarBoard/1", "StarBoard/2");
        stars.transform.parent.gameObject.SetActive(false);
        foreach (Transform star in stars.transform) star.localScale = Vector3.zero;
        stars.AddComponent<StarManager>(); Resources.prefabs["StarBoard"] = stars;
        StageManager stage = Make<StageManager>("Stages" + list, store.MissionBoard.transform);
        stage.LevelManager = list; stage.gContents = Build(stage.transform, "Contents");
        stage.Level = names.Select(n => Make<ContentsScipts>(n, stage.gContents.transform)).ToArray();
        foreach (ContentsScipts e in stage.Level)
        {
            // The entry name gives the album and the sprite index. "8-2" loads the DDUNG08
            // collection and sets sprite 2.
            string[] at = e.name.Split('-');
            Fill(e, 5); Build(e.transform, "Lv"); e.GrayCoin.SetActive(true);
            e.DDungImg.SetSprite(Resources.Load("DDUNG0" + at[0], typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData, int.Parse(at[1]));
            e.gameObject.SetActive(true);
        }
        // One frame lets the list and its entries start.
        stage.gameObject.SetActive(true); store.MissionBoard.SetActive(true); Engine.Frame(0.02f);
        return stage;
    }

    /// <summary>
    /// The cover is the UI item on the album's Lock child.
    /// </summary>
    static tk2dUIItem Cover(StoreManager store, int album) { return store.MissionBoard.GetComponent<MissionBoardManager>().StageAlbum[album].GetComponentInChildren<tk2dUIItem>(); }

    // A reward board: its hidden popup with the icons of every reward kind, and the board's own parts.
    static Transform Board<T>(string name, params string[] parts) where T : Component
    {
        // The board stays hidden until all its parts and its script are added. Activating it last
        // means its start sees the whole board.
        GameObject root = Build(new GameObject("Scene").transform, name + ":off");
        // Ten reward icons: GoldIcon, Ruby and Item0 to Item7.
        string[] icons = new[] { "GoldIcon", "Ruby" }.Concat(Enumerable.Range(0, 8).Select(i => "Item" + i)).Select(i => "RewardPopup/RewardIcons/" + i).ToArray();
        // Each icon starts hidden, with a backlight and a count text.
        Build(root.transform, icons.SelectMany(i => new[] { i + ":off", i + "/Backlight", i + "/Count:text" }).ToArray());
        Build(root.transform, new[] { "BlackBack", "RewardPopup/Backlight", "RewardPopup/OkButton:ui", "RewardPopup:off" }.Concat(parts).ToArray());
        root.AddComponent<T>();
        root.SetActive(true);
        return root.transform;
    }

    // Stage selection and album unlock

    [Fact]
    public void AStageEntryPricesItsTierAndIsBoughtWithGoldOrSendsToTheGoldShop()
    {
        // The star list is padded with entries until it has 72, and entry 71 is then given three
        // stars.
        DataSave data = Title(); StoreManager store = Store(); Transform shop = Shop();
        while (data.GetStarInfoCount() < 72) data.StarAddData(1);
        data.SetStarCount(71, 3);

        // Album 8 (collection DDUNG08, the second price tier): entry 1 next to buy, entry 2 selling.
        data.SetStageState("8-2", 2);
        StageManager stage = Stages(store, 2, "8-1", "8-2");
        ContentsScipts next = stage.Level[0], selling = stage.Level[1];
        // Takes the first four digit sprites and reverses them so the highest digit comes first.
        // 3000 reads "3y 0y 0y 0y".
        Func<IEnumerable<tk2dSprite>, string> digits = d => string.Join(" ", d.Take(4).Reverse().Select(c => c.CurrentSprite.name));
        // The entry for sale costs 3000 and sells for 6000 over 180, while the entry already
        // selling shows 3000.
        Assert.Equal(new[] { 3000, 6000, 180, 3000 }, new[] { next.BuyCoin, next.SellCoin, next.SellTime, selling.SellCoin });
        Assert.Equal("3y 0y 0y 0y|3g 0g 0g 0g", digits(next.Coins) + "|" + digits(selling.Coins));
        Assert.Equal("004sean-mission-un", next.MisingImg.CurrentSprite.name);
        Assert.True(next.BuyBtn.activeSelf && !selling.BuyBtn.activeSelf && selling.Sell.activeSelf);
        // Level 72 has three saved stars; level 73 has no star info yet.
        Assert.All(next.GetComponentInChildren<StarManager>().p_Star, s => Assert.Equal(Vector3.one, s.transform.localScale));
        Assert.Null(selling.GetComponentInChildren<StarManager>());

        // Buying copies the entry's prices and level 72 into DataSave. It also opens the buy board
        // in place of the album board.
        next.BuyEvent();
        Assert.Equal(new[] { 3000, 6000, 180, 72 }, new[] { data.BuyCloth, data.SelectMoney, data.SelectTime, MonoSingleton<LevelManager>.inst.Level() });
        Assert.Equal("8-1", data.MissionContents);
        Assert.True(store.MissionBuyBoard.activeSelf && !store.MissionBoard.activeSelf);
        Assert.Equal("3y 0y 0y 0y", digits(store.PlayMoney));
        Assert.All(store.StarBoard.GetComponent<StarManager>().p_Star, s => Assert.Equal(Vector3.one, s.transform.localScale));

        // With no gold, buying opens the gold shop and closes the buy board.
        store.SendMessage("Btn_BuyStage");
        Assert.True(data.missionStart && !store.MissionBuyBoard.activeSelf && !store.BackBoard.activeSelf && ShopOn(shop, "Gold"));
        // With 5000 gold the purchase goes through, 5000 - 3000 leaves 2000, and the game scene
        // loads.
        data.GainMoney(5000); store.SendMessage("Btn_BuyStage");
        Assert.Equal(2000, data.MoneyNum());
        Assert.True(RunUntil(() => Application.loadedLevelName == "GameScene"));
    }

    [Fact]
    public void SkippingTheFirstStageOfAnAlbumOpensTheSecondOnTheNextVisit()
    {
        // The 5 rubies pay for the skip.
        DataSave data = Title(1000); data.GainRuby(5); StoreManager store = Store();
        StageManager stage = Stages(store, 1, "1-0", "1-1");
        Assert.False(stage.Level[1].BuyBtn.activeSelf);
        SkipManager skip = null;
        // The level's HUD, without the Start that lays out its board, and its fail board's skip popup.
        Engine.Scene("GameScene", () =>
        {
            Counters();
            GameManager1 game = Make<GameManager1>("GameManager1"); Fill(game); game.enabled = false; game.gameObject.SetActive(true);
            GameObject popup = new GameObject("SkipPopup");
            Build(popup.transform, "MainObject/RubyButton:ui", "MainObject/CloseButton:ui");
            skip = popup.AddComponent<SkipManager>();
        });

        stage.Level[0].BuyEvent(); store.SendMessage("Btn_BuyStage");
        Assert.True(RunUntil(() => Application.loadedLevelName == "GameScene"));
        Engine.Frame(0.02f);
        // Skipping with rubies leaves the level and goes back to the Store.
        Click(skip.transform, "MainObject/RubyButton");
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        // A fresh Store and stage list must show 1-0 as done and 1-1 open to buy.
        stage = Stages(Store(), 1, "1-0", "1-1");
        Assert.True(stage.Level[0].Check.activeSelf && !stage.Level[0].BuyBtn.activeSelf && stage.Level[1].BuyBtn.activeSelf);
    }

    [Fact]
    public void AlbumsOpenForGoldOrRubiesAndPinLocksForPinsAndBothStayOpenAfterAFreshStart()
    {
        DataSave data = Title(6000); StoreManager store = Store(); Transform shop = Shop();
        MissionBoardManager board = store.MissionBoard.GetComponent<MissionBoardManager>();
        store.MissionBoard.SetActive(true);
        // Album 4 is free, so its cover is hidden.
        Assert.False(Cover(store, 4).gameObject.activeSelf);
        // Only album 5, the next in order, opens the popup. Clicking album 6 does nothing yet.
        Cover(store, 6).SimulateClick(); Assert.False(board.StageOpen.activeSelf);
        Cover(store, 5).SimulateClick();
        Transform popup = board.StageOpen.transform.Find("MainObject");
        Assert.Equal("1 5000", string.Join(" ", new[] { "RubyButton/RubyCount/Text", "GoldButton/GoldCount/Text" }.Select(p => popup.Find(p).GetComponent<SysFontText>().Text)));
        // With no rubies, the ruby button sends the player to the ruby shop and unlocks nothing.
        Click(popup, "RubyButton");
        Assert.True(ShopOn(shop, "Ruby") && PlayerPrefs.GetInt("LockCount") == 0);

        // Gold pays for album 5: 6000 - 5000 leaves 1000, and LockCount becomes 1 both locally and
        // online.
        Click(popup, "GoldButton");
        Assert.Equal(1000, data.MoneyNum());
        Assert.Equal("1 1", PlayerPrefs.GetInt("LockCount") + " " + LormeroSocial.instance.GetValue("LockCount", LocalOrOnline._Both));
        Assert.False(Cover(store, 5).gameObject.activeSelf);
        // Opening album 5 loads its stage list. Back must then close the list and the black
        // background.
        Assert.True(RunUntil(() => board.StageObject != null && board.StageObject.name == "Stage6(Clone)"));
        Back();
        Assert.False(board.b_MissionStageOn || board.BlackBG.activeSelf || GameObject.Find("Stage6(Clone)") != null);
        // Album 6 costs 30 rubies, which leaves 0, and the purchase is logged in the analytics
        // events.
        data.GainRuby(30); Cover(store, 6).SimulateClick(); Click(popup, "RubyButton");
        Assert.Equal(0, data.RubyNum());
        Assert.Contains("TDGAItem.OnPurchase(StageOpen, 1, 30)", TalkingDataGA.Events);

        // Both pin locks cost 20. The stage lock takes 20 of the 30 pins, leaving 10, so the gold
        // lock cannot pay and the pin board opens.
        data.GoldPinNumber = 30;
        Func<Type, MonoBehaviour> meet = type =>
        {
            MonoBehaviour pinLock = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
            type.GetField("UnLockPrice").SetValue(pinLock, 20);
            Engine.Frame(0.02f);
            return pinLock;
        };
        MonoBehaviour stageLock = meet(typeof(StageRubyLock)), goldLock = meet(typeof(GoldPinUnlock));
        stageLock.SendMessage("BtnLock"); goldLock.SendMessage("BtnLock");
        Assert.True(data.GoldPinNumber == 10 && data.GoldPinBoard.activeSelf);
        // With 25 pins, the gold lock takes 20 and leaves 5. Both locks then remove themselves
        // within a second.
        data.GoldPinNumber = 25; goldLock.SendMessage("BtnLock");
        Assert.Equal(5, data.GoldPinNumber);
        Lasts(() => stageLock == null && goldLock == null);
        // Saved before the reset so the unlocks survive it.
        PlayerPrefs.Save();

        // After the restart LockCount is 2. Album 6 stays open and album 7 stays covered.
        Engine.Reset(); Title(); store = Store(); store.MissionBoard.SetActive(true);
        Assert.Equal(2, store.MissionBoard.GetComponent<MissionBoardManager>().LockCount);
        Assert.True(!Cover(store, 6).gameObject.activeSelf && Cover(store, 7).gameObject.activeSelf);
        // Locks that are already paid for destroy themselves on their first frame.
        stageLock = meet(typeof(StageRubyLock)); goldLock = meet(typeof(GoldPinUnlock));
        Assert.True(stageLock == null && goldLock == null);
    }

    // Attendance and the seven-day event

    [Fact]
    public void AttendanceGivesEachDaysRewardOnceAndAMissedDayCostsRisingRubiesToContinue()
    {
        // Two days already counted, the last one yesterday, so today pays day 3.
        DataSave data = Title(); Store(); Transform shop = Shop(); PlayerPrefs.SetInt("AttendCount", 2);
        PlayerPrefs.SetString("LastAttend", data.GetCurTime().AddDays(-1).ToString());
        Transform t = Board<AttendScript>("AttendBoard", "MainObject/Template/DayFrame/Day:text", "MainObject/Template/Closed", "MainObject/Template/Opened",
            "MainObject/Template/Special", "MainObject/Container", "ContinuePopup/Count:text", "RewardInfoPopup/DayCount:text", "RewardInfoPopup/RewardIcons");
        AttendScript attend = t.GetComponent<AttendScript>();
        Func<bool> idle = () => !Shown(t, "RewardPopup") && !Shown(t, "ContinuePopup");
        // Setting the last visit three days back means a day was missed, so the continue popup
        // asks for the price given.
        Func<string, bool> continueFor = price =>
        {
            PlayerPrefs.SetString("LastAttend", data.GetCurTime().AddDays(-3).ToString()); attend.CheckDailyReward();
            return RunUntil(() => Shown(t, "ContinuePopup")) && Text(t, "ContinuePopup/Count") == price;
        };

        // Day 3 pays 2200 gold, 5 rubies, item 0 and item 1. Accepting raises AttendCount to 3.
        attend.CheckDailyReward();
        Assert.True(RunUntil(() => Shown(t, "RewardPopup/RewardIcons/Item1")));
        Assert.Equal("2200 5 1", string.Join(" ", new[] { "GoldIcon", "Ruby", "Item0" }.Select(i => Text(t, "RewardPopup/RewardIcons/" + i + "/Count"))));
        attend.SendMessage("OnRewardPopupClicked");
        Assert.Equal(new[] { 2200, 5, 1, 1, 3 }, new[] { data.MoneyNum(), data.RubyNum(), PlayerPrefs.GetInt("ITEM0"), PlayerPrefs.GetInt("ITEM1"), PlayerPrefs.GetInt("AttendCount") });
        Assert.True(Shown(t, "MainObject/Container/3/Opened") && RunUntil(idle));
        // A second check on the same day shows no popup for a whole second.
        attend.CheckDailyReward();
        Lasts(idle);

        // The first continue costs 5 rubies, all of the player's rubies, and is logged.
        Assert.True(continueFor("5"));
        attend.SendMessage("OnContinuePopupOkButtonClicked");
        Assert.Equal(0, data.RubyNum());
        Assert.Contains("TDGAItem.OnPurchase(AttendContinue, 1, 5)", TalkingDataGA.Events);
        // Continuing pays day 4, with 2300 gold. AttendCount becomes 4 and AttendContinueCnt
        // becomes 1.
        Assert.True(RunUntil(() => Text(t, "RewardPopup/RewardIcons/GoldIcon/Count") == "2300"));
        attend.SendMessage("OnRewardPopupClicked");
        Assert.Equal(new[] { 4, 1 }, new[] { PlayerPrefs.GetInt("AttendCount"), PlayerPrefs.GetInt("AttendContinueCnt") });

        // The second continue costs 10: without the rubies the ruby shop opens and nothing is granted.
        Assert.True(RunUntil(idle) && continueFor("10"));
        // Without the 10 rubies, nothing is paid and AttendCount stays at 4.
        attend.SendMessage("OnContinuePopupOkButtonClicked");
        Assert.True(ShopOn(shop, "Ruby"));
        Lasts(() => idle() && PlayerPrefs.GetInt("AttendCount") == 4);
    }

    [Fact]
    public void SevenDayEventPaysDayNOnceTenNStagesAreClearedAndEndsAfterSevenDays()
    {
        // State 1 means day 1 is paid, so day 2 asks for stages 11 to 20. 25 are cleared.
        DataSave data = Title(); Store(); data.ClearLevel = 25; PlayerPrefs.SetInt("7DayEventState", 1);
        // Ten stage slots with active and inactive forms, seven day markers on the stack, and the
        // buttons and message.
        string[] parts = Enumerable.Range(1, 10).SelectMany(i => new[] { "Active", "Inactive" }.Select(s => "MainObject/Today/" + i + "/" + s + "/Count/Text:sys"))
            .Concat(Enumerable.Range(1, 7).SelectMany(i => new[] { "MainObject/Stack/" + i + "/Active", "MainObject/Stack/" + i + "/Inactive" }))
            .Concat(new[] { "MainObject/OkButton", "MainObject/ReceiveButton", "MainObject/Message/Text:sys" }).ToArray();
        Transform quest = Board<HelpQuestScript>("HelpQuest", parts), main = quest.Find("MainObject");
        // Opening the board sets the end of the event seven days ahead.
        Assert.Equal(data.GetCurTime().AddDays(7).Date, DateTime.Parse(PlayerPrefs.GetString("7DayEventEnd")).Date);
        // The tenth slot shows stage 20, the last one day 2 asks for.
        Assert.Equal("20关", main.Find("Today/10/Active/Count/Text").GetComponent<SysFontText>().Text);
        Assert.True(Shown(main, "ReceiveButton") && Shown(main, "Today/10/Active"));

        quest.SendMessage("ReceiveButtonClicked");
        Assert.True(RunUntil(() => Shown(quest, "RewardPopup/RewardIcons/Item3")));
        quest.SendMessage("RewardReceiveButtonClicked");
        // Day 2 pays 5000 gold and two each of items 1 and 3, and the state moves to 2. Day 3 then
        // asks for stages 21 to 30, so only five of its slots are active.
        Assert.Equal(new[] { 5000, 2, 2, 2 }, new[] { data.MoneyNum(), PlayerPrefs.GetInt("ITEM1"), PlayerPrefs.GetInt("ITEM3"), PlayerPrefs.GetInt("7DayEventState") });
        // Day 3 asks for stages 21 to 30, and only 25 are cleared.
        Assert.True(Shown(main, "Stack/2/Active") && !Shown(main, "ReceiveButton") && Shown(main, "Today/5/Active") && Shown(main, "Today/10/Inactive"));
        // Day 4 gives the cross bomb that its icon shows.
        data.ClearLevel = 40; PlayerPrefs.SetInt("7DayEventState", 3);
        // State 3 is day 4, which asks for stages 31 to 40, and all 40 are cleared.
        quest = Board<HelpQuestScript>("HelpQuest", parts);
        quest.SendMessage("ReceiveButtonClicked");
        Assert.True(RunUntil(() => Shown(quest, "RewardPopup/RewardIcons/Item6")));
        quest.SendMessage("RewardReceiveButtonClicked");
        // The reward goes to item 6, not item 5.
        Assert.Equal(new[] { 0, 2 }, new[] { PlayerPrefs.GetInt("ITEM5"), PlayerPrefs.GetInt("ITEM6") });

        // An end time a minute in the past hides the board as soon as it starts.
        PlayerPrefs.SetString("7DayEventEnd", data.GetCurTime().AddMinutes(-1).ToString());
        Assert.False(Board<HelpQuestScript>("HelpQuest", parts).gameObject.activeSelf);
    }

    // Options

    // The options menu a scene holds, at the top of the scene as "Option".
    static Option Options()
    {
        Option option = Make<Option>("Option"); Fill(option); Build(option.NewOptionBoard.transform, "007");
        // Music and sound-effect sources whose volumes the sound toggles set.
        option.BG = Build(option.transform, "BG").AddComponent<AudioSource>();
        option.tk2dAudio = Build(option.transform, "tk2dAudio").AddComponent<AudioSource>();
        option.gameObject.SetActive(true);
        return option;
    }

    [Fact]
    public void OptionsPauseToggleSoundAndPushOpenBoardsAndLinksAndTheBackKeyLeadsToTheStore()
    {
        // The album scene with a level in play, so the back key later leads to the Store and
        // clears CurPlayLevel.
        DataSave data = Title(); Application.loadedLevelName = "AlBum"; PlayerPrefs.SetInt("CurPlayLevel", 5);
        Option option = Options();
        // Opening the options pauses the game and shows the black background.
        option.Btn_Option();
        Assert.True(option.OptionBoard.activeSelf && option.Black.activeSelf && Time.timeScale == 0f);
        // Help opens, but credits cannot open over it, and time stays paused.
        option.SendMessage("HelpBoardOn"); option.SendMessage("CreditOn");
        Assert.True(GameObject.Find("HELP(Clone)") != null && GameObject.Find("Credit(Clone)") == null && Time.timeScale == 0f);
        // The first back closes help only. The second closes the options and sets the time scale
        // back to 1.
        Back();
        Assert.True(GameObject.Find("HELP(Clone)") == null && option.Black.activeSelf);
        Back();
        Assert.True(Time.timeScale == 1f && RunUntil(() => !option.OptionBoard.activeSelf && !option.Black.activeSelf));

        // SBGSound is toggled twice and ends off. Music and push end on, muting the music volume
        // while effects stay at 1.
        foreach (string toggle in new[] { "BGSound", "SBGSound", "PushOn", "SBGSound" }) option.SendMessage(toggle);
        Assert.True(data.b_BGX && !data.b_SBGX && data.b_PUSHX && option.BG_X.activeSelf && !option.NewSBG_X.activeSelf && option.PUSH_X.activeSelf);
        Assert.Equal(new[] { 1, 0, 1 }, new[] { "b_BGX", "b_SBGX", "b_PUSHX" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal(new[] { 0f, 1f }, new[] { option.BG.volume, option.tk2dAudio.volume });
        option.Btn_Stop();
        Assert.True(option.pause.activeSelf && Time.timeScale == 0f);
        option.Btn_Play();
        Assert.True(!option.pause.activeSelf && Time.timeScale == 1f);

        // Two links go out as URL requests, and more apps goes through an Android call.
        AndroidJavaObject.calls.Clear();
        foreach (string link in new[] { "CustomerHelpLink", "BBSLink", "MoreApps" }) option.SendMessage(link);
        Assert.Equal(new[] { "OpenURL http://forum.example/?c=index&a=index&f=wx&fid=78", "OpenURL http://social.example/profile" }, Application.requests);
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.viewMoreGames", AndroidJavaObject.calls);

        // With nothing open, back leaves the album for the Store; there, back leaves the game.
        Back();
        // With nothing open, back in the album loads the Store and resets CurPlayLevel to 0.
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store") && PlayerPrefs.GetInt("CurPlayLevel") == 0);
        // Back from the Store's options exits through an Android call.
        Options().Btn_Back();
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.exitGame", AndroidJavaObject.calls);
    }

    // Tutorials and info popups

    [Fact]
    public void StoreTutorialOpensThreeShopsAndGivesTheRubiesAndGoldForTheFirstAlbumAndStage()
    {
        DataSave data = Title(); StoreManager store = Store();
        // The shop street is not built here: its shops only lend their parts to the opening animations.
        store.Shop = Enumerable.Range(0, 3).Select(i => Make<ShopManager>(i.ToString())).ToArray();
        foreach (ShopManager shop in store.Shop) Fill(shop, 2);
        MissionBoardManager board = store.MissionBoard.GetComponent<MissionBoardManager>();
        // The tutorial is named as a prefab copy and gets two placeholders per array field.
        tutoManager tuto = Make<tutoManager>("Tutorial(Clone)"); Fill(tuto, 2); tuto.gameObject.SetActive(true);
        // Eleven steps, each pressing Next after a wait. Step 5 waits 9 seconds, and the others
        // wait 1.5.
        for (int step = 1; step <= 11; step++)
        {
            Engine.Run(step == 5 ? 9f : 1.5f);
            tuto.SendMessage("Next");
            // Step 6 opens the popup for album 5.
            if (step == 6) Assert.True(board.StageOpen.activeSelf && board.AlbumName == 5);
            if (step != 7) continue;
            // By step 7 the player has 11 rubies. Opening album 5 spends 1, leaving 10 and setting
            // LockCount to 1.
            Assert.Equal(11, data.RubyNum()); Engine.Run(0.5f);
            Click(board.StageOpen.transform, "MainObject/RubyButton");
            Assert.True(RunUntil(() => board.StageObject != null));
        }
        Engine.Frame(0.02f);
        // After the last step the tutorial removes itself.
        Assert.True(tuto == null);
        // Each of the three shops has been opened four times.
        Assert.Equal(new[] { 4, 4, 4 }, Enumerable.Range(0, 3).Select(data.GetShopOpenCount));
        Assert.Equal(new[] { 10, 4000, 1 }, new[] { data.RubyNum(), data.MoneyNum(), PlayerPrefs.GetInt("LockCount") });
        Assert.True(board.StageObject == null && !board.StageOpen.activeSelf && store.MissionBuyBoard.activeSelf);
        // The tutorial ends on the buy board for the first stage: 1000, 2000, 120 and level 1.
        Assert.Equal(new[] { 1000, 2000, 120, 1 }, new[] { data.BuyCloth, data.SelectMoney, data.SelectTime, MonoSingleton<LevelManager>.inst.Level() });
    }

    [Fact]
    public void InfoPopupsShowUntilTickedAndTheHintsFollowTheShopTimerTheLevelAndItsFirstMoves()
    {
        DataSave data = Title(); StoreManager store = Store(); Transform shop = Shop(), ui = new GameObject("UI Board").transform;
        // The gold and ruby counters in the top bar, which open their info popups.
        Build(ui, "China/Gold:ui", "China/Ruby:ui");
        TOPINFO info = Make<TOPINFO>("TOPINFO");
        Build(info.transform, "GOLDObject/Check/Flag:off", "GOLDObject/CloseButton:ui", "RUBYObject/Check/Flag:off", "RUBYObject/CloseButton:ui");
        info.gameObject.SetActive(true);
        // The first gold click shows the info popup and the back board.
        Click(ui, "China/Gold");
        Assert.True(info.GoldTextPopup.activeSelf && store.BackBoard.activeSelf);
        // Ticking "don't show" saves GoldInfoShow as 1.
        info.SendMessage("GoldNoShow");
        Assert.Equal(1, PlayerPrefs.GetInt("GoldInfoShow"));
        Click(info.transform, "GOLDObject/CloseButton");
        Assert.True(RunUntil(() => !info.GoldTextPopup.activeSelf && !store.BackBoard.activeSelf));
        // Once ticked, the gold click goes straight to the gold shop, while rubies still show
        // their info.
        Click(ui, "China/Gold");
        Click(ui, "China/Ruby");
        Assert.True(!info.GoldTextPopup.activeSelf && ShopOn(shop, "Gold") && info.RubyTextPopup.activeSelf);
        GameObject shopHint = new GameObject("ShopInfoTuto"); shopHint.AddComponent<ShopInfoTuto>();
        // The shop hint shows while shop 0 has time on its timer and hides when the time reaches
        // 0.
        data.SetShopTime(0, 30); Engine.Frame(0.02f);
        Assert.True(shopHint.activeSelf);
        data.SetShopTime(0, 0); Engine.Frame(0.02f);
        Assert.False(shopHint.activeSelf);

        // Level 3 of the game scene, with the first-time item hint and the first-moves hints.
        Application.loadedLevelName = "GameScene"; MonoSingleton<LevelManager>.inst.SetLevel(3);
        // The level's HUD stays disabled (its Start builds the whole level); the board only counts moves.
        GameManager1 game = Make<GameManager1>("GameManager"); game.enabled = false; Fill(game, 4); game.gm = Make<GameManager>("Board");
        // The item hint is the HUD's tutorial object.
        TutoItemmanager item = Make<TutoItemmanager>("TutoItem(Clone)"); Fill(item); game.TutoManager = item.gameObject;
        game.gameObject.SetActive(true); item.gameObject.SetActive(true);
        Assert.Equal(-6.75f, item.ItemSelectObject.localPosition.x);
        Assert.Equal(Color.white, CurrentITEM.inst.Select_Item[1].GetComponent<tk2dSprite>().color);
        // The hint's coroutine selects item 1, shows its help and then hides itself.
        item.StartCoroutine("SelectItem");
        Assert.True(RunUntil(() => CurrentITEM.inst.ItemSelect) && CurrentITEM.inst.ItemNumber == 1);
        Assert.True(CurrentITEM.inst.Help_ITEM[1].activeSelf && !item.gameObject.activeSelf);

        // First-moves hints: Level1 after the info tap, Level2 after one move, and the whole hint
        // gone after two moves.
        GameRoulTUTO hints = Make<GameRoulTUTO>("GameRoulTUTO");
        Build(hints.transform, "Level1", "Level2", "Hand", "GameSceneInfo:ui", "TextBoard/TEXT/TEXT:sys");
        Func<string, Vector3> scale = level => hints.transform.Find(level).localScale;
        hints.transform.Find("Level1").localScale = hints.transform.Find("Level2").localScale = Vector3.zero;
        hints.gameObject.SetActive(true);
        Click(hints.transform, "GameSceneInfo");
        Assert.True(!Shown(hints.transform, "GameSceneInfo") && scale("Level1") == Vector3.one);
        // Half a second lets the hints see the first move.
        game.gm.moves = 1; Engine.Run(0.5f);
        Assert.True(scale("Level1") == Vector3.zero && scale("Level2") == Vector3.one);
        game.gm.moves = 2;
        Assert.True(RunUntil(() => !hints.gameObject.activeSelf));

        // The clear board's sell hint shows with the level-up text until stage 1-0 is done.
        SELLINFOTUTO sell = new GameObject("SELLINFO").AddComponent<SELLINFOTUTO>(); sell.transform.localScale = Vector3.zero;
        // The sell hint follows the level-up text, shown with it and hidden without it.
        game.LevelUpText.SetActive(true); Engine.Frame(0.02f);
        Assert.Equal(Vector3.one, sell.transform.localScale);
        game.LevelUpText.SetActive(false); Engine.Frame(0.02f);
        Assert.Equal(Vector3.zero, sell.transform.localScale);
        // Once stage 1-0 is done, a new sell hint destroys itself.
        data.SetStageState("1-0", 1); sell = new GameObject("SELLINFO").AddComponent<SELLINFOTUTO>(); Engine.Frame(0.02f);
        Assert.True(sell == null);
    }
}
