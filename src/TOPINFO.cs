/*
 * Runs two currency info popups, one for gold and one for ruby, opened from tk2d buttons on the
 * board. Awake finds each popup, hides it at zero scale, finds its check flag and the board
 * buttons, and clears the buttons' send-message routing. OnEnable and OnDisable then attach and
 * detach the click handlers. A tap plays the button sound and either animates the popup open or,
 * once the matching PlayerPrefs key is nonzero, hands off to DataSave. The NoShow methods toggle
 * the flag and write that key, and the close handlers shrink the popup away.
 */
using UnityEngine;

public class TOPINFO : MonoBehaviour 
{		
	public GameObject GoldTextPopup;
	public GameObject RubyTextPopup;
	public tk2dUIItem	RubyPopup;
	public tk2dUIItem	GoldPopup;

	/// <summary>
	/// Active state is flipped by the NoShow methods and decides which value they save; it stays
	/// null if the popup has no Check/Flag child.
	/// </summary>
	public GameObject RubyCheck	= null;
	public GameObject GoldCheck	= null;

	void Awake()
	{
        // Each popup starts inactive at zero scale so the open tween grows it from nothing; if the
        // child is absent, the public field keeps whatever the Inspector assigned.
        if (transform.FindChild("GOLDObject") != null)
        {			
			GoldTextPopup   = transform.FindChild("GOLDObject").gameObject;

			if (GoldTextPopup.activeSelf)
				GoldTextPopup.SetActive(false);

			if(GoldTextPopup.transform.FindChild("Check/Flag") != null)
			{
				GoldCheck   = GoldTextPopup.transform.FindChild("Check/Flag").gameObject;
			}

            GoldTextPopup.transform.localScale = Vector3.zero;
        }

		if (transform.FindChild("RUBYObject") != null)
        {			
			RubyTextPopup   = transform.FindChild("RUBYObject").gameObject;

			if (RubyTextPopup.activeSelf)
				RubyTextPopup.SetActive(false);

			if(RubyTextPopup.transform.FindChild("Check/Flag") != null)
			{
				RubyCheck   = RubyTextPopup.transform.FindChild("Check/Flag").gameObject;
			}

            RubyTextPopup.transform.localScale = Vector3.zero;
        }
		

		// The board buttons are found by path under a scene object named UI Board; when that
		// object is missing, the fields keep their Inspector values and the null checks below skip
		// them.
		if (GameObject.Find("UI Board") != null)
		{
			GameObject BoardObject		= GameObject.Find("UI Board");
			GoldPopup                   = BoardObject.transform.FindChild("China/Gold").GetComponent<tk2dUIItem>();
			RubyPopup                   = BoardObject.transform.FindChild("China/Ruby").GetComponent<tk2dUIItem>();
		}

		if(GoldPopup != null)
		{
			// Clearing the send-message route leaves the OnClick delegate added in OnEnable as the
			// only handler of a tap.
			GoldPopup.sendMessageTarget				= null;
			GoldPopup.SendMessageOnClickMethodName	= null;
		}

		

		if(RubyPopup != null)
		{
			RubyPopup.sendMessageTarget				= null;
			RubyPopup.SendMessageOnClickMethodName	= null;
		}
	}

    void OnEnable()
    {
		// Awake runs before OnEnable, so the popup fields are already resolved here; each += is
		// matched by a -= in OnDisable, so toggling the component never stacks duplicate handlers.
		if (GoldTextPopup != null)
		{
			GoldTextPopup.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>().OnClick += GoldPopupClose;
		}
		if (RubyTextPopup != null)
		{
			RubyTextPopup.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>().OnClick += RubyPopupClose;
		}
		if (GoldPopup != null)
		{
			GoldPopup.OnClick += GoldPopupOpen;
		}
		if (RubyPopup != null)
		{
			RubyPopup.OnClick += RubyPopupOpen;
		}
    }

    void OnDisable()
    {
		if (GoldTextPopup != null)
		{
			GoldTextPopup.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>().OnClick -= GoldPopupClose;
		}
		if (RubyTextPopup != null)
		{
			RubyTextPopup.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>().OnClick -= RubyPopupClose;
		}
		if (GoldPopup != null)
		{
			GoldPopup.OnClick -= GoldPopupOpen;
		}
		if (RubyPopup != null)
		{
			RubyPopup.OnClick -= RubyPopupOpen;
		}
    }

	void GoldPopupOpen()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		Debug.Log("GoldInfoShow"+PlayerPrefs.GetInt("GoldInfoShow",0));
		// A stored 0, or no key at all, means the info popup is still wanted: the shared BackBoard
		// is shown behind it and it scales from zero to full size over 0.3 seconds. Any other
		// value skips the popup and calls the DataSave gold popup instead.
		if(PlayerPrefs.GetInt("GoldInfoShow",0) == 0)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
            GoldTextPopup.SetActive(true);
            LeanTween.scale(GoldTextPopup, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack).setUseEstimatedTime(true);
		}else 
		{
			MonoSingleton<DataSave>.inst.GoldPopUp();
		}	
	}

	void RubyPopupOpen()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();

		// Same choice as for gold, keyed on RubyInfoShow; a nonzero value opens the DataSave
		// in-app board instead.
		if(PlayerPrefs.GetInt("RubyInfoShow",0) == 0)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
            RubyTextPopup.SetActive(true);
            LeanTween.scale(RubyTextPopup, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack).setUseEstimatedTime(true);
		}else 
		{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}	
	}

	void GoldPopupClose()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();

		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        // The popup shrinks back to zero and is deactivated only when the tween completes, leaving
        // it at zero scale so the next open animates from nothing again.
        var m_LTDescr = LeanTween.scale(GoldTextPopup, Vector3.zero, 0.3f);
        m_LTDescr.setEase(LeanTweenType.easeInBack);
        m_LTDescr.setUseEstimatedTime(true);

        m_LTDescr.onComplete += () =>
        {
            GoldTextPopup.SetActive(false);
        };
	}	
	
	void RubyPopupClose()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();

		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        var m_LTDescr = LeanTween.scale(RubyTextPopup, Vector3.zero, 0.3f);
        m_LTDescr.setEase(LeanTweenType.easeInBack);
        m_LTDescr.setUseEstimatedTime(true);

        m_LTDescr.onComplete += () =>
        {
            RubyTextPopup.SetActive(false);
        };
	}

	/// <summary>
	/// Checking the flag saves 1, which makes RubyPopupOpen skip the info popup from then on;
	/// unchecking saves 0 to show it again. RubyCheck must have been found in Awake.
	/// </summary>
	void RubyNoShow()
	{
		int value = 0 ;
		if(RubyCheck.activeSelf == false)
		{
			value = 1 ;
			RubyCheck.SetActive(true);
		}else 
		{
			value = 0 ;
			RubyCheck.SetActive(false);
		}

		PlayerPrefs.SetInt("RubyInfoShow",value);
	}

	/// <summary>
	/// Gold counterpart: toggles GoldCheck and writes GoldInfoShow, which GoldPopupOpen reads.
	/// </summary>
	void GoldNoShow()
	{
		int value = 0 ;
		if(GoldCheck.activeSelf == false)
		{
			value = 1 ;
			GoldCheck.SetActive(true);
		}else 
		{
			value = 0 ;
			GoldCheck.SetActive(false);
		}

		PlayerPrefs.SetInt("GoldInfoShow",value);
	}
}
