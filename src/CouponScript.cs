/*
 * Runs a redeem-code popup with three panels (input, success, fail), only one of which is active
 * at a time. Open scales the popup in and turns on an IMGUI text field. The OK button sends the
 * typed text to LormeroReward.instance, and the result comes back through CouponRequestComplete.
 * That method grants a fixed bundle of coins, rubies and items for each result type, then switches
 * panels. Every button ends in Close. The text-field rectangle and font size are static, so all
 * instances share the values the first instance measured.
 */
using System;
using UnityEngine;

public class CouponScript : MonoBehaviour {
	/// <summary>
	/// Passed to SetMode, which activates exactly one matching panel and deactivates the other two.
	/// </summary>
	protected enum ModeType {
		eInputMode,
		eSuccessMode,
		eFailMode
	};

	/// <summary>
	/// Gates the OnGUI text field. It becomes true only when Open's scale-in tween completes, and
	/// every SetMode and Close sets it back to false.
	/// </summary>
	protected bool bInputEnable_;

	protected GameObject cInputMode_;
	protected GameObject cSuccessMode_;
	protected GameObject cFailMode_;

	protected GameObject cInputOkBtn_;
	protected GameObject cInputCancelBtn_;
	protected GameObject cInputDefault_;
	protected SysFontText cInputDefaultText_;

	protected GameObject cSuccessOkBtn_;
	protected tk2dTextMesh cRubyNumberText_;
	protected SysFontText cSuccessMsgText_;
	protected SysFontText cSuccessMsgShadow_;

	protected GameObject cFailOkBtn_;
	protected SysFontText cFailMsgText_;
	protected SysFontText cFailMsgShadow_;

	/// <summary>
	/// Set once by Initialize from the first instance's screen width and input area, then reused by
	/// every instance's OnGUI.
	/// </summary>
	protected static int iFontSize_;
	protected static Rect cTextRect_;

	/// <summary>
	/// Holds the text-field content, which is sent as the code. Open pre-fills it with
	/// sDefaultText_, so the field shows that prompt until the player edits it.
	/// </summary>
	protected string sInput_ = String.Empty;
	protected readonly string sDefaultText_ = "输入兑换码";
	protected int iFontSize = 27;

	/// <summary>
	/// Static, so Initialize does its measuring at most once per run, whatever the number of
	/// instances.
	/// </summary>
	protected static bool bInitialized_ = false;

	/// <summary>
	/// Initialize must run before the Find calls below because it reads the InputMode collider
	/// itself. If a listed child path is missing, Transform.Find returns null and the following
	/// member access throws.
	/// </summary>
	void Awake() {
		Initialize ();

		// The size scales with screen width, so a 720-pixel-wide screen gives 720 / 18 = 40.
		iFontSize = (int)((float)Screen.width / 18.0f);

		// A zero scale keeps the popup invisible until Open tweens it up to full size.
		gameObject.transform.localScale = Vector3.zero;

		sInput_ = String.Empty;
		cInputMode_ = transform.Find ("InputMode").gameObject;
		cSuccessMode_ 	= transform.Find ("SuccessMode").gameObject;
		cFailMode_ = transform.Find ("FailMode").gameObject;

		cInputOkBtn_ = cInputMode_.transform.Find ("OkButton").gameObject;
		cInputCancelBtn_ = cInputMode_.transform.Find ("CancelButton").gameObject;
		cInputOkBtn_.GetComponent<tk2dUIItem> ().OnClick += OnInputOkBtnClicked;
		cInputCancelBtn_.GetComponent<tk2dUIItem> ().OnClick += OnInputCancelBtnClicked;

		cSuccessOkBtn_ = cSuccessMode_.transform.Find ("OkButton").gameObject;
		cSuccessMsgText_ = cSuccessMode_.transform.Find ("Message/Text").GetComponent<SysFontText> ();
		cSuccessOkBtn_.GetComponent<tk2dUIItem> ().OnClick += OnSuccessOkBtnClicked;

		cFailOkBtn_ = cFailMode_.transform.Find ("OkButton").gameObject;
		cFailMsgText_ = cFailMode_.transform.Find ("Message/Text").GetComponent<SysFontText> ();
		cFailOkBtn_.GetComponent<tk2dUIItem> ().OnClick += OnFailOkBtnClicked;
	}

	/// <summary>
	/// The input area's BoxCollider is converted to a screen rectangle that OnGUI uses as the text
	/// field's position. The whole body is skipped after the first call.
	/// </summary>
	void Initialize() {
		if (bInitialized_)
			return;
		
		iFontSize_ = (int)((float)Screen.width / 18.0f);

		BoxCollider cInputArea = transform.Find ("InputMode").GetComponent<BoxCollider> ();
		GalsafenDebug.Log (string.Format ("World Position {0}:{1}", cInputArea.transform.position.x, cInputArea.transform.position.y));
		cTextRect_ = BraroRa.Utils.GetScreenRenderRect (cInputArea);

		bInitialized_ = true;
	}

