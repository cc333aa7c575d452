/*
 * Runs a timed tapping round. Btn_Start builds pools of ten boxes and ten ice pieces, plays a
 * ready sound and a three-step countdown, then starts BoxGameTime.CountDown and the BoxThrow
 * spawner. GaugeUp adds one hit and GaugeDown, called on ice taps, removes three; each sets the
 * gauge to hitCount divided by GaugeMax. When BoxThrow sees GameTime.Count at zero, it sets
 * GameOver, waits three seconds and writes BoxGameTimer into DataSave. A full gauge also pays 1000
 * coins with a coin animation before Option.inst.Btn_Back. Sounds play only while
 * DataSave.inst.b_SBGX is false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BoxGameManager : MonoSingleton<BoxGameManager> {
    float startTime;
    float timeInterval = 7;
    public GameObject pf_Box;
    public GameObject pf_Ice;
    public int hitCount;
    public tk2dUIProgressBar GaugeBar;
    int respawnCount;
    public tk2dSprite SpriteCountDown;
    public GameObject StartCountDownObject;
    public AudioClip ReadyAudio;
    public AudioClip[] CountDownAudio;
    public GameObject StartBtn;
    public AudioClip IceTouchAudio;
    public BoxGameTime GameTime;
    
    public GameObject BlackBG;

    public GameObject Woodparticle;
    public GameObject Iceparticle;

    public GameObject RedBG;
    public AudioClip CoinAudio;
    
    public tk2dSprite StartBtnSprite;

    public GameObject TuTo;
    public GameObject Hand;
    public bool GameOver = false;
    public float way = 1;
    
    ObjectRecycler rc_Box;
    ObjectRecycler rc_Ice;

    float GaugeMax = 55;
    public int BoxGameTimer = 10800;

    void AdmobOn()
    {
        if(Application.internetReachability != NetworkReachability.NotReachable)
        {
            int temp = PlayerPrefs.GetInt("noad", 0);
            if(temp != 1)
            {
            }
        
        }
    }

    void OnEnable()
    {
        GaugeBar.transform.FindChild("China").gameObject.SetActive(true);
        GaugeBar.transform.FindChild("Ruby").gameObject.SetActive(false);

        // Each enable resets the cooldown to 10800 seconds, which BoxGame displays as 03:00:00,
        // and clears GameOver.
        BoxGameTimer = 10800;
        GameOver = false;
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            int temp = PlayerPrefs.GetInt("noad", 0);
            // When online and the "noad" preference is not 1, the start button is not shown here;
            // AdmobOn is invoked after 0.45 seconds instead.
            if (temp != 1)
            {
                Invoke("AdmobOn", 0.45f);
            }
            else
            {
                StartBtn.SetActive(true);
            }
        }
        else
        {
            StartBtn.SetActive(true);
        }

        // Any language code other than these four leaves the start sprite unchanged.
        switch (DataSave.inst.LanguageData)
        {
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
    void OnDisable()
    {
        Input.multiTouchEnabled = false;
    }
	// Use this for initialization
	void Start () 
    {
        // Multi-touch is on only while this object is active, so several pieces can be tapped at
        // once; OnDisable turns it off again.
        Input.multiTouchEnabled = true;
        hitCount = 0;
        startTime = Time.time;
        GaugeBar.Pos = true;
        GaugeBar.Value = 0;
        // Screens with a width-to-height ratio of at least 0.745, e.g. 768x1024 = 0.75, need 60
        // hits instead of 55.
        if ((float)Screen.width * 1.0f / ((float)Screen.height * 1.0f) >= 0.745f)
        {
            GaugeMax = 60;
        }

    }
    public void GaugeUp()
    {
        hitCount++;
        // Example: 33 hits with GaugeMax 55 give 0.6. The value is not clamped here.
        GaugeBar.Value = ((float)hitCount / GaugeMax);
    }

    public void CoinSound()
    {
         if(!DataSave.inst.b_SBGX)
     
            audio.PlayOneShot(CoinAudio);
        
    }
    public void GaugeDown()
    {
        // Each ice tap costs three hits, so hitCount can go negative, e.g. from 1 to -2.
        hitCount -= 3;
        GaugeBar.Value = ((float)hitCount / GaugeMax);
        if (!DataSave.inst.b_SBGX)
        audio.PlayOneShot(IceTouchAudio);

        StartCoroutine("IceRedBG");
    }

    IEnumerator IceRedBG()
    {
        RedBG.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        RedBG.SetActive(false);
    }

    IEnumerator Btn_Start()
    {

        rc_Box = new ObjectRecycler(pf_Box, 10, null);
        rc_Ice = new ObjectRecycler(pf_Ice, 10, null);

        AdmobManager.inst.ResetAD();

        if(!DataSave.inst.b_SBGX)
        audio.PlayOneShot(ReadyAudio);
        StartBtn.SetActive(false);
        TuTo.SetActive(true);
        // The countdown begins only after the ready clip has finished. The sprites 003-3, 003-2
        // and 003-1 then appear about one second apart, paired with CountDownAudio[2], [1] and
        // [0].
        yield return new WaitForSeconds(ReadyAudio.length);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
        StartCountDownObject.SetActive(true); 
        yield return new WaitForSeconds(0.2f);
        if (!DataSave.inst.b_SBGX)
            audio.PlayOneShot(CountDownAudio[2]);

        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);
  
        yield return new WaitForSeconds(1);
        if (!DataSave.inst.b_SBGX)
        audio.PlayOneShot(CountDownAudio[1]);

        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");
        yield return new WaitForSeconds(1);
        if (!DataSave.inst.b_SBGX)
        audio.PlayOneShot(CountDownAudio[0]);

        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");

        LeanTween.moveY(TuTo, -25f, 0.4f);
        yield return new WaitForSeconds(1);
        LeanTween.cancel(Hand);
        if (!DataSave.inst.b_SBGX)
        TuTo.audio.Play();
        BlackBG.SetActive(false);
        StartCountDownObject.SetActive(false);
        // Resetting startTime makes BoxThrow spawn its first box on the next frame after now.
        startTime = Time.time;
        GameTime.StartCoroutine("CountDown");
        StartCoroutine("BoxThrow");
    }

    IEnumerator BoxThrow()
    {

        while (true)
        {
            // startTime holds the time of the next spawn; frames before that only yield.
            if (startTime < Time.time)
            {
                
                
                // Flipping way each spawn alternates the box between x = 22 and x = -22.
                way = way * -1;
                rc_Box.nextFree.transform.position = new Vector3(way * 22, Random.Range(-20, 1f), 100f);
                
                respawnCount++;
                // The interval range drops by 0.0005 s per spawn; after 100 spawns it is 0.30 to
                // 0.40 s.
                timeInterval = Random.Range(0.35f-(respawnCount*0.0005f), 0.45f-(respawnCount*0.0005f));
                startTime += timeInterval;
                // respawnCount % 1 is always 0, so every box is paired with an ice piece. way is
                // flipped to put the ice on the opposite side (x = ±25) and then flipped back.
                // IceEvent also reads way when it builds its start point.
                if (respawnCount % 1 == 0)
                {
                   
                    way = way * -1;
                    rc_Ice.nextFree.transform.position = new Vector3(way * 25, Random.Range(-15f, 1f), 95f);
                    way = way * -1;
                }

                // CountDown leaves Count at 0 for about one second after showing 1. Spawns are
                // under half a second apart, so at least one spawn sees the zero here.
                if (GameTime.Count == 0)
                {
                    GameOver = true; 
                    yield return new WaitForSeconds(3f);
                    AdmobOn();
                    
                    // Success compares raw hits with GaugeMax, either 55 or 60.
                    if (hitCount >= GaugeMax)
                    {
                        DataSave.inst.iGainDollEventPoint_ = 10;
                        DataSave.inst.BoxGameTimer = BoxGameTimer;
                        MoneyInfo.inst.MoneyChange(1000);
                        StartCoroutine(MoneyInfo.inst.CoinMoving(20, new Vector3(8.7f, -18, RubyInfo.inst.RubyObject.transform.position.z - 25), MoneyInfo.inst.CoinObject.transform.position.pZ(-25)));
                        yield return new WaitForSeconds(2f);
                        Option.inst.Btn_Back();
                    }
                    else
                    {
                        DataSave.inst.BoxGameTimer = BoxGameTimer;
                        Option.inst.Btn_Back();
                    }
                    break;
                }
            }
            else
            {

                yield return null;
            }

        }


    }
}
