/*
 * Runs a tap-to-climb pool minigame and the rules boards shown before games. SpeedScript2 and
 * TutoBoardScript toggle a do-not-show flag in PlayerPrefs, play the button sound through
 * StoreManager, and on Play ask StoreManager to start a game before destroying themselves.
 * PoolGameManager, a singleton, drives the round: the start button leads to a scripted countdown
 * that enables taps and starts PoolTimer. Each press on a tube object calls AnimPlay, which moves
 * the camera up and pays coins at fixed heights. The round ends in PoolSuccess when the camera has
 * reached the top, or in PoolFail when PoolTimer runs out; the shared b_GameOver flag refuses taps
 * before the countdown ends and after either ending.
 */
using UnityEngine;
using System.Collections;
using BraroRa;
using Time = UnityEngine.Time;


public class SpeedScript2 : MonoBehaviour
{  
    /// <summary>
    /// Tick mark whose active state is the setting: active means the flag is stored as 1.
    /// </summary>
    public GameObject Check;

    public tk2dTextMesh SpeedTitle;
    public tk2dTextMesh SpeedBody;
    public tk2dTextMesh SpeedNoView;
    
    /// <summary>
    /// Flips the tick and stores the new state under SpeedBoard2, 1 when shown and 0 when hidden,
    /// so PlayerPrefs keeps the choice across sessions.
    /// </summary>
    void DisBoard ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        if (!Check.activeSelf)
        {
        Check.SetActive (true);
        PlayerPrefs.SetInt ("SpeedBoard2", 1);
        }
        else
        {
            Check.SetActive (false);
            PlayerPrefs.SetInt ("SpeedBoard2", 0);
        }
    }

    /// <summary>
    /// Font and text are reapplied on every enable, so DataSave's current font and language are
    /// read each time the board appears.
    /// </summary>
    void OnEnable()
    {
        SpeedTitle.font = MonoSingleton<DataSave>.inst.TextFontData;
        SpeedBody.font = MonoSingleton<DataSave>.inst.TextFontData;
        SpeedNoView.font = MonoSingleton<DataSave>.inst.TextFontData;

        // The English layout tweaks are applied even though the title is hidden a few lines later.
        if ((MonoSingleton<DataSave>.inst.LanguageData == "eng")) {
            SpeedTitle.GetComponent<tk2dTextMesh>().LineSpacing = -0.5f;
            SpeedTitle.transform.localPosition = SpeedTitle.transform.localPosition.sY(0);
        }
        SpeedTitle.gameObject.SetActive(false);
        // The body is a fixed string rather than a Lang.Get key, so it does not change with
        // LanguageData.
        SpeedBody.SetText("每3个小时可玩1次");
        SpeedNoView.SetText(Lang.Get("GAME_NOVIEW"));

        // Commit rebuilds each text mesh so the font and text changes above are shown.
        SpeedTitle.Commit();
        SpeedBody.Commit();
        SpeedNoView.Commit();
    }

    void BoardExit ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // Closes the board without starting a game and without changing the stored flag.
        Destroy(gameObject);
    }

    void Play ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // The game is started before the board goes; Destroy completes at the end of the frame, so
        // the rest of this method still runs.
        MonoSingleton<StoreManager>.inst.SwimmingGameGo ();
        Destroy(gameObject);

    }



}

/// <summary>
/// The rules board of the card, box and timed games (TutoBoardMem, TutoBoardSpeed, TutoBoardRank),
/// as SpeedScript2 is the pool game's. Each prefab sets Key, the PlayerPrefs flag the Store reads
/// before showing the board, and Game, the StoreManager method that starts its game.
/// </summary>
public class TutoBoardScript : MonoBehaviour
{
    public GameObject Check;
    /// <summary>
    /// Written as 1 or 0 by DisBoard; two prefabs given the same key share one setting.
    /// </summary>
    public string Key;
    /// <summary>
    /// Must match a method name on a component of StoreManager's GameObject, since Play calls it
    /// through SendMessage; with no match Unity logs an error and no game starts.
    /// </summary>
    public string Game;

    void DisBoard ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // The flag is read back after SetActive, so the stored 1 or 0 is the new state, as in
        // SpeedScript2.DisBoard.
        Check.SetActive (!Check.activeSelf);
        PlayerPrefs.SetInt (Key, Check.activeSelf ? 1 : 0);
    }

    void BoardExit ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        Destroy(gameObject);
    }

    void Play ()
    {
        MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        // SendMessage reaches every component on that GameObject with a method of this name, not
        // only StoreManager.
        MonoSingleton<StoreManager>.inst.SendMessage (Game);
        Destroy(gameObject);
    }
}



