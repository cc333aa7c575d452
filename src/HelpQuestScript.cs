/*
 * Runs a seven-day reward event where each claimable day requires clearing ten more stages. Awake
 * loads or creates the stored end time and claimed-day count from PlayerPrefs and hides the board
 * once the end has passed; otherwise InitCurState lights the day and stage markers.
 * ReceiveButtonClicked leads to OpenRewardPopup, which fills cRewardInfoList_ for the next day;
 * OnRewardPopupOpenComplete then lays out and animates its icons. RewardReceiveButtonClicked
 * grants those rewards, saves the new count, cancels the looping rotations and rebuilds the
 * markers. Update refreshes the countdown each second while the main panel is active.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class HelpQuestScript : MonoBehaviour
{
	protected GameObject cMainObject_;
	protected GameObject cOkButton_;
	protected GameObject cReceiveButton_;

	protected GameObject cRewardPopup_;
	protected GameObject cPopupBlack_;
	protected GameObject cRewardIcons_;

	/// <summary>
	/// Rewards for the day being claimed. Filled by OpenRewardPopup, read by the layout and grant
	/// steps, and emptied after a claim.
	/// </summary>
	protected List<RewardInfo> cRewardInfoList_ = new List<RewardInfo>();

	/// <summary>
	/// Number of days already claimed, 0 to 7, persisted under 7DayEventState. Day i's stack marker
	/// is lit when i &lt;= this value.
	/// </summary>
	protected int iRewardState_;

	protected SysFontText cTimeText_;

	/// <summary>
	/// Endless rotation tweens started for the popup backlights, kept so a claim can cancel them.
	/// </summary>
	protected List<LTDescr>  cRotateEventList_ = new List<LTDescr>();

	protected List<GameObject> cStackObjList_ = new List<GameObject>();
	protected List<GameObject> cTodayObjList_ = new List<GameObject> ();

	protected DateTime tEndDate_ = DateTime.MinValue;
	/// <summary>
	/// Real seconds accumulated since the last countdown refresh. fLastCheck_ holds
	/// realtimeSinceStartup from the previous Update.
	/// </summary>
	protected float fDelta_;
	protected float fLastCheck_;

	void Awake()
	{
		// Registers this board in DataSave before the early return below, so the reference is set
		// even when the event has ended.
		MonoSingleton<DataSave>.inst.HelpQuestBoard = gameObject;

		// The end time is fixed on first run as current time plus seven days and stored as a
		// string. Later launches parse it back and keep the same deadline.
		string str = PlayerPrefs.GetString("7DayEventEnd", string.Empty);
		if (str != string.Empty) {
			tEndDate_ = DateTime.Parse(str);
		}
		else
		{
			tEndDate_ = MonoSingleton<DataSave>.inst.GetCurTime().AddDays(7);
			PlayerPrefs.SetString("7DayEventEnd", tEndDate_.ToString());
		}

		// A positive CompareTo means the current time is strictly past the end. The board is then
		// deactivated with nothing else initialised, and Unity does not call Start or Update on an
		// inactive object.
		if (MonoSingleton<DataSave>.inst.GetCurTime().CompareTo(tEndDate_) > 0)
		{
			gameObject.SetActive(false);
			return;
		}

		iRewardState_ = PlayerPrefs.GetInt("7DayEventState", 0);

		cMainObject_ = transform.Find("MainObject").gameObject;
		cOkButton_ = cMainObject_.transform.Find("OkButton").gameObject;
		cReceiveButton_ = cMainObject_.transform.Find("ReceiveButton").gameObject;
		cPopupBlack_ = transform.Find("BlackBack").gameObject;
		cRewardPopup_ = transform.Find("RewardPopup").gameObject;
		// Both panels start at zero scale so the open tweens grow them to full size.
		cRewardPopup_.transform.localScale = Vector3.zero;
		
		cRewardIcons_ = cRewardPopup_.transform.Find("RewardIcons").gameObject;

		cTimeText_ = cMainObject_.transform.Find("Message/Text").GetComponent<SysFontText>();

		InitCurState();

		cMainObject_.transform.localScale = Vector3.zero;

		// Seeds the realtime baseline used by Update's one-second countdown.
		fLastCheck_ = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Sets every day marker and stage marker from iRewardState_ and DataSave.ClearLevel, and
	/// chooses between the receive and OK buttons. Called from Awake and again after each claim.
	/// </summary>
	void InitCurState()
	{
		GameObject stackObject = cMainObject_.transform.Find ("Stack").gameObject;

		for (int i = 1; i <= 7; ++i)
		{
			GameObject curObj = stackObject.transform.Find (i.ToString ()).gameObject;
			if (curObj == null)
			{
				Debug.Log(string.Format("Can't find stack object {0}", i));
				continue;
			}
			cStackObjList_.Add(curObj);

			if (i <= iRewardState_)
			{
				curObj.transform.Find ("Active").gameObject.SetActive (true);
				curObj.transform.Find ("Inactive").gameObject.SetActive (false);
			}
			else
			{
				curObj.transform.Find ("Active").gameObject.SetActive (false);
				curObj.transform.Find ("Inactive").gameObject.SetActive (true);
			}
		}

		// Picks the ten-stage block for the next unclaimed day, capped at the seventh block.
		// Example: state 2 gives index 2 and stages 21 to 30; state 7 gives index 6 and stages 61
		// to 70.
		int index = Math.Min (iRewardState_, 6);

		GameObject todayObject = cMainObject_.transform.Find ("Today").gameObject;

		for (int i = 1; i <= 10; ++i)
		{
			GameObject curObj = todayObject.transform.Find (i.ToString ()).gameObject;
			if (curObj == null)
			{
				Debug.Log(string.Format("Can't find today object {0}", i));
				continue;
			}

			int iStage = i + 10 * index;

			curObj.transform.Find("Active/Count/Text").GetComponent<SysFontText>().Text = string.Format("{0}关", iStage);
			curObj.transform.Find("Inactive/Count/Text").GetComponent<SysFontText>().Text = string.Format("{0}关", iStage);

			cTodayObjList_.Add(curObj);

			// A stage marker is lit once ClearLevel has reached that stage number.
			if (iStage <= MonoSingleton<DataSave>.inst.ClearLevel)
			{
				curObj.transform.Find("Active").gameObject.SetActive(true);
				curObj.transform.Find("Inactive").gameObject.SetActive(false);
			}
			else
			{
				curObj.transform.Find("Active").gameObject.SetActive(false);
				curObj.transform.Find("Inactive").gameObject.SetActive(true);
			}
		}

		// The receive button appears only when a day remains and the block's last stage, 10 *
		// index + 10, is cleared. Example: state 2 needs ClearLevel of at least 30.
		if (iRewardState_ < 7 && (10 * index + 10) <= MonoSingleton<DataSave>.inst.ClearLevel)
		{
			cReceiveButton_.SetActive(true);
			cOkButton_.SetActive(false);
		}
		else
		{
			cReceiveButton_.SetActive(false);
			cOkButton_.SetActive(true);
		}
	}

	// Use this for initialization
	void Start ()
	{
		// Shows the remaining time once at start; Update rewrites it every second after that.
		// Days, Hours, Minutes and Seconds are TimeSpan components, not totals, so 26 hours shows
		// as 1 day and 2 hours.
		TimeSpan tSpan = tEndDate_ - MonoSingleton<DataSave>.inst.GetCurTime();

		cTimeText_.Text = string.Format("{0}days {1}hour {2}minutes {3}seconds", tSpan.Days, tSpan.Hours, tSpan.Minutes, tSpan.Seconds);
	}

	// Update is called once per frame
	void Update ()
	{
		if (cMainObject_.activeSelf)
		{
			// realtimeSinceStartup keeps the countdown ticking regardless of Time.timeScale.
			fDelta_ += Time.realtimeSinceStartup - fLastCheck_;
			fLastCheck_ = Time.realtimeSinceStartup;

			if (fDelta_ >= 1.0f)
			{
				// Subtracting one instead of resetting to zero keeps the leftover fraction. A 1.25
				// s gap leaves 0.25 s toward the next tick.
				fDelta_ -= 1;
				
				TimeSpan tSpan = tEndDate_ - MonoSingleton<DataSave>.inst.GetCurTime();
				
				cTimeText_.Text = string.Format("{0}天 {1}时 {2}分 {3}秒", tSpan.Days, tSpan.Hours, tSpan.Minutes, tSpan.Seconds);
			}
		}
	}

	void Open()
	{
		// The shared back board from StoreManager is shown only if the scene provides one.
		if (StoreManager.inst.BackBoard != null)
		{
			StoreManager.inst.BackBoard.SetActive(true);
		}

		cMainObject_.SetActive(true);

		// Scales the panel from zero to full over 0.3 s with an overshooting ease.
		// setUseEstimatedTime drives it from real time rather than scaled game time.
		LTDescr cScaleDescr = LeanTween.scale(cMainObject_, new Vector3(1, 1, 1), 0.3f);
		cScaleDescr.setEase (LeanTweenType.easeOutBack);
		cScaleDescr.setUseEstimatedTime (true);
	}

	void OpenButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		Open();
	}

	void CloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		Close();
	}

	/// <summary>
	/// While the reward popup is showing, the back button does nothing; otherwise it closes the
	/// main panel.
	/// </summary>
	public void BackButtonClicked()
	{
		if (cRewardPopup_.activeSelf)
		{
		}
		else
			Close();
	}

	void Close()
	{
		if (StoreManager.inst.BackBoard != null)
		{
			StoreManager.inst.BackBoard.SetActive(false);
		}

		// The panel is deactivated only in the tween's completion callback, so it stays visible
		// while shrinking to zero.
		LTDescr cScaleDescr = LeanTween.scale (cMainObject_, Vector3.zero, 0.3f);
		cScaleDescr.setEase (LeanTweenType.easeInBack);
		cScaleDescr.setUseEstimatedTime (true);
		cScaleDescr.onComplete = delegate()
		{
			cMainObject_.SetActive(false);
		};
	}

	void ReceiveButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		OpenRewardPopup();
	}

	void OpenRewardPopup()
	{
		// The guards stop a second open while the popup is up, and any open after all seven days
		// are claimed. Without the first guard, a second open would append the day's rewards to
		// cRewardInfoList_ again.
		if (cRewardPopup_.activeSelf)
			return ;

		if (iRewardState_ >= 7)
			return ;
		
		int iCurState = iRewardState_ + 1;

		cPopupBlack_.SetActive(true);
		cRewardPopup_.SetActive(true);
		// Re-enabled here because RewardReceiveButtonClicked disables it to block repeated claims
		// while the popup closes.
		cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem> ().enabled = true;

		// iCurState, 1 to 7, is the day being claimed. Each day adds a gold amount plus two item
		// rewards.
		switch (iCurState)
		{
		case 1:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 3000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.ePin, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eCheese, 2));
			break;
		case 2:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 5000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eCheese, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eHScissors, 2));
			break;
		case 3:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 8000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eHScissors, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eVScissors, 2));
			break;
		case 4:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 10000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eVScissors, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eCrossBomb, 2));
			break;
		case 5:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 15000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eCrossBomb, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eXBomb, 2));
			break;
		case 6:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 20000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eXBomb, 2));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eSpider, 2));
			break;
		case 7:
			cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 30000));
			cRewardInfoList_.Add(new RewardInfo(MinorType.eSpider, 3));
			cRewardInfoList_.Add(new RewardInfo(MinorType.ePaint, 3));
			break;
		default:
			break;
		}

		// All icons are hidden first; OnRewardPopupOpenComplete shows only those named by this
		// day's rewards.
		foreach (Transform child in cRewardIcons_.transform)
		{
			child.gameObject.SetActive(false);
		}

		LTDescr cScaleDescr = LeanTween.scale(cRewardPopup_, new Vector3(1, 1, 1), 0.3f);
		cScaleDescr.setEase (LeanTweenType.easeOutBack);
		cScaleDescr.setUseEstimatedTime (true);
		// Icon layout waits until the popup has finished scaling up.
		cScaleDescr.onComplete = OnRewardPopupOpenComplete;
	}

	void OnRewardPopupOpenComplete()
	{
		// The backlight spins 360 degrees every 5 s and repeats without end until cancelled
		// through cRotateEventList_.
		LTDescr rotateDescr = LeanTween.rotateAround (cRewardPopup_.transform.Find ("Backlight").gameObject, new Vector3 (0, 0, -0.1f), 360, 5);
		rotateDescr.setLoopClamp ();
		rotateDescr.setRepeat (-1);

		cRotateEventList_.Add (rotateDescr);

		MonoSingleton<DataSave>.inst.GiftAudioPlay ();

		// Icons go in rows of three, 6 units apart, with each further row 4 units lower. The first
		// column is centred for up to three icons and fixed at -6 beyond that. Example: 3 rewards
		// sit at x -6, 0, 6 and y 10; 1 reward sits at x 0; with 5 rewards the rows are at y 12
		// and y 8.
		int iBasePositionX = (cRewardInfoList_.Count > 3 ? -6 : ((cRewardInfoList_.Count - 1) * -3));
		int iBasePositionY = 10 + ((cRewardInfoList_.Count - 1) / 3) * 2;

		for (int i = 0; i < cRewardInfoList_.Count; ++i)
		{
			RewardInfo curInfo = cRewardInfoList_[i];

			string strName = string.Empty;

			switch (curInfo.eType_)
			{
			case MinorType.eGold:
				strName = "GoldIcon";
				break;
			case MinorType.ePin:
				strName = "Item0";
				break;
			case MinorType.eCheese:
				strName = "Item1";
				break;
			case MinorType.eSpider:
				strName = "Item2";
				break;
			case MinorType.eHScissors:
				strName = "Item3";
				break;
			case MinorType.eVScissors:
				strName = "Item4";
				break;
			case MinorType.eXBomb:
				strName = "Item5";
				break;
			case MinorType.eCrossBomb:
				strName = "Item6";
				break;
			case MinorType.ePaint:
				strName = "Item7";
				break;
			default:
				Debug.Log("Can't find object name");
				continue;
			}

			// Each icon starts at the container origin and slides to its slot, staggered by 0.1 s
			// per index.
			GameObject cCurObj = cRewardIcons_.transform.Find(strName).gameObject;
			cCurObj.transform.localPosition = new Vector3(0, 0, 0);
			cCurObj.SetActive(true);

			cCurObj.transform.Find("Count").GetComponent<tk2dTextMesh>().text = curInfo.iValue_.ToString();

			LTDescr cMoveDescr = LeanTween.moveLocal(cCurObj, new Vector3(iBasePositionX + (i % 3) * 6, iBasePositionY - (i / 3) * 4, -1), 0.3f);
			cMoveDescr.setDelay(i * 0.1f);
			cMoveDescr.setEase(LeanTweenType.easeOutQuart);
			cMoveDescr.setUseEstimatedTime(true);

			LTDescr cCurRotateDescr = LeanTween.rotateAround (cCurObj.transform.Find ("Backlight").gameObject, new Vector3 (0, 0, -0.1f), 360, 5);
			cCurRotateDescr.setLoopClamp ();
			cCurRotateDescr.setRepeat (-1);

			cRotateEventList_.Add (cCurRotateDescr);
		}
	}

	void CloseRewardPopup()
	{
		LTDescr cScaleDescr = LeanTween.scale (cRewardPopup_, Vector3.zero, 0.3f);
		cScaleDescr.setEase (LeanTweenType.easeInBack);
		cScaleDescr.setUseEstimatedTime (true);
		cScaleDescr.onComplete = delegate()
		{
			cRewardPopup_.SetActive(false);
			cPopupBlack_.SetActive(false);
		};
	}

	void RewardReceiveButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		// Disabling the OK button's click handler stops another claim while the popup shrinks;
		// OpenRewardPopup re-enables it.
		cRewardPopup_.transform.Find ("OkButton").GetComponent<tk2dUIItem> ().enabled = false;

		cReceiveButton_.SetActive(false);
		cOkButton_.SetActive(true);

		// With all seven days already claimed, the popup is only cleared and closed, and nothing
		// is granted.
		if (iRewardState_ >= 7)
		{
			cRewardInfoList_.Clear();
			
			foreach (LTDescr cDescr in cRotateEventList_)
			{
				cDescr.cancel();
			}
			
			CloseRewardPopup();

			return ;
		}

		// The new count is saved before rewards are granted. The matching day marker, at
		// zero-based index state - 1, is lit right away.
		iRewardState_ += 1;

		PlayerPrefs.SetInt("7DayEventState", iRewardState_);

		GameObject curObj = cStackObjList_[iRewardState_ - 1];
		curObj.transform.Find ("Active").gameObject.SetActive (true);
		curObj.transform.Find ("Inactive").gameObject.SetActive (false);

		foreach (RewardInfo curInfo in cRewardInfoList_)
		{
			switch (curInfo.eType_)
			{
			case MinorType.eGold:
				MoneyInfo.inst.MoneyChange(curInfo.iValue_);
				// One coin is animated per 500 gold, capped at 50. Example: 3000 gold gives 6
				// coins; 30000 would give 60, capped to 50.
				StartCoroutine (MoneyInfo.inst.CoinMoving(Math.Min(50, curInfo.iValue_ / 500), gameObject.transform.position.pZ(-15), MoneyInfo.inst.CoinObject.transform.position.pZ(-15)));
				break;
			case MinorType.ePin:
				// The indices passed to AddItem match the ItemN icon names used in the popup.
				// CrossBomb maps to 6 and XBomb to 5, as in the icon mapping.
				CurrentITEM.inst.AddItem(0, curInfo.iValue_);
				break;
			case MinorType.eCheese:
				CurrentITEM.inst.AddItem(1, curInfo.iValue_);
				break;
			case MinorType.eSpider:
				CurrentITEM.inst.AddItem(2, curInfo.iValue_);
				break;
			case MinorType.eHScissors:
				CurrentITEM.inst.AddItem(3, curInfo.iValue_);
				break;
			case MinorType.eVScissors:
				CurrentITEM.inst.AddItem(4, curInfo.iValue_);
				break;
			case MinorType.eCrossBomb:
				CurrentITEM.inst.AddItem(6, curInfo.iValue_);
				break;
			case MinorType.eXBomb:
				CurrentITEM.inst.AddItem(5, curInfo.iValue_);
				break;
			case MinorType.ePaint:
				CurrentITEM.inst.AddItem(7, curInfo.iValue_);
				break;
			default:
				break;
			}
		}

		cRewardInfoList_.Clear();

		// Every looping backlight rotation is cancelled before closing, since setRepeat(-1) would
		// keep them running.
		foreach (LTDescr cDescr in cRotateEventList_)
		{
			cDescr.cancel();
		}

		// Rebuilding the markers updates the stage block and button choice for the advanced count.
		InitCurState();

		CloseRewardPopup();
	}

	/// <summary>
	/// Lays icons out in two columns and shrinks them as the list grows. ePin has no case here, so
	/// it is logged and skipped. Example with 3 rewards: iBasePositionY is 2, fOffset is (6 - 2) /
	/// 10 = 0.4, and the container sits at y -1. The icons land at (-3.5, 2), (2.5, 2) and (-3.5,
	/// 0).
	/// </summary>
	void SetRewardIcons()
	{
		int iBasePositionY = 2 * ((cRewardInfoList_.Count - 1) / 2);
		float fOffset = (6.00f - iBasePositionY) / 10.00f;
		cRewardIcons_.transform.localPosition = new Vector3 (0.2f, -1 * ((cRewardInfoList_.Count - 1) / 2), -0.1f);

		for (int i = 0; i < cRewardInfoList_.Count; ++i)
		{
			RewardInfo curInfo = cRewardInfoList_[i];
			
			string strName = string.Empty;
			
			switch (curInfo.eType_)
			{
			case MinorType.eGold:
				strName = "GoldIcon";
				break;
			case MinorType.eCheese:
				strName = "Item1";
				break;
			case MinorType.eSpider:
				strName = "Item2";
				break;
			case MinorType.eHScissors:
				strName = "Item3";
				break;
			case MinorType.eVScissors:
				strName = "Item4";
				break;
			case MinorType.eXBomb:
				strName = "Item5";
				break;
			case MinorType.eCrossBomb:
				strName = "Item6";
				break;
			case MinorType.ePaint:
				strName = "Item7";
				break;
			default:
				Debug.Log("Can't find object name");
				continue;
			}
			
			GameObject cCurObj = cRewardIcons_.transform.Find(strName).gameObject;
			cCurObj.SetActive(true);
			// fOffset becomes the x and y scale and shrinks as the list grows. A single reward
			// gives 0.6; five give (6 - 4) / 10 = 0.2.
			cCurObj.transform.localScale = cCurObj.transform.localScale.pXY(fOffset, fOffset);

			cCurObj.transform.Find("Count").GetComponent<tk2dTextMesh>().text = curInfo.iValue_.ToString();

			// A single reward is placed near the centre instead of in a column.
			if (cRewardInfoList_.Count == 1)
			{
				cCurObj.transform.localPosition = new Vector3(-0.7f, 0, -0.1f);
			}
			else
			{
				cCurObj.transform.localPosition = new Vector3((i % 2) == 0 ? -3.1f - fOffset : 2.1f + fOffset, iBasePositionY - 2 * (i / 2), -0.1f);
			}
		}
	}
}