	/// <summary>
	/// Clearing bInputEnable_ here hides the text field on each panel change. A value outside the
	/// enum leaves the panels as they are.
	/// </summary>
	void SetMode(ModeType eType) {
		bInputEnable_ = false;

		switch (eType) {
		case ModeType.eInputMode:
			cInputMode_.SetActive (true);
			cSuccessMode_.SetActive (false);
			cFailMode_.SetActive (false);
			break;
		case ModeType.eSuccessMode:
			cInputMode_.SetActive (false);
			cSuccessMode_.SetActive (true);
			cFailMode_.SetActive (false);
			break;
		case ModeType.eFailMode:
			cInputMode_.SetActive (false);
			cSuccessMode_.SetActive (false);
			cFailMode_.SetActive (true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// SetMode clears bInputEnable_ before the tween's completion handler sets it again. This keeps
	/// the field hidden during the 0.3-second easeOutBack growth, and estimated time lets the tween
	/// run on unscaled time.
	/// </summary>
	public void Open() {
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive (true);
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		sInput_ = sDefaultText_;
		SetMode (ModeType.eInputMode);

		LTDescr cTween = LeanTween.scale(gameObject, Vector3.one, 0.3f);
		cTween.setEase(LeanTweenType.easeOutBack);
		cTween.setUseEstimatedTime(true);
		cTween.onComplete += () => {
			bInputEnable_ = true;
		};
	}

	/// <summary>
	/// Input is disabled at once, so the text field disappears before the 0.3-second shrink starts.
	/// </summary>
	public void Close() {
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive (false);

		sInput_ = String.Empty;
		bInputEnable_ = false;

		LTDescr cTween = LeanTween.scale(gameObject, Vector3.zero, 0.3f);
		cTween.setEase(LeanTweenType.easeInBack);
		cTween.setUseEstimatedTime(true);
	}

	/// <summary>
	/// Draws nothing while input is disabled or while the Option pause object is active. The field
	/// accepts at most 30 characters, and IME is forced on for composed text.
	/// </summary>
	void OnGUI() {
		if (bInputEnable_ == false || MonoSingleton<Option>.inst.pause.activeSelf == true)
			return;
		
		Input.imeCompositionMode = IMECompositionMode.On;

		GUI.skin.textField.fontSize = iFontSize_;
		sInput_ = GUI.TextField (cTextRect_, sInput_, 30);
	}

	/// <summary>
	/// A missing reward instance goes straight to the fail panel without changing the fail text.
	/// Otherwise the waiting board stays up until CouponRequestComplete hides it, and the
	/// callback's name is passed as a string, so renaming that method also needs this string
	/// changed.
	/// </summary>
	void OnInputOkBtnClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();
		cInputOkBtn_.GetComponent<tk2dUIItem> ().enabled = false;

		if (LormeroReward.instance == null) {
			GalsafenDebug.Log ("LormeroReward instance is null");
			SetMode (ModeType.eFailMode);
		} else {
			MonoSingleton<DataSave>.inst.WaitingBoard.SetActive (true);
			LormeroReward.instance.TryToUseRewardCode (sInput_, gameObject, "CouponRequestComplete");
		}

		cInputOkBtn_.GetComponent<tk2dUIItem> ().enabled = true;
	}

	/// <summary>
	/// Each _TypeN branch adds its fixed reward and writes the matching success text. The count
	/// passed to CoinMoving or RubyMove only sets the animation (for example 50 coins for 100000 in
	/// _Type2) and is not the amount granted.
	/// </summary>
	void CouponRequestComplete(LormeroRewardENUM eResult) {
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive (false);

		switch (eResult) {
		// This branch keeps whatever text the fail panel already shows, unlike the default branch
		// below.
		case LormeroRewardENUM._FailedUse:
			GalsafenDebug.Log ("Fail to use coupon");
			SetMode (ModeType.eFailMode);

			break;
		// This is the only success branch that grants no rubies.
		case LormeroRewardENUM._Type1: // 金额 2000, 大头针 1, 奶酪 1
			{
				GalsafenDebug.Log ("Coupon type1 use complete");
				cSuccessMsgText_.Text = "优惠券的使用成功\r\n金币 : 2000, 大头针 : 1, 奶酪 : 1";

				MonoSingleton<MoneyInfo>.inst.MoneyChange (2000);
				StartCoroutine (MonoSingleton<MoneyInfo>.inst.CoinMoving (20,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ (-15)));

				MonoSingleton<CurrentITEM>.inst.AddItem (0, 1);	// needle
				MonoSingleton<CurrentITEM>.inst.AddItem (1, 1);	// cheese

				SetMode (ModeType.eSuccessMode);
				break;
			}
		case LormeroRewardENUM._Type2:
			{
				GalsafenDebug.Log ("Coupon type2 use complete");
				cSuccessMsgText_.Text = "优惠券的使用成功\r\n金币 : 100,000, 红宝石 : 300, 蜘蛛 : 3\r\n横剪刀 : 3, 竖剪刀 : 3, 奶酪 : 3, 染色笔 : 2";

				MonoSingleton<MoneyInfo>.inst.MoneyChange (100000);
				StartCoroutine (MonoSingleton<MoneyInfo>.inst.CoinMoving (50,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ (-15)));

				MonoSingleton<RubyInfo>.inst.RubyChange (300, false);
				MonoSingleton<RubyInfo>.inst.RubyMove (20,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ (-15));

				MonoSingleton<CurrentITEM>.inst.AddItem (2, 3);	// spider
				MonoSingleton<CurrentITEM>.inst.AddItem (3, 3);	// h scissors
				MonoSingleton<CurrentITEM>.inst.AddItem (4, 3);	// v scissors
				MonoSingleton<CurrentITEM>.inst.AddItem (1, 3);	// cheese
				MonoSingleton<CurrentITEM>.inst.AddItem (7, 2);	// color pen

				SetMode (ModeType.eSuccessMode);
				break;
			}
		case LormeroRewardENUM._Type3:
			{
				GalsafenDebug.Log ("Coupon type3 Use Complete");
				cSuccessMsgText_.Text = "优惠券的使用成功\r\n金币 : 50,000, 红宝石 : 100, 蜘蛛 : 1\r\n横剪刀 : 1, 竖剪刀 : 1, 奶酪 : 2, 染色笔 : 1";

				MonoSingleton<MoneyInfo>.inst.MoneyChange (50000);
				StartCoroutine (MonoSingleton<MoneyInfo>.inst.CoinMoving (30,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ (-15)));

				MonoSingleton<RubyInfo>.inst.RubyChange (100, false);
				MonoSingleton<RubyInfo>.inst.RubyMove (10, 
					gameObject.transform.position.pZ (-15),
					MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ (-15));

				MonoSingleton<CurrentITEM>.inst.AddItem (2, 1);	// spider
				MonoSingleton<CurrentITEM>.inst.AddItem (3, 1);	// h scissors
				MonoSingleton<CurrentITEM>.inst.AddItem (4, 1);	// v scissors
				MonoSingleton<CurrentITEM>.inst.AddItem (1, 2);	// cheese
				MonoSingleton<CurrentITEM>.inst.AddItem (7, 1);	// color pen

				SetMode (ModeType.eSuccessMode);
				break;
			}
		case LormeroRewardENUM._Type4:
			{
				GalsafenDebug.Log ("Coupon type4 Use Complete");
				cSuccessMsgText_.Text = "优惠券的使用成功\r\n金币 : 30,000, 红宝石 : 50, 横剪刀 : 1\r\n奶酪 : 1";

				MonoSingleton<MoneyInfo>.inst.MoneyChange (30000);
				StartCoroutine (MonoSingleton<MoneyInfo>.inst.CoinMoving (20,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ (-15)));

				MonoSingleton<RubyInfo>.inst.RubyChange (50, false);
				MonoSingleton<RubyInfo>.inst.RubyMove (5,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ (-15));

				MonoSingleton<CurrentITEM>.inst.AddItem (3, 1);	// h scissors
				MonoSingleton<CurrentITEM>.inst.AddItem (1, 1);	// cheese

				SetMode (ModeType.eSuccessMode);
				break;
			}
		case LormeroRewardENUM._Type5:
			{
				GalsafenDebug.Log ("Coupon type5 Use Complete");
				cSuccessMsgText_.Text = "优惠券的使用成功\r\n金币 : 20,000, 红宝石 : 50, 大头针 : 2\r\n奶酪 : 1, 蜘蛛 : 1";

				MonoSingleton<MoneyInfo>.inst.MoneyChange (20000);
				StartCoroutine (MonoSingleton<MoneyInfo>.inst.CoinMoving (20,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ (-15)));

				MonoSingleton<RubyInfo>.inst.RubyChange (50, false);
				MonoSingleton<RubyInfo>.inst.RubyMove (5,
					gameObject.transform.position.pZ (-15),
					MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ (-15));

				MonoSingleton<CurrentITEM>.inst.AddItem (0, 2); // needle
				MonoSingleton<CurrentITEM>.inst.AddItem (1, 1); // cheese
				MonoSingleton<CurrentITEM>.inst.AddItem (2, 1); // spider

				SetMode (ModeType.eSuccessMode);
				break;
			}
		// Any result not listed above, including new enum values, ends here with its own fail
		// text.
		default:
			GalsafenDebug.Log ("Unknown type coupon");
			cFailMsgText_.Text = "不启用券";
			SetMode (ModeType.eFailMode);
			break;
		}
	}

	/// <summary>
	/// All three button handlers end in Close, and the next Open resets to the input panel.
	/// </summary>
	void OnInputCancelBtnClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();
		Close ();
	}

	void OnSuccessOkBtnClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();
		Close ();
	}

	void OnFailOkBtnClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();
		Close ();
	}
}