public class noadScript : MonoBehaviour 
{	

	public tk2dSprite text;
    public tk2dTextMesh fontText;
	
	void OnEnable () 
	{
	}
    /// <summary>
    /// Destroys its own GameObject as soon as it wakes; Destroy completes at the end of the frame.
    /// </summary>
    void Awake()
    {
        Destroy(gameObject);
    }
	
}

public class PoolGameManager : MonoSingleton<PoolGameManager> 
{
    /// <summary>
    /// Sprite animator played on each accepted tap; reparented to the camera at the end of the
    /// countdown so it rises with it.
    /// </summary>
    public tk2dSpriteAnimator DDUNG;

	public Renderer Water;
	public AudioClip WaterSoundEff;
	public ParticleSystem WaterSystem;
	public GameObject WaterParticleEFF;
    public GameObject Tube;
    public GameObject CameraObject;
	public GameObject StartBtnObject;
	public GameObject Black;
    public tk2dSprite SpriteCountDown;
    public GameObject StartCountDownObject;
	public AudioClip ReadyAudio;
    public AudioClip[] CountDownAudio;
    
	public AudioClip CheerClip;
	public AudioClip FailClip;
	
    public PoolTimer m_PoolTimer;
    public Option m_Option;
    public GameObject RubyTube;

    float startTime;

    /// <summary>
    /// Gate for AnimPlay: true from Start until the countdown ends, and true again once the round
    /// ends either way.
    /// </summary>
    bool b_GameOver;
    
    public GameObject[] CoinTube;

    public GameObject Tuto;

    public GameObject[] Dis;
    public AudioClip disClip;
    /// <summary>
    /// b_audio1 to b_audio9 record which of the nine markers in Dis has already pulsed, one per
    /// camera height from -90 to -10.
    /// </summary>
    public bool b_audio1;
    public bool b_audio2;
    public bool b_audio3;
    public bool b_audio4;
    public bool b_audio5;
    public bool b_audio6;
    public bool b_audio7;
    public bool b_audio8;
    public bool b_audio9;
    public bool b_audio10;

    public AudioClip produce;

    /// <summary>
    /// Public end flag set in PoolSuccess and PoolFail; unlike b_GameOver it stays false during the
    /// countdown.
    /// </summary>
    public bool GameOver = false;

    public tk2dSprite StartBtnSprite;

    /// <summary>
    /// Copied to DataSave.SwimTimer at either ending; Start resets it to 10800, overriding any
    /// inspector value.
    /// </summary>
    public int SwimTimer = 10800;

	// Use this for initialization
	void Start () 
	{
        SwimTimer = 10800;

        GameOver = false;
        // Taps are refused until StartCountDown clears this.
        b_GameOver = true;
	
        // Any LanguageData other than the four listed keeps the sprite set in the prefab.
        switch (MonoSingleton<DataSave>.inst.LanguageData) {
		case "cn":  
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-cn");
			break;
		case "kor":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-kor");
			break;
		case "jpn":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-jpn");
			break;
		case "eng":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-eng");
			break;
		}
    }

    void StartBtn()
    {
        StartBtnObject.SetActive(false);
        LeanTween.moveLocalY(CameraObject, -100, 1);
        // Started by string name; the camera tween above runs alongside the countdown.
        StartCoroutine("StartCountDown");  
    }

