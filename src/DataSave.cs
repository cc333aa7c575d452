/*
 * Holds the game's persistent player state in one object that survives scene loads: shop slots,
 * per-level stars, minigame countdowns, settings and counters. The state is read from PlayerPrefs
 * at startup and again on every resume, counted down once per real second while running, and
 * written back on exit, on pause and during language setup. Time is kept as a base DateTime plus
 * the real seconds elapsed since, so each load can subtract the interval since the saved lastTime
 * ticks from every countdown. The shop list drives a buy, upgrade and sell flow shared by the
 * Store and game scenes through popups such as StoreSelling and BlackBoard. Awake must set the
 * time base and ClearLevel before OpenData, and OpenData must run before the first GameSave, or
 * the offline interval is lost. Update also sends the Escape key to whichever board or scene is on
 * top.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BraroRa;
using Time = UnityEngine.Time;
using UnityEngine;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Other code reaches this object as MonoSingleton&lt;DataSave&gt;.inst, and some methods here use
/// that path to read their own fields.
/// </summary>
public class DataSave : MonoSingleton<DataSave>
{
    /// <summary>
    /// Ruby and money balances live in this object, and DataSave only delegates to it; it is
    /// created first in Awake, so RubyNum, MoneyNum and the Update tick must not run before Awake.
    /// </summary>
    SecureData SData;

    public int RunwayLevel;
    public int GoldPinNumber;
    /// <summary>
    /// In memory this count is saved under the "Runway" key by GameSave and the pause handler,
    /// while SetRunwayCount also writes it under "RunwayStage", which is the key GetRunwayCount
    /// reads.
    /// </summary>
    public int RunWayCount;
    public int RouletteCount;
    public int BuyCloth;
    /// <summary>
    /// SelectMoney and SelectTime are the base gold and the seconds that ClothSell copies into the
    /// shop slot it fills; SelectShop is the ShopInfo index that BuyShop acts on.
    /// </summary>
    public int SelectMoney;
    public int SelectTime;
    public GameObject StoreSelling;
    public int SelectShop;
    public GameObject InAppBoard;
    public GameObject BlackBoard;
    public GameObject GoldBoard;
    public GameObject GoldPinBoard;
    public GameObject ItemBoard;
    public string MissionContents;
    public int MissionSpriteNum;
    public GameObject ShopBoard;
    public GameObject ProfileBoard;
    public GameObject AttendBoard;
    public GameObject HelpQuestBoard;
    public GameObject MailBoard;
    public GameObject InviteEventBoard;
    public GameObject FirstBuyBoard;
    public GameObject WaitingBoard;

    /// <summary>
    /// DeltaTime, currentTime and realTime drive the one-second countdown tick in Update,
    /// separately from the fLastTick_ and fDelta_ pair that advances the clock.
    /// </summary>
    float DeltaTime;
    float currentTime;
    float realTime;
    /// <summary>
    /// Whole seconds between the saved lastTime and now, computed in OpenData and subtracted from
    /// every countdown.
    /// </summary>
    int LastTime;

    /// <summary>
    /// The order of steps matters: the clock base first, because OpenData measures offline time
    /// with GetCurTime; ClearLevel next, because OpenData pads the star list up to it; OpenData
    /// before InitializeLanguage, because InitializeLanguage ends in GameSave, which overwrites
    /// lastTime.
    /// </summary>
    void Awake()
    {
        SData = new SecureData();
        ShopBoard = transform.Find("ShopBoard").gameObject;
        WaitingBoard = transform.Find("Waiting").gameObject;

        // If the server time lookup is neither _Success nor _Failed yet, none of these assignments
        // run: the base keeps its field initializer and fLastTick_ stays 0, so the first Update
        // adds all of realtimeSinceStartup to fDelta_.
        if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Success)
        {
            cServerTime_ = LormeroSocial.instance.GetStoredServerTime();
            fLastTick_ = Time.realtimeSinceStartup;
            fDelta_ = 0f;
        }
        else if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
        {
            cServerTime_ = DateTime.Now;
            fLastTick_ = Time.realtimeSinceStartup;
            fDelta_ = 0f;
        }

        // Each of the five StageManager keys holds how far the player has got inside one list of
        // 68 stages; a missing key reads as 0.
        LevelList[0] = PlayerPrefs.GetInt("StageManager1");
        LevelList[1] = PlayerPrefs.GetInt("StageManager2");
        LevelList[2] = PlayerPrefs.GetInt("StageManager3");
        LevelList[3] = PlayerPrefs.GetInt("StageManager4");
        LevelList[4] = PlayerPrefs.GetInt("StageManager5");

        // The last non-zero list wins. With StageManager1 = 68 and StageManager2 = 5, ClearLevel =
        // 68 * 1 + 5 = 73; with every list at 0, ClearLevel keeps whatever value it had before
        // Awake.
        for (int i = 0; i < LevelList.Length; i++)
        {
            if (LevelList[i] != 0)
            {
                ClearLevel = (68 * i) + LevelList[i];
            }
        }

        // Keeps the larger of the rebuilt level and the stored one; only when the rebuilt value is
        // higher is it saved and sent to the remote store with _Both.
        if(ClearLevel > PlayerPrefs.GetInt("ClearLevel"))
        {
            PlayerPrefs.SetInt("ClearLevel", ClearLevel);

            LormeroSocial.instance.SetValue("ClearLevel", ClearLevel.ToString(), LocalOrOnline._Both);
        }
        else
        {
            ClearLevel = PlayerPrefs.GetInt("ClearLevel");
        }


        // Because this object survives scene loads, the Escape and pause handlers below branch on
        // Application.loadedLevelName rather than on scene-local state.
        DontDestroyOnLoad(gameObject);

        // The settings applied here are 60 frames per second, no screen sleep and single touch
        // input.
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Input.multiTouchEnabled = false;
        // On a first run this creates the six shop slots and the star list; otherwise it restores
        // them and charges the offline time to each timer.
        OpenData();

        // Must stay after OpenData: OpenData loads iLangCode from "iLang", and the GameSave at the
        // end of InitializeLanguage stamps lastTime with the current time.
        InitializeLanguage();

        LoadDailyRubyInfo();
    }

    /// <summary>
    /// The current game clock is the base time plus the real seconds gathered since the base was
    /// last moved; with a base of 12:00:00 and fDelta_ = 90.5 it returns 12:01:30.5. Update folds
    /// fDelta_ into the base every hour, so the result does not jump when that happens.
    /// </summary>
    public DateTime GetCurTime()
    {
        return cServerTime_.AddSeconds(fDelta_);
    }

    /// <summary>
    /// A code of 0 means no language was loaded from "iLang", so the system language picks one of 1
    /// to 4; the assignment that follows then sets the code to 4 in every case.
    /// </summary>
    public void InitializeLanguage()
    {
        if (iLangCode == 0)
        {
            if (Application.systemLanguage == SystemLanguage.English)
            {
                iLangCode = 1;
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                iLangCode = 2;
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                iLangCode = 3;
            }
            else if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                iLangCode = 4;
            }
            else
            {
                iLangCode = 1;
            }
        }

        iLangCode = 4;//무조건 한글로

        // The language table is loaded from the code; LanguageData keeps its string result, and
        // the tk2d font asset is loaded from the Resources path that the table maps to
        // "FONT_DATA".
        Lang.Initialize(iLangCode);
        LanguageData = Lang.LangStr();
        TextFontData = Resources.Load(Lang.Get("FONT_DATA"), typeof(tk2dFontData)) as tk2dFontData;

        // Saving here writes every field from GameSave, including lastTime set to the current game
        // clock.
        GameSave();
    }

    /// <summary>
    /// One entry per level, where the index is the level; the list is persisted as Base64 binary
    /// under "SaveStar" and refilled in OpenData.
    /// </summary>
    protected List<StarEntry> StarCount = new List<StarEntry>();
    /// <summary>
    /// ClothSell turns ShopNum into an index with int.Parse, so every entry's position must equal
    /// its ShopNum; AddData builds them as "0" to "5" in order to keep that true.
    /// </summary>
    public List<ShopEntry> ShopInfo = new List<ShopEntry>();

    public int m_Ranking = 10;

    public string LanguageData = "eng";

    public string sProfileFace_ = string.Empty;


    /// <summary>
    /// Stage progress per 68-stage list, filled from PlayerPrefs in Awake.
    /// </summary>
    int[] LevelList = new int[5];

    public int iTimeGameRetryCount = 1;
    public int LastMap = -1;

    public int CardCount = 16;
    public string CardLevel = "easy";
    public int BattingMoney = 1000;

    /// <summary>
    /// Base of the game clock; GetCurTime adds fDelta_ to it.
    /// </summary>
    protected DateTime cServerTime_ = DateTime.Now;

    /// <summary>
    /// Sets the first reference point for the DeltaTime measurement, so the first Update frame adds
    /// only the time since Start to realTime.
    /// </summary>
    void Start()
    {
        currentTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// ShopEntry is a class, so changing the entry taken from the list changes the stored slot
    /// itself.
    /// </summary>
    public void SetShopOpenCount(int iIndex, int iCount)
    {
        if (ShopInfo.Count < iIndex) { return; }

        ShopEntry Info = ShopInfo[iIndex];

        Info.ShopOpenCount = iCount;
    }
    /// <summary>
    /// These setters and the getters below index ShopInfo directly, so an index outside 0 to Count
    /// - 1 throws ArgumentOutOfRangeException.
    /// </summary>
    public void SetShopMoney(int iIndex, int iMoney)
    {
        ShopInfo[iIndex].ShopMoney = iMoney;
    }
    public void SetShopTime(int iIndex, int iTime)
    {
        ShopInfo[iIndex].ShopTime = iTime;
    }
    public void SetShopDealing(int iIndex, int iDealing)
    {
        ShopInfo[iIndex].Dealings = iDealing;
    }


    public int GetShopOpenCount(int iIndex)
    {
        return ShopInfo[iIndex].ShopOpenCount;
    }
    public int GetShopMoney(int iIndex)
    {
        return ShopInfo[iIndex].ShopMoney;
    }
    public int GetShopTime(int iIndex)
    {
        return ShopInfo[iIndex].ShopTime;
    }
    public int GetShopDealing(int iIndex)
    {
        return ShopInfo[iIndex].Dealings;
    }

    /// <summary>
    /// Clears the pending sale but leaves ShopOpenCount alone, so the slot stays open; ShopMoney =
    /// 0 is what ClothSell and Update treat as a free slot, and Dealings returns to the same 3 that
    /// new entries start with.
    /// </summary>
    public void ResetShop(int iIndex)
    {
        ShopInfo[iIndex].ShopTime = 0;
        ShopInfo[iIndex].ShopMoney = 0;
        ShopInfo[iIndex].ClothData = 0;
        ShopInfo[iIndex].ClothNumber = 0;
        ShopInfo[iIndex].Dealings = 3;
    }

    /// <summary>
    /// Unlike Awake, this stores the given level even when it is lower than the saved one.
    /// </summary>
    public void SetClearLevel(int iLevel)
    {
        ClearLevel = iLevel;
        PlayerPrefs.SetInt("ClearLevel", ClearLevel);
        LormeroSocial.instance.SetValue("ClearLevel", ClearLevel.ToString(), LocalOrOnline._Both);

        // The StageManager lists hold 68 stages each: the list this clear falls in opens the stage
        // after it, and Awake reads ClearLevel back from these counts.
        string sStageList = "StageManager" + ((ClearLevel - 1) / 68 + 1);
        // For ClearLevel 73 this writes StageManager2 = 5, which Awake turns back into 68 * 1 + 5
        // = 73; ClearLevel 68 gives StageManager1 = 68. With ClearLevel 0, integer division gives
        // list 1 and the remainder gives 0.
        PlayerPrefs.SetInt(sStageList, (ClearLevel - 1) % 68 + 1);
        LormeroSocial.instance.SetValue(sStageList, ((ClearLevel - 1) % 68 + 1).ToString(), LocalOrOnline._Both);
    }

    public Dictionary<int, int> cStageStateMap_ = new Dictionary<int, int>();

    public Dictionary<string, int> StageStates = new Dictionary<string, int> { };
    /// <summary>
    /// Each state is saved under its own "stage" + key, and the whole dictionary is also sent as
    /// one string under "stage_whole".
    /// </summary>
    public void SetStageState(string sKey, int iState)
    {
        StageStates[sKey] = iState;

        PlayerPrefs.SetInt("stage" + sKey, iState);

        string state = "";
        int i = 0;
        // Keys and values are joined with backticks, with a backtick between pairs as well, so
        // {"3": 2, "4": 1} is sent as "3`2`4`1".
        foreach (string key in StageStates.Keys)
        {
            if (i > 0)
                state += "`";
            state += key + "`" + StageStates[key].ToString();
            i++;
        }
        LormeroSocial.instance.SetValue("stage_whole", state, LocalOrOnline._Both);
    }
    /// <summary>
    /// Reads PlayerPrefs rather than StageStates, so keys set in an earlier session still answer; a
    /// key never set returns 0.
    /// </summary>
    public int GetStageState(string sKey)
    {
        return PlayerPrefs.GetInt("stage" + sKey);
    }


    /// <summary>
    /// The value is saved locally and remotely under "RunwayStage" and copied into RunWayCount,
    /// which GameSave later stores under "Runway".
    /// </summary>
    public void SetRunwayCount(int iCount)
    {
        PlayerPrefs.SetInt("RunwayStage", iCount);
        RunWayCount = iCount;

        LormeroSocial.instance.SetValue("RunwayStage", iCount.ToString(), LocalOrOnline._Both);
    }
    public int GetRunwayCount()
    {
        return PlayerPrefs.GetInt("RunwayStage");
    }


    /// <summary>
    /// Serializes both lists with BinaryFormatter and stores them as Base64 strings. An empty list
    /// is skipped, which leaves any earlier saved value in place.
    /// </summary>
    public void SaveData()
    {
        if (ShopInfo.Count > 0)
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();

            bf.Serialize(memoryStream, ShopInfo);
            PlayerPrefs.SetString("ShopInfo", Convert.ToBase64String(memoryStream.GetBuffer()));
        }
        if (StarCount.Count > 0)
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();

            bf.Serialize(memoryStream, StarCount);
            PlayerPrefs.SetString("SaveStar", Convert.ToBase64String(memoryStream.GetBuffer()));
        }
    }

    /// <summary>
    /// Ruby and money values are read from and added to the wrapped SData object; these four
    /// methods add no logic of their own.
    /// </summary>
    public int RubyNum()
    {
        return SData.GetRubyNum();
    }
    public void GainRuby(int iRuby)
    {
        SData.GainRuby(iRuby);
    }
    public int MoneyNum()
    {
        return SData.GetMoneyNum();
    }
    public void GainMoney(int iMoney)
    {
        SData.GainMoney(iMoney);
    }

    /// <summary>
    /// Any saved "ShopInfo" means a returning player; its absence sends control to the first-run
    /// branch at the bottom. Every value restored here was written under the same key by GameSave
    /// or by the pause handler.
    /// </summary>
    void OpenData()
    {
        string temp = PlayerPrefs.GetString("ShopInfo", string.Empty);
        if (temp != string.Empty)
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(temp));

            // ShopInfo is replaced by a freshly deserialized list, so on resume it no longer holds
            // the objects it held before the pause.
            ShopInfo = (List<ShopEntry>)bf.Deserialize(memoryStream);

            string temp1 = PlayerPrefs.GetString("SaveStar", string.Empty);

            if (temp1 != string.Empty)
            {
                BinaryFormatter bf1 = new BinaryFormatter();
                MemoryStream memoryStream1 = new MemoryStream(Convert.FromBase64String(temp1));

                StarCount = (List<StarEntry>)bf1.Deserialize(memoryStream1);

                // Levels cleared without a star entry get one star each; for StarCount.Count = 70
                // and ClearLevel = 73, three entries with StarNum 1 are added, and each
                // StarAddData call saves the list again.
                for (int i = StarCount.Count; i < ClearLevel; i++)
                {
                    StarAddData(1);
                }
                // The list is read back from "SaveStar", so the deserialize below reloads exactly
                // what StarAddData just stored.
                temp1 = PlayerPrefs.GetString("SaveStar", string.Empty);
            }
            else
            {
                // With StarCount empty, this adds ClearLevel one-star entries and saves them; with
                // ClearLevel 0 it adds one default entry without saving, so the string stays empty
                // and the reload below is skipped.
                StarAddData(0);
                temp1 = PlayerPrefs.GetString("SaveStar", string.Empty);
            }

            if (temp1 != string.Empty)
            {
                BinaryFormatter bf1 = new BinaryFormatter();
                MemoryStream memoryStream1 = new MemoryStream(Convert.FromBase64String(temp1));

                StarCount = (List<StarEntry>)bf1.Deserialize(memoryStream1);
            }

            // Missing "lastTime" defaults to now, giving 0. A lastTime saved ten minutes earlier
            // gives 6,000,000,000 ticks / 10,000,000 = 600 seconds.
            LastTime = int.Parse(((GetCurTime().Ticks - long.Parse(PlayerPrefs.GetString("lastTime", GetCurTime().Ticks.ToString()))) / TimeSpan.TicksPerSecond).ToString());

            RunWayCount = PlayerPrefs.GetInt("Runway");
            CardTimer = PlayerPrefs.GetInt("CardTimer");
            SwimTimer = PlayerPrefs.GetInt("SwimTimer");
            BoxGameTimer = PlayerPrefs.GetInt("BoxGameTimer");
            XmasOneAdayTimer = PlayerPrefs.GetInt("XmasTimer");
            TimeGameTimer = PlayerPrefs.GetInt("TimeGameTimer");
            GoldPinNumber = PlayerPrefs.GetInt("GoldPinNumber");
            highScore = PlayerPrefs.GetInt("highScore");
            // Ranking falls back to 10 when never saved, matching the field's initializer.
            m_Ranking = PlayerPrefs.GetInt("m_Ranking", 10);
            iLangCode = PlayerPrefs.GetInt("iLang");
            iTutoItemReceived = PlayerPrefs.GetInt("iTutoItemReceived");

            iRubyBuyCount_ = PlayerPrefs.GetInt("RubyBuyCount");
            iRubyGainCount_ = PlayerPrefs.GetInt("RubyGainCount");
            iRubyUseCount_ = PlayerPrefs.GetInt("RubyUseCount");

            bGoldPinChanged_ = Convert.ToBoolean(PlayerPrefs.GetInt("GoldPinChanged"));
            iTimeGameRetryCount = PlayerPrefs.GetInt("TimeGameRetry");

            iFacebookFriendCount_ = PlayerPrefs.GetInt("FBFriendCount");
            iRetryCount_ = PlayerPrefs.GetInt("RetryCount");

            iLastSendLogPoint_ = PlayerPrefs.GetInt("DollEventPoint");

            iHelpQuestClearCount_ = PlayerPrefs.GetInt("HelpQuestClearCount");
            iHelpQuestTodayCount_ = PlayerPrefs.GetInt("HelpQuestTodayCount");
            iProfileNoticeComplete_ = PlayerPrefs.GetInt("ProfileNoticeComplete");

            // Booleans are stored as 0 or 1 ints, and any non-zero value reads as true.
            if (PlayerPrefs.GetInt("b_BGX") == 0)
            {
                b_BGX = false;
            }
            else
            {
                b_BGX = true;
            }

            if (PlayerPrefs.GetInt("b_SBGX") == 0)
            {
                b_SBGX = false;
            }
            else
            {
                b_SBGX = true;
            }

            if (PlayerPrefs.GetInt("b_PUSHX") == 0)
            {
                b_PUSHX = false;
            }
            else
            {
                b_PUSHX = true;
            }

            // ShopNum "1" and "2" are raised to at least 4, the open state, on every load, so
            // those two slots are always usable.
            foreach (ShopEntry shopEntry in ShopInfo)
            {
                if (shopEntry.ShopNum == "1" && shopEntry.ShopOpenCount < 4)
                {
                    shopEntry.ShopOpenCount = 4;
                }

                if (shopEntry.ShopNum == "2" && shopEntry.ShopOpenCount < 4)
                {
                    shopEntry.ShopOpenCount = 4;
                }

                // Charges the offline seconds to a pending sale and clamps at 0: a sale with 500
                // seconds left after 600 seconds away becomes 0, and Update treats it as finished.
                if (shopEntry.ShopTime > 0)
                {
                    if (shopEntry.ShopTime > LastTime)
                    {
                        shopEntry.ShopTime -= LastTime;
                    }
                    else
                    {
                        shopEntry.ShopTime = 0;
                    }
                }
            }

            // This case is slot 0 open, zero rubies, zero money and no cleared level; only then is
            // SData.ToDefault called.
            if (GetShopOpenCount(0) == 4 && RubyNum() == 0 && MoneyNum() == 0 && ClearLevel == 0)
            {
                SData.ToDefault();
            }

            // Each minigame countdown loses the offline seconds and stops at 0; a timer of 300
            // after 600 seconds away ends at 0, not -300.
            if (CardTimer > LastTime)
            {
                CardTimer -= LastTime;
            }
            else
            {
                CardTimer = 0;
            }

            if (BoxGameTimer > LastTime)
            {
                BoxGameTimer -= LastTime;
            }
            else
            {
                BoxGameTimer = 0;
            }

            if (SwimTimer > LastTime)
            {
                SwimTimer -= LastTime;
            }
            else
            {
                SwimTimer = 0;
            }

            if (TimeGameTimer > LastTime)
            {
                TimeGameTimer -= LastTime;
            }
            else
            {
                TimeGameTimer = 0;
            }

            // This timer loses LastTime whenever it is above zero, without the clamp the other
            // timers use, so it can end below zero.
            if (XmasOneAdayTimer > 0)
            {
                XmasOneAdayTimer -= LastTime;
            }
            else
            {
                XmasOneAdayTimer = 0;
            }
        }
        else
        {
            // First run: six empty slots and a starting star list, then SaveData, so "ShopInfo"
            // exists from now on and later loads take the branch above.
            AddData();

            StarAddData(0);

            SaveData();
        }

        // Marks the data as loaded; OnApplicationPause ignores all pause and resume events until
        // this is set.
        b_Loading = true;
    }

    /// <summary>
    /// Adds the six slots "0" to "5" only when the list does not already hold six, so the
    /// ShopNum-equals-index rule holds.
    /// </summary>
    void AddData()
    {
        if (ShopInfo.Count != 6)
        {
            ShopInfo.Add(new ShopEntry { ShopNum = "0", Dealings = 3, });
            ShopInfo.Add(new ShopEntry { ShopNum = "1", Dealings = 3, });
            ShopInfo.Add(new ShopEntry { ShopNum = "2", Dealings = 3, });
            ShopInfo.Add(new ShopEntry { ShopNum = "3", Dealings = 3, });
            ShopInfo.Add(new ShopEntry { ShopNum = "4", Dealings = 3, });
            ShopInfo.Add(new ShopEntry { ShopNum = "5", Dealings = 3, });
        }
    }

    public int GetStarInfoCount()
    {
        return StarCount.Count;
    }
    /// <summary>
    /// The level is used directly as the list index, so it must be below GetStarInfoCount.
    /// </summary>
    public void SetStarCount(int iLevel, int iCount)
    {
        StarCount[iLevel].StarNum = iCount;
    }
    public int GetStarCount(int iLevel)
    {
        return StarCount[iLevel].StarNum;
    }
    /// <summary>
    /// The argument counts only when the list already has entries: it is then appended as the star
    /// count of a new entry and the list is saved. On an empty list, ClearLevel entries of one star
    /// are built and saved instead, or, for ClearLevel 0, one zero-star entry is added without
    /// saving.
    /// </summary>
    public void StarAddData(int i)
    {
        if (StarCount.Count == 0)
        {
            if (ClearLevel != 0)
            {
                for (int j = 0; j < ClearLevel; j++)
                {
                    StarCount.Add(new StarEntry { StarNum = 1 });
                }
                BinaryFormatter bf = new BinaryFormatter();
                MemoryStream memoryStream = new MemoryStream();

                bf.Serialize(memoryStream, StarCount);
                PlayerPrefs.SetString("SaveStar", Convert.ToBase64String(memoryStream.GetBuffer()));
            }
            else
            {
                StarCount.Add(new StarEntry());
            }
        }
        else
        {
            StarCount.Add(new StarEntry { StarNum = i });
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();

            bf.Serialize(memoryStream, StarCount);
            PlayerPrefs.SetString("SaveStar", Convert.ToBase64String(memoryStream.GetBuffer()));
        }
    }

    /// <summary>
    /// The handler is added on enable and removed on disable, so it is attached once at most;
    /// without the removal, each re-enable would add another copy and one button click would run it
    /// several times.
    /// </summary>
    void OnEnable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
    }

    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }

    /// <summary>
    /// The pressed button is told apart by comparing its label with the localized strings, so both
    /// sides must come from the same StringBag language.
    /// </summary>
    void alertButtonClickedEvent(string text)
    {
        if (text == StringBag.GetString("YES"))
        {
            // If the b_PUSHX flag is false, a reminder is scheduled for each countdown still
            // running, with fixed IDs 0, 1, 2 and 6; otherwise those IDs and 7 are cancelled. In
            // both cases the app then quits.
            if (MonoSingleton<DataSave>.inst.b_PUSHX == false)
            {
                if (CardTimer > 0)
                {
                    EtceteraAndroid.scheduleNotification(CardTimer, string.Empty, StringBag.GetString("PUSH_MESSAGE_8"), StringBag.GetString("PUSH_MESSAGE_8"), null, 0);
                }

                if (SwimTimer > 0)
                {
                    EtceteraAndroid.scheduleNotification(SwimTimer, string.Empty, StringBag.GetString("PUSH_MESSAGE_8"), StringBag.GetString("PUSH_MESSAGE_8"), null, 1);
                }

                if (BoxGameTimer > 0)
                {
                    EtceteraAndroid.scheduleNotification(BoxGameTimer, string.Empty, StringBag.GetString("PUSH_MESSAGE_8"), StringBag.GetString("PUSH_MESSAGE_8"), null, 2);
                }

                if (SellTime > 0)
                {
                    // SellTime is the longest shop countdown, taken at the last pause, so this
                    // uses that value rather than the current one.
                    EtceteraAndroid.scheduleNotification(SellTime, string.Empty, StringBag.GetString("PUSH_MESSAGE_1"), StringBag.GetString("PUSH_MESSAGE_1"), null, 6);
                }

                // An extra reminder 21600 seconds, six hours, after quitting, under ID 7.
                EtceteraAndroid.scheduleNotification(21600, string.Empty, StringBag.GetString("PUSH_MESSAGE_2"), StringBag.GetString("PUSH_MESSAGE_2"), null, 7);
            }
            else
            {
                EtceteraAndroid.cancelNotification(0);
                EtceteraAndroid.cancelNotification(1);
                EtceteraAndroid.cancelNotification(2);
                EtceteraAndroid.cancelNotification(6);
                EtceteraAndroid.cancelNotification(7);
            }
            Application.Quit();
        }
        else if (text == StringBag.GetString("Down"))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fashionshop");
        }
    }

    /// <summary>
    /// Two clocks advance every frame: fDelta_ moves the game clock, and realTime gives
    /// whole-second ticks to the countdowns and to SData.
    /// </summary>
    void Update()
    {
        fDelta_ += Time.realtimeSinceStartup - fLastTick_;
        fLastTick_ = Time.realtimeSinceStartup;

        // Once an hour the gathered seconds move into the DateTime base, so the float never has to
        // hold a large number of seconds and keep sub-second precision.
        if (fDelta_ >= 3600f)
        {
            cServerTime_ = cServerTime_.AddSeconds(fDelta_);
            fDelta_ = 0.0f;
        }

        DeltaTime = Time.realtimeSinceStartup - currentTime;
        currentTime = Time.realtimeSinceStartup;
        realTime += DeltaTime;

        // Only one tick runs per frame, and subtracting 1 keeps the fraction: frames of 0.6 s and
        // 0.6 s give realTime 1.2, one tick, and 0.2 carried. After a 3 s hitch the extra seconds
        // are used up one per frame over the next frames.
        if (realTime > 1.0f)
        {
            foreach (ShopEntry shopEntry in ShopInfo)
            {
                // A slot counts down only if it is open (count 4 or more) and holds a sale
                // (ShopMoney not 0).
                if (shopEntry.ShopOpenCount >= 4)
                {
                    if (shopEntry.ShopMoney == 0) continue;

                    if (shopEntry.ShopTime > 0)
                    {
                        shopEntry.ShopTime--;
                    }
                }
            }

            if (CardTimer > 0)
            {
                CardTimer--;
            }

            if (SwimTimer > 0)
            {
                SwimTimer--;
            }

            if (BoxGameTimer > 0)
            {
                BoxGameTimer--;
            }

            // This countdown continues while the value is 0 or more, so it stops at -1 rather than
            // 0.
            if (XmasOneAdayTimer >= 0)
            {
                XmasOneAdayTimer--;
            }

            if (TimeGameTimer > 0)
            {
                TimeGameTimer--;
            }

            realTime -= 1.0f;

            // SData gets its own once-per-second update on the same tick.
            SData.Update();
        }

        // Escape first goes to the Option overlay: help and credit popups are removed, then an
        // open reset board or option panel is closed and handling stops there.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameObject.Find("Option") != null)
            {
                if (GameObject.Find("HELP(Clone)") != null)
                {
                    Destroy(GameObject.Find("HELP(Clone)"));
                }

                if (GameObject.Find("Credit(Clone)") != null)
                {
                    Destroy(GameObject.Find("Credit(Clone)"));
                }

                if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
                {
                    if (MonoSingleton<GameManager1>.inst.Reset.activeSelf)
                    {
                        MonoSingleton<GameManager1>.inst.ResetBoardOff();

                        return;
                    }
                }

                if (MonoSingleton<Option>.inst.Black.activeSelf)
                {
                    MonoSingleton<Option>.inst.Btn_Option();

                    return;
                }
            }

            // The per-scene back chain runs only when none of the four shared popups is open;
            // otherwise the blocks below close those popups instead.
            if (InAppBoard.activeSelf == false && GoldBoard.activeSelf == false && GoldPinBoard.activeSelf == false && ItemBoard.activeSelf == false)
            {
                if (Application.loadedLevelName == "Title")
                {
                    // On the title scene, Escape opens the billing layer's exit prompt.
                    LormeroSDKBilling.instance.ExitWithUI();
                }
                // In the Store, a running tutorial or StoreManager.Starting blocks Escape.
                // Otherwise the first open board in this order is closed, and only when none is
                // open does the game exit after saving.
                if (Application.loadedLevelName == "Store")
                {
                    if (GameObject.Find("Tutorial(Clone)") != null)
                    {
                        return;
                    }

                    if (MonoSingleton<StoreManager>.inst.Starting == true)
                    {
                        return;
                    }

                    if (StoreSelling.activeSelf == true)
                    {
                        CloseBuyShop();
                    }
                    else if (GameObject.Find("daughterEvent(Clone)") != null)
                    {
                        MonoSingleton<Daughter>.inst.BtnExit();
                    }
                    else if (MonoSingleton<StoreManager>.inst.BonusRouletteBoard.activeSelf == true)
                    {
                        MonoSingleton<StoreManager>.inst.BonusRouletteExitBtn();
                    }
                    else if (MonoSingleton<StoreManager>.inst.MissionBuyBoard.activeSelf == true)
                    {
                        MonoSingleton<StoreManager>.inst.Btn_MissionBuyBoardExit();
                    }
                    else if (MonoSingleton<StoreManager>.inst.MissionBoard.activeSelf == true)
                    {
                        if (MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn)
                        {
                            Destroy(MonoSingleton<MissionBoardManager>.inst.StageObject);
                            MonoSingleton<MissionBoardManager>.inst.BlackBG.SetActive(false);
                            MonoSingleton<MissionBoardManager>.inst.StageObject = null;

                            MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn = false;
                        }
                        else if (MonoSingleton<MissionBoardManager>.inst.StageOpen.activeSelf)
                        {
                            MonoSingleton<MissionBoardManager>.inst.StageOpenExit();
                        }
                        else
                        {
                            MonoSingleton<StoreManager>.inst.Btn_MissionBoardExit();
                        }
                    }


                    else if (MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf == true)
                    {
                        MonoSingleton<StoreManager>.inst.StoreFastBoard.BoardClose();
                    }
                    else if (GameObject.Find("Review(Clone)") != null)
                    {
                        MonoSingleton<reviewManager>.inst.Exit_Btn();
                    }
                    else if (GameObject.Find("RubyBuyBoard(Clone)") != null)
                    {
                        MonoSingleton<RubyEventBoard>.inst.Exit();
                    }
                    else if (GameObject.Find("PostBoard(Clone)") != null)
                    {
                        MonoSingleton<postManager>.inst.BtnExit();
                    }
                    else if (GameObject.Find("HELP(Clone)") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }
                    else if (GameObject.Find("Credit(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Credit(Clone)"));
                    }
                    else if (GameObject.Find("RunwayMap(Clone)") != null)
                    {
                        MonoSingleton<RunwayMapManager>.inst.Btn_Exit();
                    }
                    else if (GameObject.Find("TutoBoardAcademy(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardAcademy(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardMem(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardMem(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardRank(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardRank(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardRun(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardRun(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardSpeed(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardSpeed(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardSpeed2(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardSpeed2(Clone)"));
                    }
                    else if (MonoSingleton<CarManager>.inst.Board.gameObject.activeSelf == true)
                    {
                        MonoSingleton<ChinaHourRoulette>.inst.BtnX();
                    }
                    else if (ShopBoard != null && ShopBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        ShopBoard.GetComponent<ShopScript>().BackButtonClicked();
                    }
                    else if (ProfileBoard != null && ProfileBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        ProfileBoard.GetComponent<ProfileScript>().BackButtonClicked();
                    }
                    else if (AttendBoard != null && AttendBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        AttendBoard.GetComponent<AttendScript>().BackButtonClicked();
                    }
                    else if (HelpQuestBoard != null && HelpQuestBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        HelpQuestBoard.GetComponent<HelpQuestScript>().BackButtonClicked();
                    }
                    else if (MailBoard != null && MailBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        MailBoard.GetComponent<MailScript>().BackButtonClicked();
                    }
                    else if (InviteEventBoard != null && InviteEventBoard.transform.Find("MainObject").gameObject.activeSelf == true)
                    {
                        InviteEventBoard.GetComponent<InviteFriendScript>().BackButtonClicked();
                    }
                    else
                    {
                        GameExit();
                    }
                }
                else
                {
                    // Scenes other than Title and Store first close a help or post popup, then
                    // apply their own back rule; these scene checks are separate ifs, not one
                    // else-if chain.
                    if (GameObject.Find("HELP(Clone") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }
                    else if (GameObject.Find("PostBoard(Clone)") != null)
                    {
                        MonoSingleton<postManager>.inst.BtnExit();
                    }
                    else if (GameObject.Find("HELP(Clone)") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }

                    if (Application.loadedLevelName == "AlBum")
                    {
                        MonoSingleton<Option>.inst.Btn_Back();
                    }

                    if (Application.loadedLevelName == "CardScene")
                    {
                        if (MonoSingleton<CardManager>.inst.StartBtn.activeSelf)
                        {
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "BoxGameScene")
                    {
                        if (MonoSingleton<BoxGameManager>.inst.StartBtn.activeSelf)
                        {
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "PoolGameScene")
                    {
                        if (MonoSingleton<PoolGameManager>.inst.StartBtnObject.activeSelf)
                        {
                            MonoSingleton<PoolGameManager>.inst.m_Option.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<PoolGameManager>.inst.m_Option.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "Roulette")
                    {
                        if (MonoSingleton<RouletteManager>.inst.SpinPlus.activeSelf == true)
                        {
                            MonoSingleton<RouletteManager>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "BonusRoullete")
                    {
                        if (MonoSingleton<BounsRouletteManager>.inst.SpinPlus.activeSelf == true)
                        {
                            MonoSingleton<BounsRouletteManager>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "LevelRoulette")
                    {
                        if (MonoSingleton<BounsRouletteManager>.inst.SpinPlus.activeSelf == true)
                        {
                            MonoSingleton<BounsRouletteManager>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "RunwayScene")
                    {
                        MonoSingleton<Option>.inst.Btn_Option();
                    }

                    if (Application.loadedLevelName == "TimeGame")
                    {
                        if (MonoSingleton<TimeGameManager>.inst.TGRank.gameObject.activeSelf)
                        {
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
                    {
                        // In the game scenes the first open item in this order is closed: the skip
                        // panel on the failed result board, the purchase board, the fail, success
                        // and no-sell boards, and otherwise the option menu is toggled.
                        if (GameObject.Find("Result Board-Failed/NEXTBtn") != null && GameObject.Find("SKIP").transform.FindChild("MainObject").gameObject.activeSelf)
                        {
                            GameObject.Find("SKIP").transform.FindChild("MainObject").gameObject.SetActive(false);
                        }
                        else if (StoreSelling.activeSelf == true)
                        {
                            CloseBuyShop();
                        }
                        else if (MonoSingleton<GameManager1>.inst.FailBoard.activeSelf == true)
                        {
                            MonoSingleton<GameManager1>.inst.BtnFailX();
                        }
                        else if (MonoSingleton<GameManager1>.inst.SuccessBoard.activeSelf == true)
                        {
                            MonoSingleton<GameManager1>.inst.Btn_Exit();
                        }

                        else if (MonoSingleton<GameManager1>.inst.NoSellBoard.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.Btn_NoSellBoard_Exit();

                        }
                        else if (MonoSingleton<GameManager1>.inst.NoSell.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.NoSellXBtn();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }
                }
            }

            // The purchase popup closes; time scale goes back to 1 only when the item board is not
            // also open, because ItemBoardOn paused time and ItemBoardOff restores it.
            if (InAppBoard.activeSelf == true)
            {
                if (ItemBoard.activeSelf == false)
                {
                    Time.timeScale = 1f;
                }
                InAppBoardOff();
            }

            if (GoldBoard.activeSelf == true)
            {
                GoldPopOff();
            }

            if (GoldPinBoard.activeSelf == true)
            {
                GoldPinPopOff();
            }

            // The item board's open sub-button is hidden first, then the board itself closes
            // through ItemBoardOff, which also restores the time scale.
            if (ItemBoard.activeSelf == true)
            {
                if (MonoSingleton<ItemBoardBtnText>.inst.ItemBtn.activeSelf == true)
                {
                    MonoSingleton<ItemBoardBtnText>.inst.ItemBtn.SetActive(false);
                }
                else if (MonoSingleton<ItemBoardBtnText>.inst.PackageBtn.activeSelf == true)
                {
                    MonoSingleton<ItemBoardBtnText>.inst.PackageBtn.SetActive(false);
                }

                ItemBoardOff();
            }
        }
    }

    /// <summary>
    /// Saves before the exit prompt so the lastTime and timers on disk are current if the user
    /// leaves.
    /// </summary>
    public void GameExit()
    {
        GameSave();

        LormeroSDKBilling.instance.ExitWithUI();
    }

    /// <summary>
    /// Writes every value that OpenData reads back, and then the two serialized lists.
    /// </summary>
    public void GameSave()
    {

        // Ticks are a long, too large for PlayerPrefs' int storage, so they are saved as a string
        // and parsed back with long.Parse in OpenData.
        PlayerPrefs.SetString("lastTime", GetCurTime().Ticks.ToString());

        PlayerPrefs.SetInt("Runway", RunWayCount);
        PlayerPrefs.SetInt("CardTimer", CardTimer);
        PlayerPrefs.SetInt("SwimTimer", SwimTimer);
        PlayerPrefs.SetInt("BoxGameTimer", BoxGameTimer);
        PlayerPrefs.SetInt("XmasTimer", XmasOneAdayTimer);
        PlayerPrefs.SetInt("TimeGameTimer", TimeGameTimer);
        PlayerPrefs.SetInt("GoldPinNumber", GoldPinNumber);
        PlayerPrefs.SetInt("highScore", highScore);
        PlayerPrefs.SetInt("m_Ranking", m_Ranking);
        PlayerPrefs.SetInt("iLang", iLangCode);
        PlayerPrefs.SetInt("noad", 1);
        PlayerPrefs.SetInt("RubyBuyCount", iRubyBuyCount_);
        PlayerPrefs.SetInt("RubyGainCount", iRubyGainCount_);
        PlayerPrefs.SetInt("RubyUseCount", iRubyUseCount_);
        PlayerPrefs.SetInt("TimeGameRetry", iTimeGameRetryCount);
        PlayerPrefs.SetInt("iTutoItemReceived", iTutoItemReceived);

        PlayerPrefs.SetInt("FBFriendCount", iFacebookFriendCount_);
        PlayerPrefs.SetInt("RetryCount", iRetryCount_);
        PlayerPrefs.SetInt("HelpQuestClearCount", iHelpQuestClearCount_);
        PlayerPrefs.SetInt("HelpQuestTodayCount", iHelpQuestTodayCount_);
        PlayerPrefs.SetInt("ProfileNoticeComplete", iProfileNoticeComplete_);

        if (b_BGX == false)
        {
            PlayerPrefs.SetInt("b_BGX", 0);
        }
        else
        {
            PlayerPrefs.SetInt("b_BGX", 1);
        }

        if (b_SBGX == false)
        {
            PlayerPrefs.SetInt("b_SBGX", 0);
        }
        else
        {
            PlayerPrefs.SetInt("b_SBGX", 1);
        }

        SaveData();
    }

    /// <summary>
    /// Going to the background cancels reminders, saves state and pauses the running game; coming
    /// back closes purchase popups and reloads everything through OpenData, which charges the time
    /// spent away to each countdown.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        // Pause events before the first OpenData are ignored, so half-set fields are never saved
        // over good data.
        if (b_Loading == false) return;

        if (pause == true)
        {
            // The same IDs that the quit handler schedules are cancelled here, so reminders from
            // an earlier quit do not fire while the player is back in the game.
            EtceteraAndroid.cancelNotification(0);
            EtceteraAndroid.cancelNotification(1);
            EtceteraAndroid.cancelNotification(2);
            EtceteraAndroid.cancelNotification(6);
            EtceteraAndroid.cancelNotification(7);

            PlayerPrefs.SetString("lastTime", GetCurTime().Ticks.ToString());

            PlayerPrefs.SetInt("Runway", RunWayCount);
            PlayerPrefs.SetInt("CardTimer", CardTimer);
            PlayerPrefs.SetInt("SwimTimer", SwimTimer);
            PlayerPrefs.SetInt("BoxGameTimer", BoxGameTimer);
            PlayerPrefs.SetInt("XmasTimer", XmasOneAdayTimer);
            PlayerPrefs.SetInt("TimeGameTimer", TimeGameTimer);
            PlayerPrefs.SetInt("GoldPinNumber", GoldPinNumber);
            PlayerPrefs.SetInt("highScore", highScore);
            PlayerPrefs.SetInt("m_Ranking", m_Ranking);
            PlayerPrefs.SetInt("iLang", iLangCode);
            PlayerPrefs.SetInt("RubyBuyCount", iRubyBuyCount_);
            PlayerPrefs.SetInt("RubyGainCount", iRubyGainCount_);
            PlayerPrefs.SetInt("RubyUseCount", iRubyUseCount_);
            PlayerPrefs.SetInt("TimeGameRetry", iTimeGameRetryCount);
            PlayerPrefs.SetInt("iTutoItemReceived", iTutoItemReceived);

            PlayerPrefs.SetInt("FBFriendCount", iFacebookFriendCount_);
            PlayerPrefs.SetInt("RetryCount", iRetryCount_);
            PlayerPrefs.SetInt("HelpQuestClearCount", iHelpQuestClearCount_);
            PlayerPrefs.SetInt("HelpQuestTodayCount", iHelpQuestTodayCount_);
            PlayerPrefs.SetInt("ProfileNoticeComplete", iProfileNoticeComplete_);

            SaveData();

            // Calls Option.Btn_Stop only where the game is still in play: in three minigame scenes
            // only when their GameOver flag is false, in the Store based on the review and
            // MoreApps check, and in any other scene whenever the Option object exists.
            if (GameObject.Find("Option") != null)
            {
                if (Application.loadedLevelName == "BoxGameScene")
                {
                    if (MonoSingleton<BoxGameManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "CardScene")
                {
                    if (MonoSingleton<CardManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "PoolGameScene")
                {
                    if (MonoSingleton<PoolGameManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "Store")
                {
                    if (GameObject.Find("Review(Clone)") == null || MonoSingleton<StoreManager>.inst.MoreApps.activeSelf == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else
                {
                    GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                }
            }

            // SellTime becomes the longest remaining shop countdown, for the reminder with ID 6;
            // all slots at 0 leave it at 0, and no reminder is scheduled for it.
            SellTime = 0;

            foreach (ShopEntry shopEntry in ShopInfo)
            {
                if (shopEntry.ShopTime > SellTime)
                {
                    SellTime = shopEntry.ShopTime;
                }
            }
        }
        else
        {
            if (GoldPinBoard.activeSelf)
            {
                GoldPinPopOff();
            }

            if (InAppBoard.activeSelf)
            {
                InAppBoardOff();
            }

            // Reloading takes the timers from the values saved at pause and subtracts the seconds
            // away, because Update did not tick during the pause.
            OpenData();

            if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
            {
                // In the game scenes the pause overlay is shown on return unless the DDUNG object
                // is already active.
                if (MonoSingleton<GameManager1>.inst.GameOption.DDUNG.activeSelf == false)
                {
                    MonoSingleton<GameManager1>.inst.GameOption.pause.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Sells the finished outfit into the first open slot without a pending sale. If there is none,
    /// it offers to buy the first slot that is not yet open; if every slot is open and busy, it
    /// shows the no-sell notice.
    /// </summary>
    public void ClothSell()
    {
        LeanTween.scale(MonoSingleton<GameManager1>.inst.SuccessBoard.gameObject, Vector3.forward, 0.2f);

        foreach (ShopEntry shopEntry in ShopInfo)
        {
            if (shopEntry.ShopOpenCount >= 4 && shopEntry.ShopMoney == 0)
            {
                int Gold = SelectMoney;

                // Slot upgrades add gold: with SelectMoney 2000, a slot at level 6 gets 2000 +
                // 3000 = 5000, and a slot at 4 gets only the base 2000.
                switch (shopEntry.ShopOpenCount)
                {
                    case 5:
                        Gold += 1000;
                        break;
                    case 6:
                        Gold += 3000;
                        break;
                    case 7:
                        Gold += 5000;
                        break;
                }

                // The sale records the current stage and stage level, the gold and SelectTime
                // seconds; Update then counts ShopTime down because ShopMoney is now non-zero.
                shopEntry.ClothData = MonoSingleton<LevelManager>.inst.Stage();
                shopEntry.ClothNumber = MonoSingleton<LevelManager>.inst.StageLevel();
                shopEntry.ShopMoney = Gold;
                shopEntry.ShopTime = SelectTime;

                // The coroutine is started by name, so it must exist on GameManager1 with exactly
                // this name.
                MonoSingleton<GameManager1>.inst.StartCoroutine("BtnBack");

                return;
            }
        }

        foreach (ShopEntry shopEntry in ShopInfo)
        {
            if (shopEntry.ShopOpenCount < 4)
            {
                // ShopNum is parsed to give the index BuyShop uses; this works because each
                // entry's ShopNum equals its position.
                SelectShop = int.Parse(shopEntry.ShopNum);

                StoreSelling.SetActive(true);
                BlackBoard.SetActive(true);

                return;
            }
        }

        MonoSingleton<GameManager1>.inst.NoSell.SetActive(true);
    }

    /// <summary>
    /// The price depends on the slot's open count: 0 opens the slot for 50 rubies, and 4, 5 and 6
    /// upgrade it to 5, 6 and 7 for 20, 50 and 100 rubies. Only opening is offered in the game
    /// scenes; upgrades are Store-only. Without enough rubies, the ruby shop opens instead.
    /// </summary>
    IEnumerator BuyShop()
    {
        if (GetShopOpenCount(SelectShop) == 0)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 50)
                {
                    // The buy button's collider is off during the 0.5 s ruby animation, so a
                    // second tap cannot charge twice.
                    Btn_buyshop.collider.enabled = false;
                    TDGAItem.OnPurchase("StorePurchase", 1, 50f);
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-50);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25F), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);

                    SetShopOpenCount(SelectShop, 4);
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].OpenShop());
                }
                else
                {
                    InAppBoardOn();
                    StoreSelling.SetActive(false);
                }
            }
            if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
            {
                // In the game scenes a purchase already running ends this call at once; the same
                // flag makes CloseBuyShop ignore Escape until the purchase finishes.
                if (b_BuyShopping) yield break;

                if (MonoSingleton<DataSave>.inst.RubyNum() >= 50)
                {
                    b_BuyShopping = true;

                    Btn_buyshop.collider.enabled = false;
                    TDGAItem.OnPurchase("StorePurchase", 1, 50f);
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-50);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25F), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);

                    // The store fix-up coroutine gets 7.5 seconds before the slot is marked open.
                    StartCoroutine(SBManager.GameFixStore());
                    yield return new WaitForSeconds(7.5f);
                    b_BuyShopping = false;

                    SetShopOpenCount(SelectShop, 4);
                    // With the slot now at 4 and holding no sale, ClothSell's first pass finds it
                    // and places the outfit right away.
                    ClothSell();
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
        else if (GetShopOpenCount(SelectShop) == 4)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 20)
                {
                    Btn_buyshop.collider.enabled = false;
                    TDGAItem.OnPurchase("StoreUpgrade1", 1, 20f);
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-20);
                    MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25F), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    SetShopOpenCount(SelectShop, 5);
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }

        }
        else if (GetShopOpenCount(SelectShop) == 5)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 50)
                {
                    Btn_buyshop.collider.enabled = false;
                    TDGAItem.OnPurchase("StoreUpgrade2", 1, 50f);
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-50);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25F), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    SetShopOpenCount(SelectShop, 6);
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }

        }
        else if (GetShopOpenCount(SelectShop) == 6)
        {
            if (Application.loadedLevelName == "Store")
            {

                if (MonoSingleton<DataSave>.inst.RubyNum() >= 100)
                {
                    Btn_buyshop.collider.enabled = false;
                    TDGAItem.OnPurchase("StoreUpgrade3", 1, 100f);
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-100);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25F), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    SetShopOpenCount(SelectShop, 7);
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
    }

    /// <summary>
    /// The ruby shop is reached through the ShopBoard found in Awake.
    /// </summary>
    public void InAppBoardOn()
    {
        ShopBoard.GetComponent<ShopScript>().OpenRubyShopClicked();
    }

    /// <summary>
    /// In the game scenes, while the reset board is open, the popup's position goes through
    /// sZ(-35F) before it is hidden.
    /// </summary>
    public void InAppBoardOff()
    {
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.Reset.activeSelf)
            {
                InAppBoard.transform.position = InAppBoard.transform.position.sZ(-35F);
            }
        }

        // BlackBoard is the shared dimmer: it stays, moved to the origin, while the purchase or
        // item board is still open beneath, and is hidden otherwise.
        if (StoreSelling.activeSelf || ItemBoard.activeSelf)
        {
            BlackBoard.transform.position = Vector3.zero;
        }
        else
        {
            BlackBoard.SetActive(false);
        }

        InAppBoard.SetActive(false);
    }

    /// <summary>
    /// Setting the time scale to 0 stops scaled-time gameplay while the item board is open;
    /// ItemBoardOff sets it back to 1.
    /// </summary>
    public void ItemBoardOn()
    {
        Time.timeScale = 0f;

        BlackBoard.SetActive(true);
        ItemBoard.SetActive(true);
    }

    /// <summary>
    /// In the Store the item shop slides out over 0.5 s and StoreItemBoardOff hides the boards when
    /// the tween ends; elsewhere they are hidden at once.
    /// </summary>
    public void ItemBoardOff()
    {
        Time.timeScale = 1f;

        if (Application.loadedLevelName == "Store")
        {
            LeanTween.move(MonoSingleton<StoreManager>.inst.ITEMSHOP.gameObject, new Vector3(0f, -18.5f, 62f), 0.5f).setOnComplete(StoreItemBoardOff);
        }
        else
        {
            BlackBoard.SetActive(false);
            ItemBoard.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the boards, puts ItemBoard back under this object at a fixed local position, and turns
    /// off the item shop's mesh so it is not drawn.
    /// </summary>
    void StoreItemBoardOff()
    {
        BlackBoard.SetActive(false);

        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        ItemBoard.SetActive(false);

        ItemBoard.transform.parent = transform;
        ItemBoard.transform.localPosition = new Vector3(0f, 1f, -30f);
        MonoSingleton<StoreManager>.inst.ITEMSHOP.GetComponent<MeshRenderer>().enabled = false;
    }

    /// <summary>
    /// Any purchase still in progress blocks closing. In the game scenes the level-up text comes
    /// back and the success board scales back to full size, undoing the shrink at the start of
    /// ClothSell.
    /// </summary>
    void CloseBuyShop()
    {
        if (b_BuyShopping) return;

        BlackBoard.SetActive(false);
        StoreSelling.SetActive(false);

        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            MonoSingleton<GameManager1>.inst.LevelUpText.SetActive(true);
            LeanTween.scale(MonoSingleton<GameManager1>.inst.SuccessBoard, Vector3.one, 0.2f);
        }
    }

    public void OpenBuyShop()
    {
        BlackBoard.SetActive(true);
        StoreSelling.SetActive(true);

        // The opening sound plays only while b_SBGX is false, the same check the four sound
        // methods below use.
        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.Play();
        }
    }

    public void GoldPopUp()
    {
        ShopBoard.GetComponent<ShopScript>().OpenGoldShopClicked();
    }

    /// <summary>
    /// When the gold shop was opened from the mission flow, which missionStart marks, closing it
    /// reopens the mission purchase board and clears the flag.
    /// </summary>
    public void GoldPopOff()
    {
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.Reset.activeSelf)
            {
                GoldBoard.transform.position = GoldBoard.transform.position.sZ(-30F);
            }
        }

        GoldBoard.SetActive(false);
        BlackBoard.SetActive(false);

        if (missionStart == true)
        {
            MonoSingleton<StoreManager>.inst.MissionBuyBoard.SetActive(true);
            missionStart = false;
        }
    }

    public void GoldPinPopUp()
    {
        BlackBoard.SetActive(true);
        GoldPinBoard.SetActive(true);
    }
    public void GoldPinPopOff()
    {
        GoldPinBoard.SetActive(false);
        BlackBoard.SetActive(false);
    }

    public DateTime cUTCTime_ = DateTime.UtcNow;
    public DateTime cRecordTime_ = DateTime.Now;

    public Hashtable cEventFlag_ = new Hashtable();
    public int iDollEventMultiplier_ = 1;

    /// <summary>
    /// DateTime.MinValue means no saved daily ruby info; LoadDailyRubyInfo replaces these values
    /// only when the key exists.
    /// </summary>
    public DateTime tDailyRubyStart_ = DateTime.MinValue;
    public DateTime tDailyRubyExpire_ = DateTime.MinValue;
    public DateTime tDailyRubyUpdate_ = DateTime.MinValue;

    /// <summary>
    /// The JSON holds three date strings written by SaveDailyRubyInfo. DateTime.ToString and
    /// DateTime.Parse both use the current culture and drop fractional seconds, so the values are
    /// read back at whole-second precision.
    /// </summary>
    public void LoadDailyRubyInfo()
    {
        string sJsonDailyRubyInfo = PlayerPrefs.GetString("DailyRubyInfo", string.Empty);
        if (sJsonDailyRubyInfo != string.Empty)
        {
            Hashtable cDailyRubyInfo = JSON.JsonDecode(sJsonDailyRubyInfo) as Hashtable;

            tDailyRubyStart_ = DateTime.Parse(cDailyRubyInfo["StartDate"].ToString());
            tDailyRubyExpire_ = DateTime.Parse(cDailyRubyInfo["ExpireDate"].ToString());
            tDailyRubyUpdate_ = DateTime.Parse(cDailyRubyInfo["LastUpdate"].ToString());
        }
    }

    /// <summary>
    /// Saved both to PlayerPrefs and to the remote store, so loading reads the same JSON shape.
    /// </summary>
    public void SaveDailyRubyInfo()
    {
        Hashtable cDailyRubyInfo = new Hashtable();
        cDailyRubyInfo.Add("StartDate", tDailyRubyStart_.ToString());
        cDailyRubyInfo.Add("ExpireDate", tDailyRubyExpire_.ToString());
        cDailyRubyInfo.Add("LastUpdate", tDailyRubyUpdate_.ToString());

        string sJsonDailyRubyInfo = JSON.JsonEncode(cDailyRubyInfo);
        PlayerPrefs.SetString("DailyRubyInfo", sJsonDailyRubyInfo);

        LormeroSocial.instance.SetValue("DailyRubyInfo", sJsonDailyRubyInfo, LocalOrOnline._Both);
    }

    public AudioClip ClickAudio;
    public AudioClip FailAudio;
    public AudioClip CashAudio;
    public AudioClip GiftAudio;
    public bool b_GameClear;

    public int m_AdOnCount;

    public bool b_BonusChance;
    public int BonusText;
    public bool b_BonusChangeGoldpin;

    public bool b_rubyGoldpin;

    public int iTutoItemReceived;

    public int ClearLevel;

    public int iRubyBuyCount_;
    public int iRubyGainCount_;
    public int iRubyUseCount_;
    public int iCurPlayLevel_;
    public int iProfileNoticeComplete_;

    public int iNewYearEventState_;
    public int iDollEventState_;
    public bool bGoldPinChanged_;

    public int iGainDollEventPoint_;
    public int iLastSendLogPoint_;

    public int iFacebookFriendCount_;
    public int iRetryCount_;

    public int iHelpQuestClearCount_;
    public int iHelpQuestTodayCount_;

    /// <summary>
    /// Each of the four one-shot sounds plays on this object's AudioSource and only while b_SBGX is
    /// false.
    /// </summary>
    public void FailaudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(FailAudio);
        }
    }

    public void ClickaudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(ClickAudio);
        }
    }

    public void CashAudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(CashAudio);
        }
    }

    public void GiftAudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(GiftAudio);
        }
    }

    /// <summary>
    /// Serializable so BinaryFormatter can write the star list into "SaveStar".
    /// </summary>
    [Serializable]
    public class StarEntry
    {
        public int StarNum;
    }

    /// <summary>
    /// One shop slot, serialized as part of the "ShopInfo" list. ShopOpenCount is 0 for a slot not
    /// yet bought, 4 once open, and 5 to 7 after upgrades; a non-zero ShopMoney marks a pending
    /// sale and ShopTime holds its seconds left.
    /// </summary>
    [Serializable]
    public class ShopEntry
    {
        public string ShopNum;
        public int ShopOpenCount;
        public int ShopTime;
        public int ShopMoney;
        public int ClothData;
        public int ClothNumber;
        public int Dealings = 3;
    }


    /// <summary>
    /// Saved as 0 or 1 ints; b_SBGX set to true stops the sounds in this class, and b_PUSHX set to
    /// true makes the quit handler cancel reminders instead of scheduling them.
    /// </summary>
    public bool b_PUSHX;
    public bool b_SBGX;
    public bool b_BGX;

    public bool missionStart;
    public bool RunwayStart;
    public bool b_MissionBoard;

    /// <summary>
    /// The countdown fields here and below are whole seconds: Update lowers them once per second
    /// and OpenData subtracts offline time.
    /// </summary>
    public int CardTimer;
    public int SwimTimer;
    public GameObject Btn_buyshop;
    public int TimeGameTimer;
    public ShopBoardManager SBManager;
    public int highScore;
    /// <summary>
    /// True while a game-scene purchase runs; it blocks a second BuyShop run and CloseBuyShop.
    /// </summary>
    public bool b_BuyShopping;
    public int iLangCode;

    public tk2dFontData TextFontData;

    public int BoxGameTimer;

    public int XmasOneAdayTimer;

    /// <summary>
    /// Sums StarNum over every level entry; an empty list gives 0.
    /// </summary>
    public int AllStarCheck()
    {
        int StarInfoCount = 0;

        foreach (StarEntry StarEntry in StarCount)
        {
            StarInfoCount += StarEntry.StarNum;
        }

        return StarInfoCount;
    }

    /// <summary>
    /// Set at the end of OpenData and checked first in OnApplicationPause.
    /// </summary>
    public bool b_Loading;

    /// <summary>
    /// fLastTick_ is the realtimeSinceStartup reading from the previous frame, and fDelta_ the
    /// seconds gathered since the base time last moved.
    /// </summary>
    protected float fLastTick_;
    protected float fDelta_;

    /// <summary>
    /// Longest pending shop countdown at the last pause, read by the quit handler's reminder with
    /// ID 6.
    /// </summary>
    int SellTime;
}
