/*
 * Drives the cash shop and the purchase boards through whole purchase flows. It checks rubies,
 * gold and the ITEM0 to ITEM7 counts in PlayerPrefs, plus what reached billing, analytics and
 * alerts. Each test first builds the persistent DataSave with Title; Shop, ItemBoard, Icon,
 * Exchange and Pins then hang their parts off DataSave.inst or its boards, so they must come after
 * it. Taps go through tk2dUIItem.SimulateClick or SendMessage. Engine.Frame, Engine.Run and
 * RunUntil move the clock so that delayed closes and coroutines finish.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The cash shop (ShopScript on DataSave's ShopBoard) and the purchase boards. Billing answers unpaid:
/// rubies are bought only when a test delivers the result the billing SDK would send.
/// </summary>
public class PurchaseTests : GameTest
{
    /// <summary>
    /// GoogleIAB.Purchases, EtceteraAndroid.Alerts and TalkingDataGA.Events are static lists that
    /// outlive a test's objects, so they are emptied here and each test counts only its own
    /// requests, alerts and events.
    /// </summary>
    public PurchaseTests()
    {
        GoogleIAB.Purchases.Clear();
        EtceteraAndroid.Alerts.Clear();
        TalkingDataGA.Events.Clear();
    }

    /// <summary>
    /// Worked balance from 600 rubies and 500 gold. Gold/1 costs 180 rubies for 10000 gold, giving
    /// 420 and 10500. Item product 3 of category 0 costs 90, leaving 330, and brings category 0 to
    /// 10. The first set costs 315 and adds 10000 gold, 6 of item 0 and 3 each of items 2 to 4.
    /// Each purchase then closes the shop by itself, which RunUntil waits for.
    /// </summary>
    [Fact]
    public void ShopTabsSpendRubiesOnGoldItemsAndSetsAndTheBagShowsThem()
    {
        DataSave data = Title(600, 500);
        ItemBoardManager board = ItemBoard();
        ShopScript shop = Shop();
        InventoryScript bag = Bag();
        GameObject main = shop.transform.Find("MainObject").gameObject;
        data.GoldPopUp();
        Click(shop, "Gold/1");
        Assert.Equal((420, 10500), Balance());
        Assert.Contains("TDGAItem.OnPurchase(Gold_10000, 1, 180)", TalkingDataGA.Events);
        Assert.True(RunUntil(() => !main.activeSelf));

        shop.OpenItemShopWithCategory(0);
        Click(shop, "Item_New/SubInfos/0ITEM/3");
        Assert.Equal("90", Text(main.transform, "Content/Item_New/BuyPopup/Ruby/Number"));
        shop.SendMessage("BuyItemClicked");
        Assert.Equal(330, data.RubyNum());
        Assert.Equal("10", Text(main.transform, "Content/Item_New/Category/0/Count"));
        Assert.True(RunUntil(() => !main.activeSelf));

        shop.OpenButtonClicked();
        shop.SendMessage("SetTabClicked");
        Click(shop, "Set/ScrollArea/Container/0");
        Assert.Equal("315", Text(main.transform, "Content/Set/Btn/Ruby/Number"));
        shop.SendMessage("SetItemPopupBuyClicked");
        Assert.Equal((15, 20500), Balance());
        Assert.Equal(new[] { 16, 0, 3, 3, 3, 0, 0, 0 }, Items());
        Assert.Equal("16", CurrentITEM.inst.m_CurrentItemText[0].text);
        Assert.True(RunUntil(() => !main.activeSelf));
        data.ItemBoardOn();
        Assert.Equal("16", board.m_CurrentItemText[0].text);

        // The bag still shows 0 until OpenInventoryClicked, so its counts are read when it opens,
        // not when an item is bought.
        Assert.Equal("0", Text(bag.transform, "MainObject/Inven/Icons/0/Count"));
        bag.SendMessage("OpenInventoryClicked");
        Assert.Equal("16", Text(bag.transform, "MainObject/Inven/Icons/0/Count"));
    }

    [Fact]
    public void RubyTabShowsTheCarriersProductsAndPaysOnlyWhatTheSdkReports()
    {
        DataSave data = Title(0);
        APayProcess pay = new GameObject("APayProcess").AddComponent<APayProcess>();
        ShopScript shop = Shop();
        // The bridge stub answers CheckMobile with a default value. Under that answer only ruby
        // products priced 30 or less are shown; 60 and 120 stay hidden.
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.CheckMobile", AndroidJavaObject.calls);
        foreach (int price in new[] { 2, 6, 12, 20, 30, 60, 120 })
            Assert.Equal(price <= 30, shop.transform.Find("MainObject/Content/Ruby/" + price).gameObject.activeSelf);

        Application.loadedLevelName = "Store";
        data.InAppBoardOn();
        Click(shop, "Ruby/6");
        Engine.Run(2f);
        // A billing result of "1" credits nothing and writes no FirstBuyData.
        pay.SendMessage("OnBillingResult", "1");
        Assert.Equal(0, data.RubyNum());
        Assert.False(PlayerPrefs.HasKey("FirstBuyData"));
        foreach (string price in new[] { "6", "2" })
        {
            data.InAppBoardOn();
            Click(shop, "Ruby/" + price);
            pay.SendMessage("OnBillingResult", "0");
        }
        // Each "0" result credits its product: 6 gives 65 rubies and 2 gives 21, so 0 + 65 + 21 =
        // 86.
        Assert.Equal(65 + 21, data.RubyNum());
        Assert.Contains("TDGAVirtualCurrency.OnChargeRequest(rubyorder2, ruby60, 6, CNY, 65, rubypurchase)", TalkingDataGA.Events);
        Assert.Contains("TDGAVirtualCurrency.OnChargeSuccess(rubyorder2)", TalkingDataGA.Events);
        // FirstBuyData is JSON holding the first paid price, 6 rather than the later 2, with
        // Received still false.
        Hashtable first = (Hashtable)BraroRa.JSON.JsonDecode(PlayerPrefs.GetString("FirstBuyData"));
        Assert.Equal((6, false), (Convert.ToInt32(first["Value"]), Convert.ToBoolean(first["Received"])));
        Assert.True(data.FirstBuyBoard.transform.Find("MainObject").gameObject.activeSelf);
    }

    /// <summary>
    /// With only 50 rubies, the gold product Gold/1 at 180, item product 6 and the gold3 exchange
    /// must each turn the shop to the Ruby tab instead of buying. Rubies, gold and ITEM0 must stay
    /// untouched.
    /// </summary>
    [Fact]
    public void TooFewRubiesSpendNothingAndTurnTheShopToTheRubyTab()
    {
        DataSave data = Title(50);
        ShopScript shop = Shop();
        MoneyBuyBoard exchange = Exchange(data);
        GameObject rubyTab = shop.transform.Find("MainObject/Content/Ruby").gameObject;

        data.GoldPopUp();
        Click(shop, "Gold/1");
        Engine.Run(2f);
        Assert.True(rubyTab.activeInHierarchy);
        // CloseButtonClicked hides the tab only after some frames, so RunUntil waits for that
        // before the next path is tried.
        shop.SendMessage("CloseButtonClicked");
        Assert.True(RunUntil(() => !rubyTab.activeInHierarchy));

        shop.OpenItemShopWithCategory(0);
        Click(shop, "Item_New/SubInfos/0ITEM/6");
        shop.SendMessage("BuyItemClicked");
        Assert.True(rubyTab.activeInHierarchy);
        shop.SendMessage("CloseButtonClicked");
        Assert.True(RunUntil(() => !rubyTab.activeInHierarchy));

        // The exchange board is opened by hand before gold3 is sent to it.
        data.GoldBoard.SetActive(true);
        exchange.SendMessage("gold3");
        Assert.True(rubyTab.activeInHierarchy);
        Assert.Equal((50, 0), Balance());
        Assert.Equal(0, PlayerPrefs.GetInt("ITEM0"));
    }

    /// <summary>
    /// The same four buys are made first offline and then online: ruby50 on the in-app board,
    /// GoldPin10, the sale's BuyRuby100 coroutine and a roulette spin.
    /// </summary>
    [Fact]
    public void GooglePlayBoardsShowAnAlertOfflineAndAskForTheirProductOnline()
    {
        DataSave data = Title(0);
        InAppBoard inApp = data.InAppBoard.AddComponent<InAppBoard>();
        inApp.RubyBtn = Objects(5, data.InAppBoard.transform);
        GoldPinBoard pins = Pins(data);
        RubyEventBoard sale = Make<RubyEventBoard>("RubyEventBoard");
        sale.RubyEventText = Node<tk2dTextMesh>(sale.transform, "Text");
        sale.BuyBtn = Node("BuyBtn", sale.transform);
        BounsRouletteManager roulette = Make<BounsRouletteManager>("BounsRouletteManager");
        Transform r = roulette.transform;
        roulette.Roulette1 = Node("Roulette1", r); roulette.Roulette2 = Node("Roulette2", r); roulette.SpinPlus = Node("SpinPlus", r);
        roulette.SpinText = Node<tk2dTextMesh>(r, "SpinText"); roulette.MoreBuy = Node<tk2dSprite>(r, "MoreBuy"); roulette.SpinBtn = Node<tk2dSprite>(r, "SpinBtn");
        roulette.RubyCountSprite = Many<tk2dSprite>(4, r); roulette.RCount = Many<tk2dSprite>(2, r);
        sale.gameObject.SetActive(true);
        roulette.gameObject.SetActive(true);
        data.RouletteCount = 0;

        foreach (NetworkReachability net in new[] { NetworkReachability.NotReachable, NetworkReachability.ReachableViaLocalAreaNetwork })
        {
            Application.internetReachability = net;
            data.InAppBoard.SetActive(true);
            data.GoldPinPopUp();
            // GoldPinPopUp pauses the game at timeScale 0; on the offline pass, the CONFIRM press
            // restores 1.
            Assert.Equal(0f, Time.timeScale);
            inApp.SendMessage("ruby50");
            pins.SendMessage("GoldPin10");
            sale.StartCoroutine("BuyRuby100");
            roulette.SendMessage("BuySpinCount");
            Assert.Equal(4, EtceteraAndroid.Alerts.Count);
            // The online pass breaks here, so the offline-only checks below run on the
            // NotReachable pass alone.
            if (net != NetworkReachability.NotReachable) break;
            Assert.Empty(GoogleIAB.Purchases);
            // Index 1 of each alert holds its message, here the NETWORK_ERROR string.
            Assert.All(EtceteraAndroid.Alerts, a => Assert.Equal(StringBag.GetString("NETWORK_ERROR"), a[1]));
            EtceteraAndroidManager.PressAlertButton(StringBag.GetString("CONFIRM"));
            Assert.False(data.InAppBoard.activeSelf || data.GoldPinBoard.activeSelf);
            Assert.Equal(1f, Time.timeScale);
        }
        // Starting BuyRuby100 again and running one more second still leaves four requests, in the
        // order ruby50, goldpin10, ruby200 and bonusroulette. Nothing is credited, since no
        // billing result is delivered.
        sale.StartCoroutine("BuyRuby100");
        Engine.Run(1f);
        string[] asked = { "ruby50", "goldpin10", "ruby200", "bonusroulette" };
        Assert.Equal(asked.Length, GoogleIAB.Purchases.Count);
        for (int i = 0; i < asked.Length; i++) Assert.EndsWith(asked[i], GoogleIAB.Purchases[i]);
        Assert.Equal(0, data.RubyNum() + data.GoldPinNumber + data.RouletteCount);
        Assert.True(roulette.SpinPlus.activeSelf);
        inApp.SendMessage("InAppExit");
        Assert.False(data.InAppBoard.activeSelf);
    }

    /// <summary>
    /// A gold pin costs 100000 gold, so 60000 is too little and the gold board opens instead. gold2
    /// trades 50 rubies for 50000 gold, from 60 and 60000 to 10 and 110000. After that the pin is
    /// bought and 10000 gold is left.
    /// </summary>
    [Fact]
    public void GoldPinBoardWithTooLittleGoldOpensTheGoldBoardWhereRubiesBuyGold()
    {
        DataSave data = Title(60, 60000);
        GoldPinBoard pins = Pins(data);
        MoneyBuyBoard exchange = Exchange(data);
        data.GoldPinPopUp();
        pins.SendMessage("MoneyGoldPin1");
        Assert.Equal(60000, data.MoneyNum());
        Assert.True(data.GoldBoard.activeSelf && !data.GoldPinBoard.activeSelf);

        exchange.SendMessage("gold2");
        Assert.Equal((10, 110000), Balance());
        Assert.False(data.GoldBoard.activeSelf);

        data.GoldPinPopUp();
        pins.SendMessage("MoneyGoldPin1");
        Assert.Equal((10000, 1), (data.MoneyNum(), PlayerPrefs.GetInt("GoldPinNumber")));
        Assert.True(RunUntil(() => !data.GoldPinBoard.activeSelf));
    }

    /// <summary>
    /// Five of item 2 at 150 rubies take the balance from 170 to 20.
    /// </summary>
    [Fact]
    public void ItemBoardSellsSingleItemsAndPacksForRubies()
    {
        DataSave data = Title(170);
        ItemBoardManager board = ItemBoard();
        data.ItemBoardOn();
        BuyITEM button = Make<BuyITEM>("ItemButton", board.transform);
        // Price returns the same transform it was given, so the tk2dUIItem goes on the button
        // object itself.
        Price(button.transform).gameObject.AddComponent<tk2dUIItem>();
        button.SelectItem = 2; button.ItemCount = 5; button.ItemPrice = 150;
        button.gameObject.SetActive(true);
        Engine.Frame(0.02f);
        button.GetComponent<tk2dUIItem>().SimulateClick();
        Assert.Equal("150", board.m_ItemBuyBoard.RubyCountText[0].text);
        board.m_ItemBuyBoard.SendMessage("Btn_BUY");
        Assert.Equal((20, 5, 5), (data.RubyNum(), PlayerPrefs.GetInt("ITEM2"), CurrentITEM.inst.GetItem(2)));
        Assert.Equal("5", board.m_CurrentItemText[2].text);
        Assert.False(board.m_ItemBuyBoard.gameObject.activeSelf);

        // A pack in the Store scene costs half its price, rounded up.
        Application.loadedLevelName = "Store";
        ItemPackBuyBoard dialog = Make<ItemPackBuyBoard>("Btn", board.transform);
        Transform d = dialog.transform;
        // The dialog's icons take id 0 of the shared collection; the pack's own icons pick their
        // sprites by name.
        dialog.FirstItem = Icon(d, ""); dialog.SecondItem = Icon(d, ""); dialog.ThirdItem = Icon(d, "");
        dialog.FirstItemCountText = Node<tk2dTextMesh>(d, "1"); dialog.SecondItemCountText = Node<tk2dTextMesh>(d, "2"); dialog.ThirdItemCountText = Node<tk2dTextMesh>(d, "3");
        dialog.RubyCountText = Many<tk2dTextMesh>(1, d); dialog.BuyTextMesh = new tk2dTextMesh[0];
        dialog.BuyText = Node<tk2dSprite>(d, "BuyText"); dialog.BuyConfirmText = Node<SysFontText>(d, "Confirm");
        BuyPackageITEM pack = Make<BuyPackageITEM>("Pack", board.transform);
        Transform p = pack.transform;
        pack.gameObject.AddComponent<tk2dUIItem>();
        pack.FirstItem = Icon(p, "bbb0001"); pack.SecondItem = Icon(p, "bbb0004"); pack.ThirdItem = Icon(p, "bbb0008");
        pack.FirstItemCountText = Node<tk2dTextMesh>(p, "1"); pack.SecondItemCountText = Node<tk2dTextMesh>(p, "2"); pack.ThirdItemCountText = Node<tk2dTextMesh>(p, "3");
        pack.FirstItemCount = 3; pack.SecondItemCount = 2; pack.ThirdItemCount = 1; pack.RubyCount = 15;
        pack.RubyCountText = Many<tk2dTextMesh>(1, p);
        pack.gameObject.SetActive(true);
        Engine.Frame(0.02f);
        pack.GetComponent<tk2dUIItem>().SimulateClick();
        // The pack's 15 rubies halve to 7.5, shown as 8 on both the pack and the dialog; 20 − 8
        // then leaves 12.
        Assert.Equal(("8", "8"), (pack.RubyCountText[0].text, dialog.RubyCountText[0].text));
        dialog.SendMessage("Btn_BUY");
        Assert.Equal(12, data.RubyNum());
        // The counts 3, 2 and 1 land on ITEM0, ITEM1 and ITEM7, while ITEM2 keeps the 5 bought
        // before.
        Assert.Equal(new[] { 3, 2, 5, 0, 0, 0, 0, 1 }, Items());
        Assert.Equal("2", board.m_CurrentItemText[1].text);
    }

    // The persistent DataSave as the Title scene makes it, its boards, and the ruby, gold and item HUDs.
    static DataSave Title(int rubies, int gold = 0)
    {
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        DataSave data = DataSave.inst;
        Transform root = data.transform;
        // The boards are plain children of DataSave, all hidden at first; tests open them through
        // DataSave's methods or SetActive.
        data.InAppBoard = Node("InAppBoard", root); data.BlackBoard = Node("BlackBoard", root); data.GoldBoard = Node("GoldBoard", root);
        data.GoldPinBoard = Node("GoldPinBoard", root); data.ItemBoard = Node("ItemBoard", root); data.StoreSelling = Node("StoreSelling", root);
        foreach (GameObject board in new[] { data.InAppBoard, data.BlackBoard, data.GoldBoard, data.GoldPinBoard, data.ItemBoard, data.StoreSelling })
            board.SetActive(false);
        // FirstBuyBoard is the parent of a MainObject child, which the ruby test checks to see the
        // first-buy board open.
        data.FirstBuyBoard = Node("FirstBuyBoard/MainObject", root).transform.parent.gameObject;
        data.FirstBuyBoard.AddComponent<FirstBuyScript>();
        data.iTutoItemReceived = 1;
        data.GainRuby(rubies);
        data.GainMoney(gold);

        // RubyInfo, MoneyInfo and CurrentITEM are filled while inactive, then activated together.
        // CurrentITEM.inst is where tests later read item counts and texts.
        RubyInfo ruby = Make<RubyInfo>("RubyInfo");
        ruby.RubySprite = Many<tk2dSprite>(5, Node("GameObject", ruby.transform).transform); ruby.RubyObject = Node("Icon", ruby.transform);
        MoneyInfo money = Make<MoneyInfo>("MoneyInfo");
        money.gameObject.AddComponent<tk2dUIItem>();
        money.MoneySprite = Many<tk2dSprite>(8, Node("GameObject", money.transform).transform); money.CoinObject = Node("Icon", money.transform);
        CurrentITEM items = Make<CurrentITEM>("CurrentITEM");
        items.m_CurrentItemText = Many<tk2dTextMesh>(8, items.transform); items.ITEM_InfoText = Node<tk2dTextMesh>(items.transform, "Info");
        items.Select_Item = Many<tk2dUIItem>(8, items.transform);
        foreach (tk2dUIItem item in items.Select_Item) item.gameObject.AddComponent<tk2dSprite>();
        foreach (Component hud in new Component[] { ruby, money, items }) hud.gameObject.SetActive(true);
        Engine.Frame(0.02f);
        return data;
    }

    // DataSave's ShopBoard with what ShopScript's Start looks up: tabs, gold and ruby products, the item
    // tab (categories, the products of category 0, the buy popup) and the set tab (template, popup).
    static ShopScript Shop()
    {
        // These private static flags outlive each test's objects, so they are set back to false
        // before a new ShopScript is built.
        foreach (string flag in new[] { "bRubyProductInit_", "bItemProductInit_", "bSetItemProductInit_" })
            typeof(ShopScript).GetField(flag, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        GameObject board = DataSave.inst.ShopBoard;
        Transform main = Node("MainObject", board.transform).transform;
        foreach (string tab in new[] { "Gold", "Ruby", "Item", "Set" }) Node<tk2dUIToggleButton>(main, "Tab/" + tab);
        Node("RubyPopup", main);
        // Gold buttons 0 to 2 send BuyGold, and ruby buttons, named by their price, send BuyRuby
        // to the board that ShopScript goes on.
        for (int i = 0; i < 3; i++) Button(main, "Content/Gold/" + i, board, "BuyGold");
        foreach (int price in new[] { 2, 6, 12, 20, 30, 60, 120 }) Button(main, "Content/Ruby/" + price, board, "BuyRuby");

        Transform item = Node("Content/Item_New", main).transform;
        for (int i = 0; i < 8; i++)
        {
            Node<tk2dTextMesh>(item, "Category/" + i + "/Count");
            Node<tk2dUIToggleButton>(item, "Category/" + i).gameObject.AddComponent<tk2dUIItem>();
        }
        Node("Star", item);
        Node<SysFontText>(item, "SubInfos/0ITEM/ITEM_INFO_BOX/Text");
        // Item products 1 to 6 of category 0, each with a price tag and a tap target.
        for (int j = 1; j <= 6; j++) Price(Node("SubInfos/0ITEM/" + j, item).transform).gameObject.AddComponent<tk2dUIItem>();
        Transform buy = Price(Node("BuyPopup", item).transform);
        Node<tk2dSprite>(buy, "Icon"); Node<tk2dSprite>(buy, "BtnPinkmini/CaptionImage"); Node<SysFontText>(buy, "ConfirmMessage/Text");

        Transform set = Node("Content/Set", main).transform;
        Node("ScrollArea/Container", set); Node<tk2dUIScrollableArea>(set, "ScrollArea");
        Transform popup = Price(Node("Btn", set).transform);
        Node<tk2dSprite>(popup, "BtnPinkmini/Sprite0"); Node("ConfirmMessage/Text", popup);
        // The set template sends SetItemButtonClicked when tapped. Its Icons counts cover gold and
        // items 0 to 7, mirrored in the popup's Black rows.
        Transform template = Price(Button(set, "SetTemplate", board, "SetItemButtonClicked").transform);
        Node<SysFontText>(template, "Name/Text");
        foreach (string icon in new[] { "Gold", "0", "1", "2", "3", "4", "5", "6", "7" })
        {
            Node<tk2dTextMesh>(template, "Icons/" + icon + "/Count");
            Node<tk2dTextMesh>(popup, "Black/" + icon + "/Icon/ItemCOUNT");
        }
        for (int i = 0; i < 4; i++) Node("Plus/" + i, template);
        foreach (Transform hidden in new[] { buy, template, popup }) hidden.gameObject.SetActive(false);
        // ShopScript is added last, after every node its Start looks up exists.
        ShopScript shop = board.AddComponent<ShopScript>();
        Engine.Frame(0.02f);
        return shop;
    }

    // The item bag view: a count and a description per item.
    static InventoryScript Bag()
    {
        InventoryScript bag = Make<InventoryScript>("Inventory");
        Transform inven = Node("MainObject/Inven", bag.transform).transform;
        Node("Star", inven);
        // Eight items, each with a Count text and a SysFontText description.
        for (int i = 0; i < 8; i++) { Node<tk2dTextMesh>(inven, "Icons/" + i + "/Count"); Node<SysFontText>(inven, "Desc/" + i + "/Text"); }
        bag.gameObject.SetActive(true);
        return bag;
    }

    // DataSave's item board (inactive) with its manager and the single-item buy dialog.
    static ItemBoardManager ItemBoard()
    {
        Transform root = DataSave.inst.ItemBoard.transform;
        // The manager goes on the ItemBoard, which Title left inactive; ItemBoardOn shows it.
        ItemBoardManager board = root.gameObject.AddComponent<ItemBoardManager>();
        board.m_CurrentItemText = Many<tk2dTextMesh>(8, root); board.m_ItemInfoSysFont = Many<SysFontText>(8, root);
        board.m_ToggleGroup = Node<tk2dUIToggleButtonGroup>(root, "Toggles");
        board.m_ToggleGroup.ToggleBtns = Many<tk2dUIToggleButton>(8, board.m_ToggleGroup.transform);
        board.m_Star = Node("Star", root).transform;
        // The buy dialog is made inactive with Make; the single-item test checks that it is hidden
        // again after Btn_BUY.
        ItemBuyBoard buy = board.m_ItemBuyBoard = Make<ItemBuyBoard>("BuyBoard", root);
        Transform b = buy.transform;
        buy.Item = Node<tk2dSprite>(b, "Item"); buy.ItemCountText = Node<tk2dTextMesh>(b, "Count");
        buy.RubyCountText = Many<tk2dTextMesh>(2, Node("Price", b).transform); buy.BuyTextMesh = Many<tk2dTextMesh>(1, Node("Caption", b).transform);
        buy.BuyText = Node<tk2dSprite>(b, "BuyText"); buy.BuyConfirmText = Node<SysFontText>(b, "Confirm");
        return board;
    }

    static MoneyBuyBoard Exchange(DataSave data)
    {
        MoneyBuyBoard board = data.GoldBoard.AddComponent<MoneyBuyBoard>();
        // Four exchange buttons, as sprite objects named tk2dSprite0 to tk2dSprite3.
        board.MoneyBtn = Objects(4, data.GoldBoard.transform);
        return board;
    }

    static GoldPinBoard Pins(DataSave data)
    {
        GoldPinInfo info = Make<GoldPinInfo>("GoldPinInfo");
        info.GoldPinSprite = Many<tk2dSprite>(5, Node("GameObject", info.transform).transform); info.GoldPinObject = Node("Icon", info.transform);
        // With no GoldPin prefab registered and no GoldPin text file, the Resources stub returns a
        // blank GameObject here.
        info.pf_GoldPin = Resources.Load("GoldPin") as GameObject;
        info.gameObject.SetActive(true);
        Engine.Frame(0.02f);
        // GoldPinInfo gets one frame before the board is added; the board has five buttons.
        GoldPinBoard board = data.GoldPinBoard.AddComponent<GoldPinBoard>();
        board.GoldBtn = Objects(5, data.GoldPinBoard.transform);
        return board;
    }

    /// <summary>
    /// Gives rubies then gold; for example 420 and 10500 after the first gold purchase from 600 and
    /// 500.
    /// </summary>
    static (int, int) Balance() => (DataSave.inst.RubyNum(), DataSave.inst.MoneyNum());

    /// <summary>
    /// Counts of items 0 to 7 as saved under ITEM0 to ITEM7; a missing key counts as 0.
    /// </summary>
    static int[] Items() => Enumerable.Range(0, 8).Select(i => PlayerPrefs.GetInt("ITEM" + i)).ToArray();

    /// <summary>
    /// Finds or makes the path under root, then reuses the component there or adds one, so two
    /// calls for one path give the same component.
    /// </summary>
    static T Node<T>(Transform root, string path) where T : Component => Node(path, root).GetComponent<T>() ?? Node(path, root).AddComponent<T>();

    /// <summary>
    /// Children are named after the type and index: Many&lt;tk2dTextMesh&gt;(8, root) gives
    /// tk2dTextMesh0 to tk2dTextMesh7. A second call on the same parent returns the same ones.
    /// </summary>
    static T[] Many<T>(int count, Transform parent) where T : Component => Enumerable.Range(0, count).Select(i => Node<T>(parent, typeof(T).Name + i)).ToArray();

    static GameObject[] Objects(int count, Transform parent) => Array.ConvertAll(Many<tk2dSprite>(count, parent), s => s.gameObject);

    // A price tag: the count and the ruby price with its shadow.
    static Transform Price(Transform t)
    {
        // NumberS sits under Number, so the price and its shadow share the Ruby/Number path.
        foreach (string path in new[] { "Icon/ItemCOUNT", "Ruby/Number", "Ruby/Number/NumberS" }) Node<tk2dTextMesh>(t, path);
        return t;
    }

    /// <summary>
    /// A tap on the returned item sends method to target with the item as argument, which is how
    /// the shop buttons reach ShopScript.
    /// </summary>
    static tk2dUIItem Button(Transform root, string path, GameObject target, string method)
    {
        tk2dUIItem button = Node<tk2dUIItem>(root, path);
        button.sendMessageTarget = target;
        button.SendMessageOnClickMethodName = method;
        return button;
    }

    // An item icon drawn from one shared collection; "" leaves the collection's first sprite.
    static tk2dSprite Icon(Transform parent, string sprite)
    {
        // The collection lives on an Icons child of DataSave, so every icon in a test shares it. A
        // name it lacks is appended and gets the next id.
        tk2dSpriteCollectionData icons = Node<tk2dSpriteCollectionData>(DataSave.inst.transform, "Icons");
        tk2dSprite icon = new GameObject("Icon").AddComponent<tk2dSprite>();
        icon.transform.parent = parent;
        icon.SetSprite(icons, sprite == "" ? 0 : icons.GetSpriteIdByName(sprite));
        return icon;
    }

    /// <summary>
    /// Taps the tk2dUIItem at a path under MainObject/Content. Nothing happens if that object is
    /// inactive or disabled, or its collider is off.
    /// </summary>
    static void Click(ShopScript shop, string path) => shop.transform.Find("MainObject/Content/" + path).GetComponent<tk2dUIItem>().SimulateClick();

    static string Text(Transform root, string path) => root.Find(path).GetComponent<tk2dTextMesh>().text;
}
