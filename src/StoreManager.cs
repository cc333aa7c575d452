/*
 * Runs the store hub scene. Awake hides optional buttons and boards. The Start coroutine reports a
 * saved unfinished level, sets up the first shop for new players, picks background music and wires
 * every shop click to FastSell. After timed waits it opens reward, profile or tutorial screens.
 * Button handlers open or close boards behind the shared BackBoard, or call StartLoading to save
 * and switch scenes. A mission purchase runs through Btn_MissionBuyBoardOn, which fills the price
 * digits and stage image, then Btn_BuyStage, which spends BuyCloth and calls Btn_Academy to load a
 * game scene. The public Starting flag is set once a stage load begins, and the buy and exit
 * handlers then return early.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using BraroRa;
using Time = UnityEngine.Time;
using Holoville.HOTween;

/// <summary>
/// Its own handlers and other code reach it through MonoSingleton&lt;StoreManager&gt;.inst. Most
/// state it reads and writes lives in the DataSave singleton rather than in its own fields.
/// </summary>
public class StoreManager : MonoSingleton<StoreManager> {
    public GameObject MissionBoard;
    public GameObject MissionBuyBoard;
    public tk2dSprite MissionBuyDDungImg;

    /// <summary>
    /// Holds the scene load handle from StartLoading. It is kept so the coroutine can yield on it
    /// until the load completes.
    /// </summary>
    private AsyncOperation async;
	
	/// <summary>
	/// Remembers the stage entry passed to Btn_MissionBuyBoardOn. Its name is also copied into
	/// DataSave.MissionContents.
	/// </summary>
	public ContentsScipts BuyMissionStage;
    public GameObject Loading;
	public StoreFastSell StoreFastBoard;
    public int SelectShop;
    public ShopManager[] Shop;
    public tk2dUIProgressBar RunWayBtn;

    public GameObject BackBoard;
    public CardGame CardGameManager;

    /// <summary>
    /// Holds the price digit sprites, with index 0 as the ones digit and higher indices for higher
    /// places. The fill code touches indices up to 5, so the array needs at least six entries.
    /// Prices of 100000 or more match no branch, so every digit stays shown with the sprites it
    /// already had.
    /// </summary>
    public tk2dSprite[] PlayMoney;

	public tk2dSpriteAnimator Cloud;

    public AudioClip[] BGM;
    public AudioClip GaugeUpClip;

    public GameObject TitleCloud;
    public AudioClip ShopOpen;
    public GameObject ShopBox;
    public RankGame RankGameScript;
    public GameObject Car;

    public AudioClip WindowAudio;
	public GameObject FreeOfferwel;
    public GameObject FreeRoullet;
	public GameObject FreeHand;
    public GameObject BonusRouletteBoard;
    public GameObject MoreApps;
    public GameObject GooglePlayServices;
    public GameObject FaceBookObject;
	public GameObject FacebookButton;
    public Transform ITEMSHOP;
    public GameObject NewYearEvent;
    public GameObject DollEventObject;
    public GameObject DollEventButton;
    public GameObject GooglePlayButton;
    public GameObject TalkButton;
    public GameObject PostDDung;
    public GameObject CardLevelBoard;
    public GameObject ChinaUI;
    public GameObject AttendBoard;
    public GameObject FriendBoard;

    public GameObject ShopInfoTuto;

    public GameObject StarBoard;
    public tk2dTextMesh FullShopNoti;
    public GameObject FullShopNotiObject;

    tk2dSpriteCollectionData CollectionData;
    string CollectionName;

    /// <summary>
    /// Static, so it keeps counting across store scene reloads. Start adds one after its last wait.
    /// </summary>
    private static int RubyEventCount = 0;

    public tk2dSprite[] RunwayMissionCount;

    public GameObject AcademyBtn;

    /// <summary>
    /// Callers start this by name with StartCoroutine(string, value), which is how the scene name
    /// is passed in. StopCoroutine("ShowAdmob") only stops coroutines that were started with that
    /// same string name. The 0.4 s wait comes before the save, so effects started by the caller
    /// keep running during it. The 1 s wait afterwards keeps the loading screen up before the load
    /// begins.
    /// </summary>
    private IEnumerator StartLoading(string SceneName)
    {
        yield return new WaitForSeconds(0.4f);
        StopCoroutine("ShowAdmob");
        MonoSingleton<DataSave>.inst.GameSave();
        Loading.SetActive(true);
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(1.0f);
        async = Application.LoadLevelAsync(SceneName);

        // Yielding the AsyncOperation resumes this coroutine only after the scene load completes.
        yield return async;
    }
    /// <summary>
    /// Resets timeScale to 1, because WaitForSeconds in Start and StartLoading uses scaled time and
    /// would stall if another scene had left it at 0.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1.0f;

        // When a bonus chance is pending, the roulette and hand are shown. FreeOfferwel is hidden
        // here and hidden again below either way.
        if (MonoSingleton<DataSave>.inst.b_BonusChance)
        {
            FreeHand.SetActive(true);
            FreeRoullet.SetActive(true);
            FreeOfferwel.SetActive(false);
        }

        // Replaces the inspector reference with a scene lookup. GameObject.Find returns only
        // active objects, so the lookup must run before the object is hidden. If no active match
        // exists the field becomes null, and every later use checks for that. Start may show the
        // tutorial again later for a player at ClearLevel 1.
        ShopInfoTuto = GameObject.Find("ShopInfoTuto");
        if(ShopInfoTuto != null) ShopInfoTuto.SetActive(false);


        if(FacebookButton != null){
            FacebookButton.SetActive(false);
        }
       
        if(GooglePlayButton != null){
            GooglePlayButton.SetActive(false);
        }
      
        if(TalkButton != null){
            TalkButton.SetActive(false);
        }
      
		if(PostDDung != null){
            PostDDung.SetActive(false);
        }

		if(FreeOfferwel != null){
			FreeOfferwel.SetActive(false);
		}

		if(FaceBookObject != null){
			FaceBookObject = null;
		}

        if (CardLevelBoard != null)
        {
            CardLevelBoard.SetActive(false);
        }

        // Nothing here hides DollEventButton, so when these conditions fail it keeps whatever
        // state the scene gave it.
        if (MonoSingleton<DataSave>.inst.iDollEventState_ > 0)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || MonoSingleton<DataSave>.inst.iLangCode == 2)
            {
                DollEventButton.SetActive(true); 
            }
        }
    }
    /// <summary>
    /// Transform.Find returns null when no child named ShopBoard exists under the DataSave object,
    /// and the chained GetComponent call would then throw.
    /// </summary>
    void ITEMSHOPOPEN()
    {
        MonoSingleton<DataSave>.inst.transform.Find("ShopBoard").GetComponent<ShopScript>().OpenItemShopClicked();
    }
    void ShopBoardOpen()
    {
        MonoSingleton<DataSave>.inst.transform.Find("ShopBoard").GetComponent<ShopScript>().OpenButtonClicked();
    }
	void AdmobOn(){
		if (Application.internetReachability != NetworkReachability.NotReachable) {		
			int noad = PlayerPrefs.GetInt ("noad", 0);
			if (noad != 1) {
			}
		}
	}
    /// <summary>
    /// Start calls this when DataSave.b_MissionBoard is set. Unlike AcaMissionBoardOn, it plays no
    /// button sound.
    /// </summary>
    void Btn_AcademySchool()
    {
        BackBoard.SetActive(true);   
        MissionBoard.SetActive(true);
    }
    public void AcaMissionBoardOn()
    {
        BtnaudioPlay();
        BackBoard.SetActive(true);
        MissionBoard.SetActive(true);
    }

    public bool Starting;
    /// <summary>
    /// Loads the stage scene: levels 273 and above use GameScene2 and lower ones use GameScene, so
    /// Level() 272 gives GameScene. If Starting is already true it waits 1 s and then carries on
    /// anyway. Setting Starting makes Btn_BuyStage and Btn_MissionBuyBoardExit ignore further
    /// clicks.
    /// </summary>
    IEnumerator Btn_Academy()
    {
        if (Starting)
        {
            yield return new WaitForSeconds(1.0f);
        }
        Starting = true;
        if (MonoSingleton<LevelManager>.inst.Level() >= 273)
        {
            StartCoroutine("StartLoading", "GameScene2");
        }
        else
        {
            StartCoroutine("StartLoading", "GameScene");
        }
    }
    public void Btn_MissionBoardExit()
    {
        BtnaudioPlay();
        BackBoard.SetActive(false);
        // Also hides the BlackBG held by the board's MissionBoardManager before the board itself
        // is deactivated.
        MissionBoard.GetComponent<MissionBoardManager>().BlackBG.SetActive(false);
        MissionBoard.SetActive(false);
    }

    public void Btn_MapOn()
    {
        BtnaudioPlay();
        BackBoard.SetActive(true);
        // Each call creates a new RunwayMap instance. Nothing here keeps or destroys it.
        Instantiate(Resources.Load("RunwayMap") as GameObject);
    }
    public void Start_Runway()
    {
        StartCoroutine("StartLoading", "RunwayScene");
    }

    public void Go_BoxGame()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // A SpeedBoard key of 0, or a missing key, shows the tutorial prefab instead of loading.
        // BoxGameGo is the direct load path that skips this check.
        if (PlayerPrefs.GetInt("SpeedBoard", 0) == 0)
        {
            Instantiate(Resources.Load("TutoBoardSpeed"));
        }
        else
        {
            StartCoroutine("StartLoading","BoxGameScene");
        }
    }
    public void BoxGameGo()
    {
        StartCoroutine("StartLoading", "BoxGameScene");
    }

    public void TimeGame()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // Follows the same tutorial-gate pattern as Go_BoxGame, using the RanBoard key, with
        // TimeGameGO as the direct path.
        if (PlayerPrefs.GetInt("RanBoard", 0) == 0)
        {
            Instantiate(Resources.Load("TutoBoardRank"));
        }
        else
        {
            StartCoroutine("StartLoading", "TimeGame");
        }
    }

    public void TimeGameGO()
    {
        StartCoroutine("StartLoading", "TimeGame");
    }

    public void Go_Card()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // OnEnable is called by hand before the tutorial check, so it runs even when only the
        // tutorial board appears.
        CardGameManager.OnEnable();
        if (PlayerPrefs.GetInt("MemBoard", 0) == 0)
        {
            Instantiate(Resources.Load("TutoBoardMem"));
        }
        else
        {
            BackBoard.SetActive(true);
            CardLevelBoard.SetActive(true);
        }
    }

    public void CardGameGO()
    {
        BackBoard.SetActive(true);
        CardLevelBoard.SetActive(true);
    }

    void GoldPopUpOn()
    {
        // In the Store scene, the gold popup is suppressed while the fast-sell board is open or
        // coins are still moving. In any other scene it always opens.
        if (Application.loadedLevelName == "Store")
        {
            if (MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
            {
                return;
            }
            if (MonoSingleton<MoneyInfo>.inst.b_CoinMove)
            {
                return;
            }
        }
        MonoSingleton<DataSave>.inst.GoldPopUp();
    }
    /// <summary>
    /// Data selects the sprite collection and is zero-based, so Data 0 loads DDUNG01 and Data 9
    /// loads DDUNG10. DDungNum is the sprite id inside that collection. BuyStage is remembered for
    /// the purchase, and each call also raises m_AdOnCount by one.
    /// </summary>
    public void Btn_MissionBuyBoardOn(int Data, int DDungNum, ContentsScipts BuyStage)
    {
        MonoSingleton<DataSave>.inst.m_AdOnCount++;
        BackBoard.SetActive(true);
        BuyMissionStage = BuyStage;
        int noAdshop = 0;

        for (int i = 0; i < MonoSingleton<DataSave>.inst.ShopInfo.Count; i++)
        {
            // Counts shops whose open count is at least 4.
            if (MonoSingleton<DataSave>.inst.GetShopOpenCount(i) >= 4)
            {
                noAdshop++;
            }
        }

        int z = 0;
        // Counts, among shop indices 0 to noAdshop - 1, those holding non-zero money. The notice
        // ends up shown only if z equals noAdshop on the last pass. For example, with noAdshop 2
        // and money 5 then 0, z ends at 1 and the notice is hidden. With noAdshop 0 the loop never
        // runs and the notice keeps its previous state.
        for (int i = 0; i < noAdshop; i++)
        {
            if (MonoSingleton<DataSave>.inst.GetShopMoney(i) != 0)
            {
                z++;
            }
            if (z == noAdshop)
            {
                FullShopNotiObject.SetActive(true);
            }
            else
            {
                FullShopNotiObject.SetActive(false);
            }
        }
        MonoSingleton<DataSave>.inst.MissionContents = BuyStage.name;
        // Zero-pads the name to two digits: Data 3 gives DDUNG04 and Data 12 gives DDUNG13.
        if (Data < 9)
        {
            CollectionName = "DDUNG0" + (Data + 1);
        }
        else
        {
            CollectionName = "DDUNG" + (Data + 1);
        }
        CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
        MissionBuyDDungImg.SetSprite(CollectionData, DDungNum);

        int Money = MonoSingleton<DataSave>.inst.BuyCloth;

        // All digits are switched back on first, because a shorter price shown earlier may have
        // hidden some of them.
        for(int i = 0; i < PlayMoney.Length; i++)
        {
            PlayMoney[i].gameObject.SetActive(true);
        }
        // Picks each digit by place value, and each sprite name is the digit followed by y. For
        // example, 1000 takes the second branch: PlayMoney[3] shows 1, indices 2, 1 and 0 show 0,
        // and index 4 and above are hidden.
        if (Money < 1000)
        {
            for(int i = 3; i < PlayMoney.Length; i++)
            {
                PlayMoney[i].gameObject.SetActive(false);
            }
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName((Money / 100) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y");   
        }
        else if (Money < 10000)
        {
            for (int i = 4; i < PlayMoney.Length; i++)
            {
                PlayMoney[i].gameObject.SetActive(false);
            }
            PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName((Money / 1000) + "y");
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(((Money / 100) % 10) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y"); 
        }
        else if (Money < 100000)
        {
            PlayMoney[5].gameObject.SetActive(false);
            PlayMoney[4].spriteId = PlayMoney[4].GetSpriteIdByName((Money / 10000) + "y");
            PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(((Money / 1000) % 10) + "y");
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(((Money / 100) % 10) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y"); 
        }
        MissionBoard.SetActive(false);
		
		// Plays the DataSave audio source only when b_SBGX is false, the same flag BtnaudioPlay
		// checks before playing button sounds.
		if(!MonoSingleton<DataSave>.inst.b_SBGX){		
			MonoSingleton<DataSave>.inst.audio.Play();
		}

        // While the full-shop notice is active the buy board stays hidden, and FullshopnotiOff
        // reveals it later. Otherwise a new StarBoard instance is parented under the buy board at
        // half scale.
        if (FullShopNotiObject.activeSelf)
        {
            MissionBuyBoard.SetActive(false);
        }
        else
        {
            MissionBuyBoard.SetActive(true);
            StarBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
            StarBoard.transform.parent = MissionBuyBoard.transform;
            (StarBoard.transform.localScale) = new Vector3(0.5f, 0.5f, 1.0f);
            StarBoard.transform.localPosition = Vector3.zero.sYZ(-5f, -2f);
        }
    }
    public void Btn_MissionBuyBoardExit(){
		// Ignored once a purchase has set Starting, so the board cannot be closed while a stage
		// load is under way.
		if (Starting)
		{
			return;
		}
        MissionBuyBoard.SetActive(false);
        Resources.UnloadUnusedAssets();
		MissionBoard.SetActive(true);
	}

    /// <summary>
    /// Needs MoneyNum to be at least BuyCloth, so 1000 against a price of 1000 is enough. On
    /// success it sets Starting, starts MoneyInfo.CoinMoving toward a fixed point, subtracts
    /// BuyCloth, and starts Btn_Academy. Because Starting is already true, Btn_Academy first waits
    /// 1 s before StartLoading adds its own waits.
    /// </summary>
    void Btn_BuyStage()
    {
        if (Starting)
        {
            return;
        }
		if(MonoSingleton<DataSave>.inst.MoneyNum() >= MonoSingleton<DataSave>.inst.BuyCloth)
		{
            Starting = true;
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position, new Vector3(-0.2f, -14.5f, -35.0f)));
			MonoSingleton<MoneyInfo>.inst.MoneyChange(-MonoSingleton<DataSave>.inst.BuyCloth);
            StartCoroutine("Btn_Academy");
        }
		else
        {
            // Without enough money it closes the buy board and both backgrounds, then sets
            // missionStart before opening the gold popup.
            BackBoard.SetActive(false);
            MonoSingleton<MissionBoardManager>.inst.BlackBG.SetActive(false);
            MissionBuyBoard.SetActive(false);
            MonoSingleton<DataSave>.inst.missionStart = true;
            MonoSingleton<DataSave>.inst.GoldPopUp();
	        return;
		}
    }
	/// <summary>
	/// Endless loop started once from Start. It plays the cloud animation for 0.6 s, then hides and
	/// resets it, waits a random 0.1 to 1 s, and shows it again. It ends only when this object is
	/// destroyed or its GameObject is deactivated.
	/// </summary>
	IEnumerator cloudEvent()
	{
		while (true)
		{
			Cloud.Play();
			yield return new WaitForSeconds(0.6f);
			Cloud.gameObject.SetActive(false);
			Cloud.StopAndResetFrame();
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1f));
			Cloud.gameObject.SetActive(true);
		}
	}
    int[] LevelList = new int[5];

    public int ClearLevel;

    /// <summary>
    /// Unity runs this after Awake. The setup before the first yield happens on the first frame;
    /// the reward and profile checks come after 1 s, the tutorial after 1.5 s, and the title cloud
    /// is hidden after 1.7 s.
    /// </summary>
    IEnumerator Start()
    {
        ClearLevel = MonoSingleton<DataSave>.inst.ClearLevel;

        int iLastPlayLevel = PlayerPrefs.GetInt("CurPlayLevel", 0);
        // A non-zero saved CurPlayLevel is sent once as a StageCrash log with the device id, then
        // reset to 0 both in PlayerPrefs and through LormeroSocial. With no network the value is
        // kept and checked on a later visit.
        if (iLastPlayLevel != 0 && Application.internetReachability != NetworkReachability.NotReachable)
        {
            Hashtable cJson = new Hashtable();  // 보낼 Json
            cJson.Add("LogType", "StageCrash");
            cJson.Add("UDID", SystemInfo.deviceUniqueIdentifier);
            cJson.Add("PlayLevel", iLastPlayLevel);
            BraroRa.Utils.SendLog(cJson);

            PlayerPrefs.SetInt("CurPlayLevel", 0);
            LormeroSocial.instance.SetValue("CurPlayLevel", "0", LocalOrOnline._Both);
        }

        // A shop 0 open count of 0 marks a first-time player. Shop 1 gets the b001 sprite, its
        // buoy and open marker appear, and the car is hidden. The same condition later enables the
        // title cloud collider and creates the Tutorial prefab.
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) == 0)
        {
			Shop[1].MainShop.spriteId = Shop[1].MainShop.GetSpriteIdByName("b001");
            Shop[1].buoy.SetActive(true);
            Shop[1].StoreOpen.gameObject.SetActive(true);
            Car.SetActive(false);
        }
        // Random.Range with int arguments excludes the upper bound, so any index from 0 to
        // BGM.Length - 1 can be chosen.
        audio.clip = BGM[UnityEngine.Random.Range(0, BGM.Length)];
        audio.Play();
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) == 0)
        {
            TitleCloud.GetComponent<Collider>().enabled = true;
        }
        else
        {
            TitleCloud.GetComponent<Collider>().enabled = false;
        }
        // b_MissionBoard asks for the mission board to reopen on arrival. It is cleared below, so
        // only this one visit reopens it.
        if (MonoSingleton<DataSave>.inst.b_MissionBoard)
        {
            TitleCloud.SetActive(false);
            Btn_AcademySchool();
        }

        FullShopNoti.font = MonoSingleton<DataSave>.inst.TextFontData;
        if (MonoSingleton<DataSave>.inst.LanguageData == "eng")
        {
            FullShopNoti.LineSpacing = -0.5f;
        }

        FullShopNoti.SetText(BraroRa.Lang.Get("FULLSHOP_INFO"));

		StartCoroutine("cloudEvent");
        for (int i = 0; i < Shop.Length; i++)
        {
            // Every shop click goes to FastSell, which takes the shop index from the clicked
            // object's name.
            Shop[i].GetComponent<tk2dUIItem>().OnClickUIItem += FastSell;
        }
        
        MonoSingleton<DataSave>.inst.b_MissionBoard = false;
        // Here the name is zero-padded from Stage() itself, so Stage 7 gives DDUNG07.
        // Btn_MissionBuyBoardOn instead adds one to its index.
        if (MonoSingleton<LevelManager>.inst.Stage() < 10)
        {
            CollectionName = "DDUNG0" + MonoSingleton<LevelManager>.inst.Stage();
        }
        else
        {
            CollectionName = "DDUNG" + MonoSingleton<LevelManager>.inst.Stage();
        }
        CheckRemainGoldpin();

        yield return new WaitForSeconds(1.0f);

        // Applies only to returning players. At ClearLevel 1, the shop info tutorial appears if
        // shop 0 still has time and the tutorial was never dismissed. At ClearLevel 5, the profile
        // board opens a single time, guarded by iProfileNoticeComplete_.
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) != 0)
        {
            AttendBoard.GetComponent<AttendScript>().CheckDailyReward();

            if (ClearLevel == 1)
            {
                if (MonoSingleton<DataSave>.inst.GetShopTime(0) > 0 && ShopInfoTuto != null)
                {
                    if (PlayerPrefs.GetInt("ShopInfoTuto", 0) == 0)
                    {
                        ShopInfoTuto.SetActive(true);
                    }
                }
            }
            // 프로필 등록 기능 열어짐 알림.
            else if (ClearLevel == 5 && MonoSingleton<DataSave>.inst.iProfileNoticeComplete_ == 0)
            {
                MonoSingleton<DataSave>.inst.iProfileNoticeComplete_ = 1;
                MonoSingleton<DataSave>.inst.ProfileBoard.GetComponent<ProfileScript>().OpenProfile();
            }
        }

        yield return new WaitForSeconds(0.5f);

        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) == 0)
        {
            Instantiate(Resources.Load("Tutorial"));
        }

        yield return new WaitForSeconds(0.2f);

		TitleCloud.SetActive(false);
        RubyEventCount++;
    }

    /// <summary>
    /// Acts only until bGoldPinChanged_ is set, then does nothing on later visits. Leftover gold
    /// pins turn into rubies at 5 each, so 4 pins give 20 rubies. With pins left, a popup shows
    /// both numbers and the conversion waits for its button. With none, the flag is simply set and
    /// saved.
    /// </summary>
    void CheckRemainGoldpin()
    {
        if (!MonoSingleton<DataSave>.inst.bGoldPinChanged_)
        {
            Debug.Log("Check remain goldpin");
            if (MonoSingleton<DataSave>.inst.GoldPinNumber > 0)
            {
                BackBoard.SetActive(true);
                int iGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber;
                int iRewardRuby = iGoldPin * 5;

                // Each child path used below must exist in the GoldpinChange prefab, because every
                // Find result is used without a null check.
                GameObject cObject = Instantiate(Resources.Load("GoldpinChange", typeof(GameObject))) as GameObject;
                cObject.transform.Find("goldpin/Number").GetComponent<tk2dTextMesh>().text = iGoldPin.ToString();
                cObject.transform.Find("ruby/Number").GetComponent<tk2dTextMesh>().text = iRewardRuby.ToString();

                tk2dTextMesh cObjectText = cObject.transform.Find("TextMesh").GetComponent<tk2dTextMesh>();
                cObjectText.font = MonoSingleton<DataSave>.inst.TextFontData;
                cObjectText.SetText(BraroRa.Lang.Get("CHANGE_GOLDPIN"));

                // The nested TextMesh gets the same font and text as its parent, and below also
                // the same spacing and scale, so both layers stay matched.
                tk2dTextMesh cObjectTextShadow = cObject.transform.Find("TextMesh/TextMesh").GetComponent<tk2dTextMesh>();
                cObjectTextShadow.font = MonoSingleton<DataSave>.inst.TextFontData;
                cObjectTextShadow.SetText(BraroRa.Lang.Get("CHANGE_GOLDPIN"));

                if (MonoSingleton<DataSave>.inst.LanguageData == "eng")
                {
                    cObjectText.LineSpacing = -0.5f;
                    cObjectText.scale = new Vector3(1.1f, 1.1f, 1f);

                    cObjectTextShadow.LineSpacing = -0.5f;
                    cObjectTextShadow.scale = new Vector3(1.1f, 1.1f, 1f);
                }

                tk2dSprite cObjectNext = cObject.transform.Find("BtnPink/Text").GetComponent<tk2dSprite>();
                cObjectNext.spriteId = cObjectNext.GetSpriteIdByName(BraroRa.Lang.GetFileName("next", string.Empty));

                // The handler captures iRewardRuby and cObject from this call. It saves the flag
                // and a zero pin count locally and through LormeroSocial before granting the
                // rubies, then destroys the popup it belongs to.
                cObject.transform.Find("BtnPink").GetComponent<tk2dUIItem>().OnClick += () =>
                {
                    MonoSingleton<DataSave>.inst.bGoldPinChanged_ = true;
                    PlayerPrefs.SetInt("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_));
                    PlayerPrefs.SetInt("GoldPinNumber", 0);

                    LormeroSocial.instance.SetValue("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_).ToString(), LocalOrOnline._Both);
                    LormeroSocial.instance.SetValue("GoldPinNumber", "0", LocalOrOnline._Both);

                    MonoSingleton<RubyInfo>.inst.RubyMove(30, cObject.transform.Find("ruby").position, new Vector3(2, 19, 0));
                    MonoSingleton<RubyInfo>.inst.RubyChange(iRewardRuby, false);
                    MonoSingleton<DataSave>.inst.GoldPinNumber = 0;
                    
                    BackBoard.SetActive(false);

                    cObjectNext = null;
                    cObjectText = null;
                    cObjectTextShadow = null;

                    Destroy(cObject);
                };
            }
            else
            {
                MonoSingleton<DataSave>.inst.bGoldPinChanged_ = true;
                PlayerPrefs.SetInt("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_));
                LormeroSocial.instance.SetValue("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_).ToString(), LocalOrOnline._Both);
            }
        }
    }

    public AudioClip BtnSound;
    /// <summary>
    /// Btn.name must parse as an integer shop index, or int.Parse throws. A shop with time left
    /// opens the fast-sell board and permanently dismisses the shop info tutorial. A shop with no
    /// time and no money opens the buy dialog while its open count is under 7. A shop with no time
    /// but money left does nothing.
    /// </summary>
    void FastSell(tk2dUIItem Btn)
    {
        StoreFastBoard.ShopNumber = int.Parse(Btn.name);
        MonoSingleton<DataSave>.inst.SelectShop = int.Parse(Btn.name);
        if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(Btn.name)) != 0)
        {
			if(MonoSingleton<DataSave>.inst.b_SBGX){		
				audio.Play();
			}

            if (ShopInfoTuto != null && ShopInfoTuto.activeSelf)
            {
                if (PlayerPrefs.GetInt("ShopInfoTuto", 0) == 0)
                {
                    PlayerPrefs.SetInt("ShopInfoTuto", 1);
                }
                ShopInfoTuto.SetActive(false);
            }

            StoreFastBoard.gameObject.SetActive(true);
        }
        else if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(Btn.name)) == 0 && MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(Btn.name)) == 0)
        {
			if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(Btn.name)) < 7)
            {
                MonoSingleton<DataSave>.inst.OpenBuyShop();
            }
            else
            {
                return;
            }
        }
    }
    /// <summary>
    /// Tutorial version of Btn_MissionBuyBoardOn. It forces level 1, a price of 1000, money 2000
    /// and time 120, with stage 1-0 and sprite 0 of DDUNG01. It skips the full-shop count and the
    /// star board and always shows the buy board. The price 1000 shows as 1, 0, 0, 0 across
    /// PlayMoney[3] to [0].
    /// </summary>
    public void TutoMissionBoardOn()
    {
        MonoSingleton<LevelManager>.inst.SetLevel(1, true);
        MonoSingleton<DataSave>.inst.BuyCloth = 1000;
        MonoSingleton<DataSave>.inst.SelectMoney = 2000;
        MonoSingleton<DataSave>.inst.SelectTime = 120;
        MonoSingleton<DataSave>.inst.m_AdOnCount++;
        BackBoard.SetActive(true);
        MonoSingleton<DataSave>.inst.MissionContents = "1-0";
        CollectionName = "DDUNG01";
        CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
        MissionBuyDDungImg.SetSprite(CollectionData, 0);

        int Money = MonoSingleton<DataSave>.inst.BuyCloth;
        for (int i = 0; i < PlayMoney.Length; i++)
        {
            PlayMoney[i].gameObject.SetActive(true);
        }
        if (Money < 1000)
        {
            for (int i = 3; i < PlayMoney.Length; i++)
            {
                PlayMoney[i].gameObject.SetActive(false);
            }
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName((Money / 100) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y");
        }
        else if (Money < 10000)
        {
            for (int i = 4; i < PlayMoney.Length; i++)
            {
                PlayMoney[i].gameObject.SetActive(false);
            }
            PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName((Money / 1000) + "y");
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(((Money / 100) % 10) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y");
        }
        else if (Money < 100000)
        {
            PlayMoney[5].gameObject.SetActive(false);
            PlayMoney[4].spriteId = PlayMoney[4].GetSpriteIdByName((Money / 10000) + "y");
            PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(((Money / 1000) % 10) + "y");
            PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(((Money / 100) % 10) + "y");
            PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(((Money / 10) % 10) + "y");
            PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName((Money % 10) + "y");
        }
        MissionBoard.SetActive(false);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            MonoSingleton<DataSave>.inst.audio.Play();
        }

        MissionBuyBoard.SetActive(true);
    }
    /// <summary>
    /// A true b_SBGX mutes button sounds. PlayOneShot lets rapid clicks overlap without cutting one
    /// another off.
    /// </summary>
    public void BtnaudioPlay()
    {
		if(!MonoSingleton<DataSave>.inst.b_SBGX){		
			audio.PlayOneShot(BtnSound);
		}
    }

    public bool postOn = false;

    void PostOpen()
    {
    }

    /// <summary>
    /// Opens a fixed external page in the system browser.
    /// </summary>
    void NanooOpen()
    {
        Application.OpenURL("https://game.nanoo.so/ddung");
    }

    void OfferWall()
    {
    }

	void MoreAppsBoardOn(){
        MoreApps.SetActive(true);
	}
    
    public void SwimmingGame()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        if (PlayerPrefs.GetInt("SpeedBoard2", 0) == 0)
        {
            Instantiate(Resources.Load("TutoBoardSpeed2"));
        }
        else
        {
            StartCoroutine("StartLoading","PoolGameScene");
        }
    }
    public void SwimmingGameGo()
    {
        StartCoroutine("StartLoading", "PoolGameScene");
    }

	void ShowPlayServices(){
        GooglePlayServices.SetActive(true);
	}

    /// <summary>
    /// Disables the roulette collider so it cannot be pressed again while the scene loads, and sets
    /// RouletteCount to 1 before LevelRoulette is loaded.
    /// </summary>
    void BonusRoulette()
    {
        FreeRoullet.GetComponent<Collider>().enabled = false;
        MonoSingleton<DataSave>.inst.RouletteCount = 1;
		StartCoroutine("StartLoading","LevelRoulette");
    }
    public void BonusRouletteExitBtn()
    {
        BtnaudioPlay();
        // Re-enables the collider that BonusRoulette turned off.
        FreeRoullet.GetComponent<Collider>().enabled = true;
        BonusRouletteBoard.SetActive(false);
    }

    void ShowLeaderBoard()
    {
        MonoSingleton<GoogleRank>.inst.ShowLeaderboardView();
    }
    void ShowAchivements()
    {
        MonoSingleton<GoogleRank>.inst.ShowAchievementView();
    }
    public void PlayBoardExit()
    {
        BtnaudioPlay();
        GooglePlayServices.SetActive(false);
    }
    void FriendBoardShow()
    {
        BtnaudioPlay();
        BackBoard.SetActive(true);
        FriendBoard.SetActive(true);
    }

    void CashShop()
    {
        MonoSingleton<DataSave>.inst.InAppBoardOn();
    }

    /// <summary>
    /// Closing the full-shop notice reveals the buy board that Btn_MissionBuyBoardOn held back. No
    /// StarBoard is added on this path.
    /// </summary>
    void FullshopnotiOff()
    {
        MissionBuyBoard.SetActive(true);
        FullShopNotiObject.SetActive(false);
    }
}
