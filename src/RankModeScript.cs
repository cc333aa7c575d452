/*
 * Runs a ranking popup: Awake finds the MainObject child, collapses it to zero scale and hides it,
 * and drops the time-ranking entries when fetching server time has failed. Open shows a backdrop
 * and grows the popup; Close and the two rank buttons shrink it back and deactivate it once the
 * tween ends. The rank buttons then open the world rank board or start the store's timed game.
 */
using UnityEngine;

public class RankModeScript : MonoBehaviour {

    public GameObject WorldRankBoard;

    protected GameObject cMainObject_ = null;

	// Use this for initialization
	void Awake()
    {
        cMainObject_ = transform.Find("MainObject").gameObject;

        // Collapsed and inactive so Open can grow it from zero.
        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);

        // Without server time the time-ranking label and its button stay hidden.
        if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
        {
            cMainObject_.transform.Find ("TimeRank").gameObject.SetActive (false);
            cMainObject_.transform.Find ("TimeRankButton").gameObject.SetActive (false);
        }
	}

	// Use this for initialization
	void Start()
    {

	}

    void Update()
    {
	
	}

    private void OpenButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Open();
    }

    private void CloseButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close ();
    }

    private void Open()
    {
        MonoSingleton<DataSave>.inst.BlackBoard.SetActive(true);
		cMainObject_.SetActive(true);
		// Grows from zero to full scale over 0.3 s with an overshooting ease; estimated time keeps
		// it moving while the game's time scale is zero.
		LTDescr nLTDescr = LeanTween.scale (cMainObject_, Vector3.one, 0.3f);
		nLTDescr.setEase (LeanTweenType.easeOutBack);
		nLTDescr.setUseEstimatedTime (true);
	}

    private void Close()
    {
		MonoSingleton<DataSave>.inst.BlackBoard.SetActive(false);
		LTDescr nLTDescr = LeanTween.scale (cMainObject_, Vector3.zero, 0.3f);
		nLTDescr.setEase (LeanTweenType.easeInBack);
		nLTDescr.setUseEstimatedTime (true);
		// Deactivation waits for the shrink to finish, leaving scale at zero for the next Open.
		nLTDescr.onComplete += delegate() {
			cMainObject_.SetActive (false);
		};
	}

    private void WorldRankButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
		MonoSingleton<DataSave>.inst.BlackBoard.SetActive(false);
		LTDescr nLTDescr = LeanTween.scale (cMainObject_, Vector3.zero, 0.3f);
		nLTDescr.setEase (LeanTweenType.easeInBack);
		nLTDescr.setUseEstimatedTime (true);
		// The world rank board opens only once the popup has finished closing.
		nLTDescr.onComplete += delegate() {
			cMainObject_.SetActive (false);
			MonoSingleton<WRANKBoardManager>.inst.Open();
		};
    }

    private void TimeRankButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<DataSave>.inst.BlackBoard.SetActive(false);

		LTDescr nLTDescr = LeanTween.scale (cMainObject_, Vector3.zero, 0.3f);
		nLTDescr.setEase (LeanTweenType.easeInBack);
		nLTDescr.setUseEstimatedTime (true);
		// The timed game starts only after the popup has fully shrunk and been hidden.
		nLTDescr.onComplete += delegate() {
			cMainObject_.SetActive (false);
			// Use Store
			MonoSingleton<StoreManager>.inst.TimeGame();
		};
    }
}