	IEnumerator StartCountDown()
	{
        // Each sound in this class is skipped when DataSave.b_SBGX is true; the waits still run,
        // so timing is the same with or without sound.
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(ReadyAudio);
        }
		// Waits the ready clip's length even when the clip was not played.
		yield return new WaitForSeconds(ReadyAudio.length); 
	    SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
		StartCountDownObject.SetActive (true);
		yield return new WaitForSeconds(0.2f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            // CountDownAudio is used from index 2 down to 0, matching sprites 003-3, 003-2 and
            // 003-1, so the array needs at least three clips.
            audio.PlayOneShot(CountDownAudio[2]);
        }
		// Pulses the number with a ping-pong scale tween; a fresh tween is started for each
		// number.
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);
        yield return new WaitForSeconds(1);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CountDownAudio[1]);
        }
        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2); 
        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");
		yield return new WaitForSeconds(1); 
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CountDownAudio[0]);
        }
        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2); 
        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");
        // From here the sprite is a child of the camera, so the camera moves in AnimPlay carry it
        // along.
        DDUNG.transform.parent = CameraObject.transform;
		yield return new WaitForSeconds(0.5f); 
        Tuto.SetActive(false);
        StartCountDownObject.SetActive (false);
        Black.SetActive (false);
        startTime = Time.time;
        // Taps are accepted only from here, after the last number has shown.
        b_GameOver = false;
        // Started on m_PoolTimer by name so PoolSuccess can stop it with
        // m_PoolTimer.StopCoroutine; a coroutine can only be stopped through the component that
        // runs it.
        m_PoolTimer.StartCoroutine("CountDown");
	}
    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Handles one tap. While the camera's world y is below 2 it moves the camera up and checks
    /// height thresholds; a tap at 2 or above calls PoolSuccess instead, so success comes on the
    /// tap after the top is reached.
    /// </summary>
    public void AnimPlay()
    {
        if (b_GameOver == false)
        {

            if (CameraObject.transform.position.y < 2)
            {
            	// Each tap rises by a thirty-sixth of the tube's y scale over 0.1 s; a scale of 36
            	// gives 1 unit per tap.
            	LeanTween.moveY(CameraObject, CameraObject.transform.position.y + (Tube.transform.localScale.y/36), 0.1f);
                DDUNG.Play();
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    DDUNG.audio.Play();
                }
            	// A splash 8 units below the sprite, removed after one second.
            	GameObject waterEff = (GameObject)Instantiate(WaterParticleEFF, new Vector3(0, DDUNG.transform.position.y - 8f, 0), WaterParticleEFF.transform.rotation);
            	Destroy(waterEff, 1);
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    audio.PlayOneShot(WaterSoundEff);
                }

                // Thresholds use the position before this tap's tween moves it. Each coin tube
                // pays 100 once, at -80, -50 and -20, because deactivating it makes activeSelf
                // false for later taps.
                if ((CameraObject.transform.position.y >= -80f) && (CoinTube[2].activeSelf))
                {
                    CoinTube[2].SetActive(false);
                    CoinTube[2].transform.FindChild("gold").FindChild("50").gameObject.SetActive(false);
                    CoinTube[2].transform.FindChild("gold").FindChild("100").gameObject.SetActive(true);
                    MonoSingleton<MoneyInfo>.inst.MoneyChange (100);
                    // Ten coins fly from 6 units below the threshold height (-86 for -80) to the
                    // coin counter, with both ends pulled 5 units toward -z.
                    StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, new Vector3(0, -86f, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 5));
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(produce);
                    }
                }

                if ((CameraObject.transform.position.y >= -50f) && (CoinTube[1].activeSelf))
                {
                    CoinTube[1].SetActive(false);
                    CoinTube[1].transform.FindChild("gold").FindChild("50").gameObject.SetActive(false);
                    CoinTube[1].transform.FindChild("gold").FindChild("100").gameObject.SetActive(true);
                    MonoSingleton<MoneyInfo>.inst.MoneyChange (100);
                    StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, new Vector3(0, -56, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 5));
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(produce);
                    }
                }

                if ((CameraObject.transform.position.y >= -20f) && (CoinTube[0].activeSelf))
                {
                    CoinTube[0].SetActive(false);
                    CoinTube[0].transform.FindChild("gold").FindChild("50").gameObject.SetActive(false);
                    CoinTube[0].transform.FindChild("gold").FindChild("100").gameObject.SetActive(true);
                    MonoSingleton<MoneyInfo>.inst.MoneyChange (100);
                    StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, new Vector3(0, -26, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 5));
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(produce);
                    }
                }


                // The checks use >=, so one tap from above several unfired thresholds pulses all
                // of them together; a check at -75 fires the -90 and -80 markers at once.
                if (CameraObject.transform.position.y >= -90f && !b_audio1)
                {
                    b_audio1 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    // Each marker pulses to 1.5 times scale and back.
                    LeanTween.scale(Dis[0], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }

                if (CameraObject.transform.position.y >= -80f && !b_audio2)
                {
                    b_audio2 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[1], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -70f && !b_audio3)
                {
                    b_audio3 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[2], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -60f && !b_audio4)
                {
                    b_audio4 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[3], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -50f && !b_audio5)
                {
                    b_audio5 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[4], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }

                if (CameraObject.transform.position.y >= -40f && !b_audio6)
                {
                    b_audio6 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[5], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -30f && !b_audio7)
                {
                    b_audio7 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[6], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -20f && !b_audio8)
                {
                    b_audio8 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[7], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                if (CameraObject.transform.position.y >= -10f && !b_audio9)
                {
                    b_audio9 = true;
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        audio.PlayOneShot(disClip);
                    }
                    LeanTween.scale(Dis[8], Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
                }
                StartCoroutine(OffsetChange());
            }
            else
            {
                // PoolSuccess sets b_GameOver before its first yield, so later taps stop at the
                // outer check and it is not started twice.
                StartCoroutine(PoolSuccess());
            }
        }
    }

    IEnumerator OffsetChange()
    {
        yield return new WaitForSeconds(0.3f);
    }  

	/// <summary>
	/// Started by PoolTimer after its count passes zero, so it runs as a coroutine of that
	/// component. Both end flags are set first so taps stop; about 3.8 s later SwimTimer is saved
	/// and Option.Btn_Back leaves the scene.
	/// </summary>
	public IEnumerator PoolFail()
	{
        GameOver = true;
        b_GameOver = true;
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(FailClip);
        }
        yield return new WaitForSeconds(2.8f);
        
        MonoSingleton<DataSave>.inst.SwimTimer = SwimTimer;

        yield return new WaitForSeconds(1);
        m_Option.Btn_Back();
        yield break;
	}
    IEnumerator PoolSuccess()
    {
        // Rewards and the timer are stored before any wait, so they are set even if the coroutine
        // stops during the delays.
        MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 10;
        MonoSingleton<DataSave>.inst.SwimTimer = SwimTimer;

        GameOver = true;
        // Stops the clock so PoolTimer never reaches PoolFail after a success.
        m_PoolTimer.StopCoroutine("CountDown");
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CheerClip);
        }
        // GameObject.Find returns only active objects, so these lookups need an active object
        // named RubyTube; they run before RubyTube.SetActive(false) below.
        GameObject.Find("RubyTube").transform.FindChild("ruby").gameObject.SetActive(false);
        GameObject.Find("RubyTube").transform.FindChild("money").gameObject.SetActive(true); 
        MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
        // Ten coins fly from just above the sprite to a point at the ruby counter.
        StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, new Vector3(0, DDUNG.transform.position.y + 2f, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25)));
        RubyTube.SetActive(false);
        b_GameOver = true;
        yield return new WaitForSeconds(2.8f);
        AdmobOn();
        yield return new WaitForSeconds(1);
        m_Option.Btn_Back();
        yield break;
    }
	void AdmobOn()
	{
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            int _AdOn = PlayerPrefs.GetInt("noad", 0);
            if (_AdOn != 1)
            {
            }
        }
	}
    /// <summary>
    /// With no network, or with the noad flag at 1, the start button is shown at once; otherwise
    /// AdmobOn is scheduled 0.45 s later and this method leaves the button as it is.
    /// </summary>
    void OnEnable()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            int _AdOn = PlayerPrefs.GetInt("noad", 0);
            if (_AdOn != 1)
            {
                Invoke("AdmobOn", 0.45f);
            }
            else
            {
                StartBtnObject.SetActive(true);
            }
        }
        else
        {
            StartBtnObject.SetActive(true);
        }
    }
    void OnDisable()
    {
    }
}
public class PoolTimer : MonoBehaviour
{
    /// <summary>
    /// Counts seconds left; the loop shows 30 down to 0, 31 values one second apart. It is not
    /// reset here, so it keeps its value after the loop ends.
    /// </summary>
    private int Count = 30;
    public tk2dSprite[] Timer;
    public IEnumerator CountDown()
    {
        while (Count >= 0)
        {
            // Timer[0] shows the ones digit and Timer[1] the tens: Count 27 gives match-clock-7
            // and match-clock-2.
            Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
            Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);
            Count--;
            yield return new WaitForSeconds(1);
        }
        // Reached only if the coroutine was not stopped first, as PoolSuccess does.
        StartCoroutine(MonoSingleton<PoolGameManager>.inst.PoolFail());
    }
}
public class tube : MonoBehaviour
{
    public tk2dUIItem btn_Tube;

    /// <summary>
    /// The handler is added here and removed in OnDisable, so re-enabling never adds a second one.
    /// The tween scales the tube from its current scale, zero after any disable, to one and back,
    /// then hides it through destroy if it was not tapped.
    /// </summary>
    void OnEnable()
    {
        btn_Tube.OnDownUIItem += ClickBox;
        LeanTween.scale(gameObject, Vector3.one, 0.4f).setLoopCount(2).setLoopPingPong().setOnComplete(destroy).setEase(LeanTweenType.easeInOutSine);
    }

    void ClickBox(tk2dUIItem source)
    {
        // Cancels the tween first so its completion callback cannot fire after the tap.
        LeanTween.cancel(gameObject);
        MonoSingleton<PoolGameManager>.inst.AnimPlay();
        gameObject.SetActive(false);
    }
   void OnDisable()
   {
        btn_Tube.OnDownUIItem -= ClickBox;
        // Resetting the scale to zero makes the next enable grow from nothing.
        transform.localScale = Vector3.zero;
   }
    /// <summary>
    /// Only deactivates the object, so the same tube can be enabled again.
    /// </summary>
    void destroy()
   {
       gameObject.SetActive(false);
   }
}
