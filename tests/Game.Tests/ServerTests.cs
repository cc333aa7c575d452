/*
 * Tests for the Store scene's server-backed boards: coupons, invites, friends, profile, mail and
 * news. Each test builds a small Store scene with Store(), builds the board under test from named
 * child paths with At and Add, and seeds the server singletons with codes, users, notices and
 * scores. It then sends the board's button messages and steps the engine with Engine.Run or
 * RunUntil before checking texts, counters and saved values. Calling Engine.Reset and then Store()
 * again acts as a restart, so only what was saved should survive it. Typed text goes in by
 * reflection through Type, and private state is read back through Field.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The boards that talk to the game server: coupons, invites, friends, profile, mail and news.</summary>
public class ServerTests : GameTest
{
    [Fact]
    public void CouponGrantsItsRewardOnceAndRefusesEmptyUnknownOrUsedCodes()
    {
        Store();
        LormeroReward.instance.AddRewardCode("GIFT2", LormeroRewardENUM._Type2);
        LormeroReward.instance.AddRewardCode("OTHER", LormeroRewardENUM._OtherCoupon);
        CouponScript coupon = Coupon();

        // An empty or unknown code, an unhandled result and a used code are all refused.
        string[] codes = { "", "OTHER", "GIFT2", "GIFT2" };
        // Only index 2, the first use of GIFT2, may be granted. Index 0 is empty, index 1 is a
        // code whose reward kind the board does not handle, and index 3 repeats the code already
        // used.
        for (int i = 0; i < codes.Length; i++)
            Assert.Equal(i == 2, Redeem(coupon, codes[i]));
        // The last attempt was the reused code, so FailMode's message must hold the text for that
        // refusal.
        Assert.Equal("不启用券", At(coupon.transform, "FailMode/Message/Text").GetComponent<SysFontText>().Text);
        // Gold, rubies and the eight item counts as they stand after the single granted code. The
        // refused attempts must not move them.
        Assert.Equal(100000, DataSave.inst.MoneyNum());
        Assert.Equal(300, DataSave.inst.RubyNum());
        Assert.Equal(new[] { 2, 5, 5, 5, 5, 2, 2, 4 }, CurrentITEM.inst.m_CurrentItemCount);
        // Redeem closes each answer, so the back board must be hidden again afterwards.
        Assert.False(StoreManager.inst.BackBoard.activeSelf);
    }

    [Fact]
    public void TheServerKeepsUsedCouponsFriendsNewsAndScoresAcrossARestart()
    {
        // Everything seeded before the reset must still be there after it: a used coupon, a
        // friend, a notice and a score.
        Store();
        LormeroReward.instance.AddRewardCode("GIFT2", LormeroRewardENUM._Type2);
        LormeroReward.instance.AddRewardCode("GIFT3", LormeroRewardENUM._Type3);
        Assert.True(Redeem(Coupon(), "GIFT2"));
        LormeroFriends.instance.AddUser("U1", "Amy", 3, 500);
        LormeroFriends.instance.AddMyFriendList("U1", 0);
        // Adding a friend is asynchronous, so the test waits for the friend process to report
        // success before it resets.
        Assert.True(RunUntil(() => LormeroFriends.instance.GetFriendProcess() == LormeroProcess._Success));
        LormeroNotice.instance.AddNotice("Update", "New stages", new DateTime(2015, 3, 1));
        LormeroRanking.instance.SetScore(700, 1);

        // The reset drops the scene, and Store() rebuilds it. What follows can only pass if the
        // server kept the data.
        Engine.Reset();
        Store();
        CouponScript coupon = Coupon();
        // GIFT2 was used before the restart and is refused, while GIFT3 was never used and is
        // granted. This shows the used codes are tracked per code.
        Assert.False(Redeem(coupon, "GIFT2"));
        Assert.True(Redeem(coupon, "GIFT3"));
        // The friend list is fetched again and stays null until the reply arrives, which is why
        // RunUntil waits on non-null.
        LormeroFriends.instance.TryToGetMyFriendList(0);
        Assert.True(RunUntil(() => LormeroFriends.instance.GetMyFriendList() != null));
        Assert.Single(LormeroFriends.instance.GetMyFriendList().FriendLists);
        Assert.Single(LormeroNotice.instance.GetNewsList().NoticeLists);
        Assert.Equal(700, LormeroRanking.instance.GetScore(1));
    }

    [Fact]
    public void InviteBoardPaysEachUseOfMyCodeOnceAndRedeemsAFriendsCode()
    {
        // Signing in lets the board read this player's own request code from the server.
        Store(true);
        // Two recorded uses of the player's code should become two reward popups, paid one at a
        // time.
        LormeroReward.instance.UseMyRequestCode();
        LormeroReward.instance.UseMyRequestCode();
        LormeroReward.instance.AddRewardCode("FRIEND1", LormeroRewardENUM._Type1);
        // Earlier calls are cleared so that the check at the copy step sees only the copy call.
        AndroidJavaObject.calls.Clear();
        InviteFriendScript invite = Make<InviteFriendScript>("Invite");
        Add<BoxCollider>(invite.transform, "MainObject/Invite");
        Add<BoxCollider>(invite.transform, "MainObject/Recommend");
        Add<SysFontText>(invite.transform, "RecommendPopup/Message/Text");
        SysFontText reward = Add<SysFontText>(invite.transform, "RewardPopup/Message/Text");
        // The popup starts hidden, so its becoming active marks the first payout.
        At(invite.transform, "RewardPopup").SetActive(false);
        At(invite.transform, "PopupBack");
        invite.gameObject.SetActive(true);

        // Opening shows reward 1. OK then moves on to reward 2, and the popup shows again for it.
        invite.SendMessage("OpenButtonClicked");
        Assert.True(RunUntil(() => At(invite.transform, "RewardPopup").activeSelf));
        Assert.StartsWith("邀请好友 奖励 1", reward.Text);
        Assert.NotEqual("", LormeroReward.instance.GetMyRequestCode());
        Assert.EndsWith(LormeroReward.instance.GetMyRequestCode(), (string)Field(invite, "sMessage_"));
        invite.SendMessage("RewardPopupOkButtonClicked");
        Assert.True(RunUntil(() => reward.Text.StartsWith("邀请好友 奖励 2") && At(invite.transform, "RewardPopup").activeSelf));
        // A second tap while the popup closes pays nothing.
        invite.SendMessage("RewardPopupOkButtonClicked");
        invite.SendMessage("RewardPopupOkButtonClicked");
        // Waits until the popups are done and the text area is shown.
        Assert.True(RunUntil(() => (bool)Field(invite, "bShowTextArea_")));
        // Two paid uses give 4000 gold and InviteRewardCnt 2, which is 2000 gold per use. The
        // extra taps added nothing.
        Assert.Equal(4000, DataSave.inst.MoneyNum());
        Assert.Equal(2, PlayerPrefs.GetInt("InviteRewardCnt"));
        Assert.Equal(4, CurrentITEM.inst.GetItem(0));

        // Copying goes through a single Android export call, and nothing else reaches the Android
        // bridge.
        invite.SendMessage("CopyClipboardClicked");
        Assert.Equal(new[] { "com.ziopops.Utils.Util.ExportString" }, AndroidJavaObject.calls);

        SysFontText popup = At(invite.transform, "RecommendPopup/Message/Text").GetComponent<SysFontText>();
        // The same friend code is entered twice. The first try succeeds and the second fails
        // because the code is used, and the popup opens both times.
        foreach (string result in new[] { "使用推荐码成功", "使用推荐码失败" })
        {
            Type(invite, "sCode_", "FRIEND1");
            invite.SendMessage("RecommendButtonClicked");
            Engine.Run(0.2f);
            Assert.StartsWith(result, popup.Text);
            Assert.True(At(invite.transform, "RecommendPopup").activeSelf);
        }
        // Only the first redeem paid, so gold rises by 2000, from 4000 to 6000.
        Assert.Equal(6000, DataSave.inst.MoneyNum());
    }

    [Fact]
    public void FriendBoardsAddFindRefindAndDeleteFriendsOnTheServer()
    {
        // Three users with their levels and scores, and this player's own score of 600 on list 0.
        Store();
        LormeroFriends.instance.AddUser("U1", "Amy", 3, 500);
        LormeroFriends.instance.AddUser("U2", "Bo", 0, 900);
        LormeroFriends.instance.AddUser("U3", "Cy", 1, 100);
        LormeroRanking.instance.SetScore(600, 0);
        // Row prefabs for the three lists. Insert and delete rows get the named buttons the test
        // clicks, and info rows get none.
        Resources.prefabs["FriendInfoObject"] = Row<FriendInfoObject>(null);
        Resources.prefabs["RandFriendObject"] = Row<RandFriendobject>("Insert");
        Resources.prefabs["FriendDeleteObject"] = Row<FriendDelObject>("Delete");

        FriendBoardManager board = Make<FriendBoardManager>("FriendBoard");
        Transform main = At(board.transform, "MainObject/MainBoard").transform;
        foreach (string button in new[] { "EXIT", "FriendInsert", "FriendDelete" }) At(main, button);
        Add<tk2dUIScrollableArea>(main, "ScrollArea");
        Transform contents = At(main, "ScrollArea/Contents").transform;
        // The insert and delete boards sit under the friend board's MainObject and share its main
        // board.
        FriendInsertBoardManager insert = Make<FriendInsertBoardManager>("FriendInsertBOARD", board.transform.Find("MainObject"));
        foreach (string button in new[] { "EXIT", "FriendAdd", "ReFind" }) Add<tk2dUIItem>(insert.transform, button);
        At(insert.transform, "Insert/DefaultText/Text");
        Add<BoxCollider>(insert.transform, "TextField");
        Add<tk2dUIScrollableArea>(insert.transform, "ScrollArea");
        Transform suggested = At(insert.transform, "ScrollArea/Contents").transform;
        FriendDeleteBoardManager delete = Make<FriendDeleteBoardManager>("FriendDeleteBOARD", board.transform.Find("MainObject"));
        foreach (string button in new[] { "EXIT", "OK" }) Add<tk2dUIItem>(delete.transform, button);
        Add<tk2dUIScrollableArea>(delete.transform, "ScrollArea");
        Transform deletable = At(delete.transform, "ScrollArea/Contents").transform;
        insert.MainBoard = delete.MainBoard = main.gameObject;
        board.gameObject.SetActive(true);

        board.OpenButtonClicked();
        // The first open must return an empty list, and the waiting board must be gone.
        Assert.True(RunUntil(() => board.FriendInfoList != null && !DataSave.inst.WaitingBoard.activeSelf));
        Assert.Empty(board.FriendInfoList);
        board.SendMessage("FriendInsertBoardCall");
        // Scores 900, 600 (this player), 500 and 100 rank 1 to 4. That gives Bo 1, Amy 3 and Cy 4,
        // shown in the LEVEL column.
        Assert.True(RunUntil(() => suggested.childCount == 3));
        // Ranks count this player's own score of 600.
        Assert.Equal(new[] { "Amy 3 500", "Bo 1 900", "Cy 4 100" }, Names(suggested));
        // Inserting Amy removes her row, and the remaining row moves up to y 0.
        suggested.GetChild(0).Find("Insert").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.True(RunUntil(() => suggested.childCount == 2));
        Assert.Equal(0f, suggested.GetChild(0).localPosition.y);
        // Cy is added by the typed name instead of from the list.
        Type(insert, "sFriendName_", "Cy");
        insert.FriendAddCall();
        Assert.True(RunUntil(() => !DataSave.inst.WaitingBoard.activeSelf));
        // ReFind queries the suggestions again. Amy and Cy are now friends, so only Bo is left.
        insert.transform.Find("ReFind").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.True(RunUntil(() => suggested.childCount == 1 && !DataSave.inst.WaitingBoard.activeSelf));
        Assert.Equal(new[] { "Bo 1 900" }, Names(suggested));

        // Leaving the insert board reloads the main list with the two new friends.
        insert.transform.Find("EXIT").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.True(RunUntil(() => board.m_iFriendList == 2 && contents.childCount == 2));
        Assert.Equal(new[] { "Amy 3 500", "Cy 4 100" }, Names(contents));
        tk2dSprite head = contents.GetChild(0).Find("HEAD").GetComponent<tk2dSprite>();
        Assert.Equal("fc004", head.GetCurrentSpriteDef().name);

        // The delete board lists the same two friends. Delete takes Amy's row off the list, and OK
        // sends the delete to the server.
        board.SendMessage("FriendDeleteBoardCall");
        Assert.Equal(new[] { "Amy 3 500", "Cy 4 100" }, Names(deletable));
        deletable.GetChild(0).Find("Delete").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.True(RunUntil(() => deletable.childCount == 1));
        delete.transform.Find("OK").GetComponent<tk2dUIItem>().SimulateClick();
        // The main list is reloaded with only Cy left.
        Assert.True(RunUntil(() => board.m_iFriendList == 1 && contents.childCount == 1));
        Assert.Equal(new[] { "Cy 4 100" }, Names(contents));

        // A ranking row is made directly from its prefab. Names reads the prefab's holder, which
        // has this row as its only child.
        RankingObject rank = Row<RankingObject>(null).GetComponent<RankingObject>();
        rank.RankInfo(2, "fc004", "Amy", 7, 500);
        Assert.Equal(new[] { "Amy 7 500" }, Names(rank.transform.parent));
        Assert.Equal("2", rank._Ranking.text);
    }

    [Fact]
    public void ProfileEditsAreFilteredAndSavedToTheServerWhenSignedIn()
    {
        // Signed in, so profile edits are saved online as well as locally.
        Store(true);
        // Bo exists on the server so that taking his name can be refused.
        LormeroFriends.instance.AddUser("U2", "Bo", 0, 900);
        ProfileScript profile = Profile();
        SysFontText message = At(profile.transform, "Popup/Message/Text").GetComponent<SysFontText>();
        profile.SendMessage("ProfileOpenButtonClicked");
        Assert.True(At(profile.transform, "MainObject").activeSelf);

        // Each edit opens its popup, types a value and confirms. Age "abc" is refused with the
        // digits-only message, and "21" then replaces it.
        foreach (string[] edit in new[] { new[] { "ID", "dd01" }, new[] { "Age", "abc" }, new[] { "Age", "21" }, new[] { "Birthday", "3.14" } })
        {
            profile.SendMessage(edit[0] + "PopupButtonClicked");
            Type(profile, "sPopupInput_", edit[1]);
            profile.SendMessage("PopupOkButtonClicked");
            if (edit[1] == "abc") Assert.Equal("只能输入3位以内的数字哦！", message.Text);
        }
        // Reading with _Both checks the local and online values together.
        Assert.Equal(new[] { "dd01", "21", "3.14" }, new[] { "PlayerID", "PlayerAge", "PlayerBirthDay" }.Select(k => LormeroSocial.instance.GetValue(k, LocalOrOnline._Both)));
        Assert.Equal("21", At(profile.transform, "MainObject/Age/Message/Text").GetComponent<SysFontText>().Text);
        // Blood type is picked in the selector and saved only when OK is pressed.
        profile.SendMessage("BloodTypeButtonClicked");
        profile.SendMessage("BloodTypeSelected", At(profile.transform, "Popup/BloodSelector/AB").GetComponent<tk2dUIItem>());
        profile.SendMessage("PopupOkButtonClicked");
        Assert.Equal("AB", LormeroSocial.instance.GetValue("PlayerBloodType", LocalOrOnline._Both));
        Assert.Equal("000ab", At(profile.transform, "MainObject/BloodType/Type").GetComponent<tk2dSprite>().GetCurrentSpriteDef().name);
        profile.SendMessage("FaceLeftButtonClicked");
        Assert.Equal("default/fc010", LormeroSocial.instance.GetValue("PlayerFaceType", LocalOrOnline._Both));

        // A curse is masked and refused; a name another player has is refused by the server.
        foreach (string[] name in new[] { new[] { "sexy", "您输入的昵称不合法" }, new[] { "Bo", "名字已经存在" }, new[] { "Dora", "请输入昵称" } })
        {
            profile.SendMessage("NamePopupButtonClicked");
            Type(profile, "sPopupInput_", name[0]);
            profile.SendMessage("PopupOkButtonClicked");
            Assert.True(RunUntil(() => !DataSave.inst.WaitingBoard.activeSelf));
            Assert.Equal(name[1], message.Text);
        }
        // The board keeps the masked form of the refused curse: "sexy" becomes "***y".
        Assert.Equal("***y", Field(profile, "sLastCheckName_"));
        Assert.Equal("Dora", LormeroSocial.instance.GetAccountUserName());
        Assert.Equal("Dora", At(profile.transform, "MainObject/Name/Message/Text").GetComponent<SysFontText>().Text);

        // Closing the signed-in profile starts an online save, which must finish with success.
        profile.SendMessage("ProfileCloseButtonClicked");
        Assert.True(RunUntil(() => LormeroSocial.instance.GetSavingProcess() == LormeroProcess._Success));
    }

    [Fact]
    public void ProfileSavesLocallyWhenSignedOutAndShowsTheSavedValuesAfterARestart()
    {
        // Signed out this time, so edits can only be saved locally.
        Store();
        ProfileScript profile = Profile();
        profile.SendMessage("IDPopupButtonClicked");
        Type(profile, "sPopupInput_", "dd01");
        profile.SendMessage("PopupOkButtonClicked");
        profile.SendMessage("ProfileCloseButtonClicked");
        Engine.Run(0.5f);
        // Nothing was sent to the server, so the saving process never left _Nothing.
        Assert.Equal(LormeroProcess._Nothing, LormeroSocial.instance.GetSavingProcess());

        // After the restart the ID comes back from the local save. No blood type was chosen, so
        // its sprite stays hidden.
        Engine.Reset();
        Store();
        profile = Profile();
        Assert.Equal("dd01", At(profile.transform, "MainObject/ID/Message/Text").GetComponent<SysFontText>().Text);
        Assert.False(At(profile.transform, "MainObject/BloodType/Type").activeSelf);
    }

    [Fact]
    public void MailBoardListsNewsAndMessagesAndNewsBoardOpensItsLinks()
    {
        // Two notices and one message, which should land on the news tab and the mail tab.
        Store();
        LormeroNotice.instance.AddNotice("Update", "New stages", new DateTime(2015, 3, 1));
        LormeroNotice.instance.AddNotice("Event", "Double gold", new DateTime(2015, 3, 2));
        LormeroNotice.instance.AddMessage("Gift", "100 rubies", new DateTime(2015, 3, 3));
        MailScript mail = Make<MailScript>("Mail");
        // Row templates start hidden. Their title text is the part Titles reads from each copied
        // row.
        foreach (string template in new[] { "NoticeTemplate", "MailTemplate" })
        {
            Add<tk2dUIItem>(mail.transform, template);
            Add<SysFontText>(mail.transform, template + "/TitleText/Text");
            At(mail.transform, template).SetActive(false);
        }
        foreach (string path in new[] { "MainObject/Tab/Notice", "MainObject/Tab/Mail" }) Add<tk2dUIToggleButton>(mail.transform, path);
        foreach (string view in new[] { "Notice", "Mail" })
        {
            Add<tk2dUIScrollableArea>(mail.transform, "MainObject/Content/" + view + "View/ScrollArea");
            At(mail.transform, "MainObject/Content/" + view + "View/ScrollArea/Container");
        }
        foreach (string path in new[] { "OpenButton", "BlackBack", "PopupBlack" }) At(mail.transform, path);
        foreach (string path in new[] { "Popup/TitleText/Text", "Popup/ContentText/Text" }) Add<SysFontText>(mail.transform, path);
        mail.gameObject.SetActive(true);

        // Opening the mail board pauses the game by setting the time scale to 0.
        mail.SendMessage("OpenButtonClicked");
        Assert.Equal(0f, Time.timeScale);
        Engine.Run(0.5f);
        Transform news = At(mail.transform, "MainObject/Content/NoticeView/ScrollArea/Container").transform;
        Transform letters = At(mail.transform, "MainObject/Content/MailView/ScrollArea/Container").transform;
        Assert.Equal(new[] { "Update", "Event" }, Titles(news));
        Assert.Equal(new[] { "Gift" }, Titles(letters));
        // Rows stack downward 3.7 apart, so the second row is at y -3.7, and the scroll length for
        // the two news rows is 5.6.
        Assert.Equal(-3.7f, news.GetChild(1).localPosition.y, 3);
        Assert.Equal(5.6f, At(mail.transform, "MainObject/Content/NoticeView/ScrollArea").GetComponent<tk2dUIScrollableArea>().ContentLength, 3);
        // The mail tab shows its container and hides the news container.
        mail.SendMessage("MailTabClicked");
        Assert.True(letters.gameObject.activeInHierarchy && !news.gameObject.activeInHierarchy);
        letters.GetChild(0).GetComponent<tk2dUIItem>().SimulateClick();
        Assert.Equal("100 rubies", At(mail.transform, "Popup/ContentText/Text").GetComponent<SysFontText>().Text);
        // The first back closes the message popup and the second closes the board. Time then runs
        // again, and both lists are emptied.
        mail.BackButtonClicked();
        Engine.Run(0.5f);
        mail.BackButtonClicked();
        Engine.Run(0.5f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, news.childCount + letters.childCount);

        // postOn is set so the test can check that closing the news board clears it.
        StoreManager.inst.postOn = true;
        postManager post = Make<postManager>("post");
        post.UpdateSprite = Add<tk2dSprite>(post.transform, "Update");
        post.EventSprite = Add<tk2dSprite>(post.transform, "Event");
        post.ServiceSprite = Add<tk2dSprite>(post.transform, "Service");
        post.gameObject.SetActive(true);
        Assert.Equal("EVN-INFOR-CN", post.EventSprite.GetCurrentSpriteDef().name);
        foreach (string link in new[] { "EventNews", "UpdateNews", "ServiceNews" }) post.SendMessage(link);
        // Each link opens a request. Only the part after "#!" is compared, in the order the links
        // were sent.
        Assert.Equal(new[] { "services/ca4p", "about/c20r9", "projects/c1vw1" }, Application.requests.Select(r => r.Substring(r.IndexOf("#!") + 2)));
        // BtnExit clears postOn. A frame later the board is destroyed, and a destroyed object
        // compares equal to null in Unity.
        post.BtnExit();
        Engine.Frame(0.1f);
        Assert.False(StoreManager.inst.postOn);
        Assert.True(post == null);
    }

    /// <summary>The Store scene's shared parts: the server SDK (signed in if asked), DataSave, the back board and the gold, ruby and item counters.</summary>
    static void Store(bool signIn = false)
    {
        // Boards read the loaded level name, so the scene is named Store before anything is built.
        Application.loadedLevelName = "Store";
        new GameObject("LormeroSocial").AddComponent<LormeroSocial>();
        // Logging in is asynchronous, and the 0.2 seconds give it time to finish before the boards
        // are built.
        if (signIn) { LormeroSocial.instance.TryToLogin("nothing", "nothing", 0); Engine.Run(0.2f); }
        Program.BuildTitle();
        StoreManager store = new GameObject("StoreManager").AddComponent<StoreManager>();
        store.enabled = false; // its Start lays out the whole store, which these boards do not use
        store.BackBoard = new GameObject("BackBoard");
        // Counters with eight gold digits, five ruby digits and eight item texts and buttons. Each
        // item button gets a sprite for its colour.
        MoneyInfo money = Make<MoneyInfo>("Money");
        money.gameObject.AddComponent<tk2dUIItem>();
        money.MoneySprite = Many<tk2dSprite>(At(money.transform, "GameObject").transform, 8);
        money.CoinObject = At(money.transform, "CoinIcon");
        RubyInfo ruby = Make<RubyInfo>("Ruby");
        ruby.RubySprite = Many<tk2dSprite>(ruby.transform, 5);
        ruby.RubyObject = At(ruby.transform, "RubyIcon");
        CurrentITEM items = Make<CurrentITEM>("Items");
        items.m_CurrentItemText = Many<tk2dTextMesh>(items.transform, 8);
        items.Select_Item = Many<tk2dUIItem>(items.transform, 8);
        foreach (tk2dUIItem item in items.Select_Item) item.gameObject.AddComponent<tk2dSprite>();
        items.ITEM_InfoText = Add<tk2dTextMesh>(items.transform, "Info");
        foreach (Component part in new Component[] { money, ruby, items }) part.gameObject.SetActive(true);
        // One frame lets the counters start. The back board is then hidden so that tests can see a
        // board show it.
        Engine.Frame(0.1f);
        store.BackBoard.SetActive(false);
    }

    static CouponScript Coupon()
    {
        // One OK button and one message per answer mode, plus a cancel button and a collider on
        // the input mode.
        CouponScript coupon = Make<CouponScript>("Coupon");
        foreach (string mode in new[] { "InputMode", "SuccessMode", "FailMode" })
        {
            Add<tk2dUIItem>(coupon.transform, mode + "/OkButton");
            Add<SysFontText>(coupon.transform, mode + "/Message/Text");
        }
        Add<tk2dUIItem>(coupon.transform, "InputMode/CancelButton");
        At(coupon.transform, "InputMode").AddComponent<BoxCollider>();
        coupon.gameObject.SetActive(true);
        return coupon;
    }

    /// <summary>Enters the code on the coupon board and closes the answer; true if it was granted.</summary>
    static bool Redeem(CouponScript coupon, string code)
    {
        // Opening and closing each get 0.4 seconds of engine time before the next step.
        coupon.Open();
        Engine.Run(0.4f);
        Type(coupon, "sInput_", code);
        At(coupon.transform, "InputMode/OkButton").GetComponent<tk2dUIItem>().SimulateClick();
        // The waiting board shows right after OK, which means the code was sent. It must be gone
        // after 0.2 seconds, once the answer has arrived.
        Assert.True(DataSave.inst.WaitingBoard.activeSelf);
        Engine.Run(0.2f);
        Assert.False(DataSave.inst.WaitingBoard.activeSelf);
        bool granted = At(coupon.transform, "SuccessMode").activeSelf;
        // Exactly one of the success and fail modes must be showing.
        Assert.NotEqual(granted, At(coupon.transform, "FailMode").activeSelf);
        At(coupon.transform, (granted ? "SuccessMode" : "FailMode") + "/OkButton").GetComponent<tk2dUIItem>().SimulateClick();
        Engine.Run(0.4f);
        return granted;
    }

    static ProfileScript Profile()
    {
        // Each path the profile board looks up is created here: face sprites, the four text
        // fields, the blood type sprite and selector, and the popups.
        ProfileScript profile = Make<ProfileScript>("Profile");
        profile.DefaultSpriteCollectionData = Add<tk2dSpriteCollectionData>(profile.transform, "Faces");
        Add<tk2dUITweenItem>(profile.transform, "OpenButton");
        Add<tk2dClippedSprite>(profile.transform, "OpenButton/FaceImage");
        Add<tk2dSprite>(profile.transform, "MainObject/Picture/Image");
        foreach (string field in new[] { "ID", "Name", "Age", "Birthday" }) Add<SysFontText>(profile.transform, "MainObject/" + field + "/Message/Text");
        Add<tk2dSprite>(profile.transform, "MainObject/BloodType/Type");
        Add<SysFontText>(profile.transform, "Popup/Message/Text");
        Add<BoxCollider>(profile.transform, "Popup/TextField");
        foreach (string path in new[] { "Popup/OkButton", "Popup/BloodSelector/Marker", "PopupBlack", "FaceSelectPopup", "NamePopup" }) At(profile.transform, path);
        foreach (string type in new[] { "A", "B", "O", "AB" }) Add<tk2dUIItem>(profile.transform, "Popup/BloodSelector/" + type);
        profile.gameObject.SetActive(true);
        return profile;
    }

    /// <summary>A list row prefab as the friend and ranking boards load it, kept out of the scene under an inactive holder.</summary>
    static GameObject Row<T>(string button) where T : Component
    {
        // The holder is inactive, so the row prefab's scripts do not start while it waits to be
        // copied.
        GameObject holder = new GameObject("Assets");
        holder.SetActive(false);
        T row = Add<T>(holder.transform, "Row");
        Add<tk2dSprite>(row.transform, "HEAD");
        Add<SysFontText>(row.transform, "NAME/SysFont");
        foreach (string text in new[] { "LEVEL", "SCORE", "RANKING" }) Add<tk2dTextMesh>(row.transform, text);
        // Info and ranking rows pass null and get no button.
        if (button != null) Add<tk2dUIItem>(row.transform, button);
        return row.gameObject;
    }

    /// <summary>Each row's name, level (the rank on friend boards) and score, in order.</summary>
    static string[] Names(Transform list)
    {
        string[] rows = new string[list.childCount];
        for (int i = 0; i < rows.Length; i++)
        {
            Transform row = list.GetChild(i);
            // On friend boards the LEVEL text holds the rank, so "Amy 3 500" is the name, the rank
            // and the score.
            rows[i] = row.Find("NAME/SysFont").GetComponent<SysFontText>().Text + " " + row.Find("LEVEL").GetComponent<tk2dTextMesh>().text + " " + row.Find("SCORE").GetComponent<tk2dTextMesh>().text;
        }
        return rows;
    }

    static string[] Titles(Transform list)
    {
        string[] titles = new string[list.childCount];
        for (int i = 0; i < titles.Length; i++) titles[i] = list.GetChild(i).Find("TitleText/Text").GetComponent<SysFontText>().Text;
        return titles;
    }

    /// <summary>The object at the path under root, made with any parts missing.</summary>
    static GameObject At(Transform root, string path)
    {
        // Path segments that exist are reused and missing ones are created, so asking twice for
        // the same path returns the same object.
        Transform t = root;
        foreach (string part in path.Split('/'))
        {
            Transform next = t.Find(part);
            if (next == null) { next = new GameObject(part).transform; next.parent = t; }
            t = next;
        }
        return t.gameObject;
    }

    /// <summary>
    /// Each call adds another component, even if the object already has one.
    /// </summary>
    static T Add<T>(Transform root, string path) where T : Component { return At(root, path).AddComponent<T>(); }

    static T[] Many<T>(Transform root, int count) where T : Component
    {
        T[] parts = new T[count];
        // Children are named after the type plus an index, for example tk2dSprite0 to tk2dSprite7
        // for a count of 8.
        for (int i = 0; i < count; i++) parts[i] = Add<T>(root, typeof(T).Name + i);
        return parts;
    }

    /// <summary>What the player types into a board's text field, which is drawn by the immediate-mode GUI the engine stand-in does not run.</summary>
    static void Type(Component board, string field, string text) { board.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(board, text); }

    /// <summary>
    /// Reads a private instance field. A wrong name makes GetField return null, and the call then
    /// throws.
    /// </summary>
    static object Field(Component board, string field) { return board.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(board); }
}
