/*
 * Drives the option and pause panel. Opening it freezes the game with Time.timeScale 0 and
 * animates the sub-option rows in, and closing it restores scale 1 and animates them out. The
 * sound and push toggles flip the shared DataSave flags, store them in PlayerPrefs and show or
 * hide the X marks, and OnEnable restores the marks and volumes from those flags. Help and Credit
 * panels are spawned from Resources and then routed through Btn_Option. Back loads the Store scene
 * behind the Loading screen, or exits the game when already in Store.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

  
using Uni;
using LitJson;
using DesignPattern;

public class Option : MonoSingleton<Option>//MonoBehaviour
{
	public GameObject Black;
	public GameObject OptionBtn;
	public GameObject OptionBoard;

  
    public GameObject NewOptionBoard;

	public AudioSource BG;
	public AudioSource tk2dAudio;
	
	public GameObject PUSH_X;
	public GameObject BG_X;
	public GameObject SBG_X;
    
    public GameObject NewBG_X;
    public GameObject NewSBG_X;
    
	public GameObject Loading;
	
	public GameObject pause;

  
    public GameObject DDUNG;

    /// <summary>
    /// 새로운 서브 옵션을 사용할지 결정
    /// </summary>
    public bool bUseNewOption_ = true;

    /// <summary>
    /// 서브 옵션이 출력되는 시간
    /// </summary>
    public float fSubOptionTime_ = 0.2f;

    /// <summary>
    /// 서브 옵션은 순차적으로 출력 되는데, 이때 그 순서 사이의 딜레이 값이다.
    /// </summary>
    public float fSubOptionDelay_;
	
	private AsyncOperation async;
	
	bool backKey = false;
	
    void Awake()
    {
        // Child "007" starts hidden, and SubOptionOpen skips inactive rows, so the remaining rows
        // close up without a gap for it.
        var t = NewOptionBoard.transform.FindChild("007");
        t.gameObject.SetActive(false);
    }

	// Use this for initialization
	void OnEnable () {
		backKey = false;

		GC.Collect();
		
		// The X marks on both the old and new boards mirror b_SBGX, and the tk2d source is set to
		// volume 0 when muted or 1 when not.
		if(MonoSingleton<DataSave>.inst.b_SBGX)	{
			SBG_X.SetActive(true);
            NewSBG_X.SetActive(true);
			tk2dAudio.volume =0f;
	
		}
		else	{
			SBG_X.SetActive(false);
            NewSBG_X.SetActive(false);
			tk2dAudio.volume =1f;
			
		}
		
		if(MonoSingleton<DataSave>.inst.b_BGX)  {
            BG_X.SetActive(true);
            NewBG_X.SetActive(true);
            BG.volume = 0f;
        }
		else	{
            BG_X.SetActive(false);
            NewBG_X.SetActive(false);
            BG.volume = 1f;
            // Music is restarted only when not muted. The muted branch sets volume 0 and leaves
            // playback as it is.
            BG.audio.Play();
		}
		
		if(MonoSingleton<DataSave>.inst.b_PUSHX)	{
			PUSH_X.SetActive(true);
			
		}
		else	{
			PUSH_X.SetActive(false);
			
		}

	}
	
	public void Btn_Option()
	{
		if(Loading.activeSelf)	return;

		// Opens only when neither the board nor pause is showing and time runs at normal speed. A
		// paused game therefore falls through to the branches below.
		if(!OptionBoard.activeSelf && !pause.activeSelf && Time.timeScale == 1)	{
			Black.SetActive(true);
			OptionBoard.SetActive(true);
            OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ(-2f);
            SubOptionOpen();
          
          
          
            if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
            {
                MonoSingleton<DDungAnim>.inst.audioMisingSource.Stop();
                // In the game scenes, DDUNG is shown for every level except level 1.
                if (MonoSingleton<LevelManager>.inst.Level() == 1)
                {
                    DDUNG.SetActive(false);
                }
                else
                {
                    DDUNG.SetActive(true);
				}
            }
			
			if(Application.loadedLevelName=="TimeGame")
			{
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.StartTimer.StopTimer();
				}
				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.StopTimer();
				}
			}
            
            // Time is frozen after the tweens start. Those tweens use estimated time, so they keep
            // moving while timeScale is 0.
            Time.timeScale = 0;
            
		}
		else if(GameObject.Find("HELP(Clone)") != null || GameObject.Find("Credit(Clone)") != null)
		{
			// Reached when the board is already open and a Help or Credit clone exists, which is
			// how HelpBoardOn and CreditOn call back in. Time stays frozen and the board stays up.
			Time.timeScale = 0;
			
			if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
			{
				DDUNG.SetActive(false);
			}
			
			if(Application.loadedLevelName=="TimeGame")
			{
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					// Switching each active timer off and on runs its disable and enable
					// callbacks, unlike the StopTimer call used when opening.
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = true;
				}
				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = true;
				}
			}
		}
		else
		{
			// Closing path: time resumes, the button goes back to z 40 and the rows tween away,
			// after which OptionOff hides the board.
			Time.timeScale = 1;
			
			if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
			{
				DDUNG.SetActive(false);
			}
			
			if(Application.loadedLevelName=="TimeGame")
			{
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = true;
				}
				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = true;
				}
			}
			
			OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ(40f);
			Black.SetActive(false);
            SubOptionClose();
            pause.SetActive(false);
        }
		
	}

  
    protected void SubOptionOpen()
    {
        if (bUseNewOption_)
        {
            // Only active rows are counted. For example, with fSubOptionDelay_ 0.1, the first
            // active row moves to y -8 after 0.1 s and the second to -11 after 0.2 s, so the rows
            // end up 3 units apart.
            int iCount = 0;
            foreach (Transform obj in NewOptionBoard.transform)
            {
                // 비활성화 상태라면 처리하지 않는다.
                if (!obj.gameObject.activeSelf)
                {
                    continue;
                }

                ++iCount;


                // 한줄씩 밀어서 올리는데... 클 수록 딜레이를 늘린다.
                LTDescr l = LeanTween.moveLocalY(obj.gameObject, -5f + iCount * -3f, fSubOptionTime_);
                l.setDelay(iCount * fSubOptionDelay_);
                l.setEase( LeanTweenType.easeOutElastic );
                l.setUseEstimatedTime( true );
            }
        }
        else
        {
			LeanTween.scale(OptionBoard,Vector3.one,0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutElastic);
			
		}
    }

  
    protected void SubOptionClose()
    {
        if (bUseNewOption_)
        {
            int iCount = 0;
            foreach (Transform obj in NewOptionBoard.transform)
            {
                // Unlike opening, this counts every child, inactive ones included, and each row's
                // tween calls OptionOff when it finishes.
                ++iCount;

                // Every row returns to the same y of 5, whatever position it opened to.
                LTDescr l = LeanTween.moveLocalY(obj.gameObject, 5f, fSubOptionTime_);
                l.setDelay(iCount * fSubOptionDelay_);
                l.setEase( LeanTweenType.easeOutElastic );
                l.setUseEstimatedTime( true );
                l.setOnComplete(OptionOff);
            }
        }
        else
        {
            LeanTween.scale(OptionBoard, Vector3.back, 0.2f).setOnComplete(OptionOff);
            
        }
    }



    /// <summary>
    /// Repeats the closing steps of Btn_Option's last branch, without the scene-specific DDUNG and
    /// timer handling.
    /// </summary>
    public void Btn_Play()
	{
		Time.timeScale = 1;
		OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ(40f);
		Black.SetActive(false);
        SubOptionClose();
        pause.SetActive(false);
	}
	
	public void Btn_Stop()
	{
		if(Loading.activeSelf)	return;

		Black.SetActive(true);
		pause.SetActive(true);
		// In the game scenes the pause overlay is hidden again straight away, leaving only Black,
		// and the DDungAnim sound is stopped. Time is frozen in every scene.
		if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")	{
			pause.SetActive(false);
			MonoSingleton<DDungAnim>.inst.audioMisingSource.Stop();
		}

		Time.timeScale = 0;
	}
    
    void OptionOff()
    {
        OptionBoard.SetActive(false);
    }

  
    void BGSound()
	{
		// Each toggle flips its DataSave flag, stores 1 for muted or 0 for audible under the
		// matching PlayerPrefs key, and updates both X marks. OnEnable reads these flags back.
		if(!MonoSingleton<DataSave>.inst.b_BGX)	{
            BG_X.SetActive(true);
            NewBG_X.SetActive(true);
            BG.volume = 0;
			MonoSingleton<DataSave>.inst.b_BGX = true;
			PlayerPrefs.SetInt("b_BGX",1);
		}
		else	{
            BG_X.SetActive(false);
            NewBG_X.SetActive(false);
            BG.volume = 1;
			MonoSingleton<DataSave>.inst.b_BGX = false;
			PlayerPrefs.SetInt("b_BGX",0);
		}
	}
	
	void SBGSound()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)	{
			SBG_X.SetActive(true);
            NewSBG_X.SetActive(true);
			tk2dAudio.volume = 0;
			MonoSingleton<DataSave>.inst.b_SBGX = true;
			PlayerPrefs.SetInt("b_SBGX",1);
		}
		else	{
			SBG_X.SetActive(false);
            NewSBG_X.SetActive(false);
			tk2dAudio.volume = 1;
			MonoSingleton<DataSave>.inst.b_SBGX = false;
			PlayerPrefs.SetInt("b_SBGX",0);
		}
	}
	
	void PushOn()
	{
		// Only the flag, the stored value and the X mark change here.
		if(!MonoSingleton<DataSave>.inst.b_PUSHX)	{
			PUSH_X.SetActive(true);
			PlayerPrefs.SetInt("b_PUSHX",1);
			MonoSingleton<DataSave>.inst.b_PUSHX = true;
		}
		else	{
			PUSH_X.SetActive(false);
			PlayerPrefs.SetInt("b_PUSHX",0);
			MonoSingleton<DataSave>.inst.b_PUSHX = false;
		}
	}
	
	void HelpBoardOn()
	{
		// Help and Credit exclude each other: while one is present, the other button does nothing.
		if(GameObject.Find("Credit(Clone)") != null)	return;

		if(GameObject.Find("HELP(Clone)") == null)	{
			// The panel is placed under this object's parent and set to y -2. The following
			// Btn_Option then finds HELP present and takes its frozen-time branch if the board is
			// open.
			GameObject help = Instantiate(Resources.Load("HELP")) as GameObject;
			help.transform.parent= transform.parent;
            help.transform.localPosition = help.transform.localPosition.sY(-2f);
			Btn_Option ();
		}
		else {
			Btn_Option ();
		}
	}
	
	void CreditOn()
	{
		if(GameObject.Find("HELP(Clone)") != null)	return;

		if(GameObject.Find("Credit(Clone)") == null)	{
			GameObject credit = Instantiate(Resources.Load("Credit")) as GameObject;
			credit.transform.parent = transform.parent;
            credit.transform.localPosition = credit.transform.localPosition.sY(-2f);
		}
        Btn_Option();
	}
	
	void LanguageClicked()
	{
		print ("Language clicked");
	}
	
	
#region Load Scene
	/// <summary>
	/// Showing Loading first makes Btn_Option and Btn_Stop return early while the scene changes.
	/// Memory is then freed, one second passes, and the scene loads asynchronously.
	/// </summary>
	IEnumerator StartLoading(string Scene)
	{
		Loading.SetActive(true);

        GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1f);
        
		async = Application.LoadLevelAsync(Scene);
		yield return async;
	}
#endregion

	
	void CustomerHelpLink()
	{
		Application.OpenURL("http://forum.example/?c=index&a=index&f=wx&fid=78");
	}

    void BBSLink()
    {
        Application.OpenURL("http://social.example/profile");
    }
	
	public void Btn_Back()
	{
		backKey = true;

		if(Application.loadedLevelName != "Store")
		{
			print ("Option back");

			// Resets the saved current level to 0 both in PlayerPrefs and through the social
			// SetValue call, for local and online storage.
			PlayerPrefs.SetInt("CurPlayLevel", 0);

			LormeroSocial.instance.SetValue("CurPlayLevel","0",LocalOrOnline._Both);
			
			// WaitForSeconds in StartLoading counts scaled time, so the scale must be 1 before the
			// coroutine starts or the load would never begin.
			Time.timeScale = 1;
			
			Black.SetActive(false);
            SubOptionClose();

            StartCoroutine("StartLoading", "Store");
		}
		else
		{
			// Pressing back while already in the Store scene exits the game through DataSave.
			MonoSingleton<DataSave>.inst.GameExit();
		}
	}
	
	void OnDisable()
	{}

	void MoreApps()
    {
		LormeroSDKBilling.instance.ShowMoreGames();
    }
}
