/*
 * Runs an invite-friend board. Opening it fetches the player's own referral code and shows it as a
 * shareable message. It then shows one reward popup for each use of that code that has not been
 * rewarded yet, and only after that enables IMGUI fields for the message and for entering another
 * player's code. The open path is OpenButtonClicked, then the ProcessOpen coroutine, then the Open
 * tween, then OnFinishOpen. OnFinishOpen cycles through OpenRewardPopup,
 * RewardPopupOkButtonClicked and CloseRewardPopup until the stored reward count reaches the
 * server's use count. Entering a code goes through RecommendButtonClicked, and its result comes
 * back to OnFinishRecommend.
 */
using UnityEngine;
using System.Collections;
using BraroRa;

public class InviteFriendScript : MonoBehaviour {

	/// <summary>
	/// Both the invite rewards and the code-use reward grant these amounts, but the popup texts
	/// repeat the same numbers as literals, so changing a value here means changing those strings
	/// as well.
	/// </summary>
	private const int InviteRewardMoney_ = 2000;
	private const int InviteRewardT2_ = 1;
	private const int InviteRewardT4_ = 1;

	protected GameObject cMainObject_;
	protected GameObject cPopupBack_;

	protected GameObject cPopup_;
	protected SysFontText cPopupMessage_;

	protected GameObject cRewardPopup_;
	protected SysFontText cRewardPopupMessage_;

	protected string sMessage_ = string.Empty;
	protected string sCode_ = string.Empty;

	protected bool bProcess_;
	/// <summary>
	/// Counts the invite rewards already granted. It persists under the PlayerPrefs key
	/// "InviteRewardCnt" and is compared with the server's use count.
	/// </summary>
	protected int iInviteRewardCnt_;

	protected bool bShowTextArea_;
	/// <summary>
	/// These are static, so the rects and font sizes are computed once per session and shared,
	/// guarded by bInitialized_.
	/// </summary>
	protected static Rect cTextAreaRect_;
	protected static int iFontSize_ = 0;
	protected static int iFontSize2_;
	protected static Rect cTextFieldRect_;

	void Awake() {
		MonoSingleton<DataSave>.inst.InviteEventBoard = this.gameObject;

		iInviteRewardCnt_ = PlayerPrefs.GetInt("InviteRewardCnt", 0);

		cMainObject_ = transform.Find("MainObject").gameObject;
		// The board starts at zero scale so that Open can tween it up to full size.
		cMainObject_.transform.localScale = Vector3.zero;

		cPopup_ = transform.Find("RecommendPopup").gameObject;
		cPopupMessage_ = cPopup_.transform.Find("Message/Text").GetComponent<SysFontText>();
		cPopup_.SetActive(false);
		cPopup_.transform.localScale = Vector3.zero;

		cRewardPopup_ = transform.Find("RewardPopup").gameObject;
		cRewardPopupMessage_ = cRewardPopup_.transform.Find("Message/Text").GetComponent<SysFontText>();

		cPopupBack_ = transform.Find("PopupBack").gameObject;
		cPopupBack_.SetActive(false);

		sMessage_ = "뚱이 함께 플레이하자! 뚱이를 설치 ( http:// ~ ) 한 후, 코드 ( XXDDXXAABB )를 입력하면, 멋진 아이템들 받을 수 있어!";

		// Enables IME composition so the GUI text field can accept composed characters.
		Input.imeCompositionMode = IMECompositionMode.On;

		Initialize();
	}

	void Initialize() {
		if (bInitialized_ == true) {
			return;
		}
		
		// Font sizes follow the screen width. For example, a width of 1080 gives 30 for the
		// message area and 72 for the code field.
		iFontSize_ = (int)(Screen.width / 35f);
		// The rects come from the BoxColliders on the Invite and Recommend children, passed
		// through Utils.GetScreenRenderRect.
		cTextAreaRect_ = Utils.GetScreenRenderRect(cMainObject_.transform.Find("Invite").GetComponent<BoxCollider>());

		iFontSize2_ = (int)(Screen.width / 15f);
		cTextFieldRect_ = Utils.GetScreenRenderRect(cMainObject_.transform.Find("Recommend").GetComponent<BoxCollider>());

		bInitialized_ = true;
	}
	
	void OnGUI() {
		// The fields are hidden while the result popup or the pause menu is active, because IMGUI
		// draws over every scene object.
		if (bShowTextArea_ == true && cPopup_.activeSelf == false && MonoSingleton<Option>.inst.pause.activeSelf == false) {
			GUI.skin.textArea.fontSize = iFontSize_;
			// The message is capped at 100 characters. The field below writes typed text back into
			// sCode_, capped at 30 characters.
			GUI.TextArea(cTextAreaRect_, sMessage_, 100);

			GUI.skin.textField.fontSize = iFontSize2_;
			sCode_ = GUI.TextField(cTextFieldRect_, sCode_, 30);
		}
	}

	private static bool bInitialized_ = false;

	#region Open & Open Callback

	void Open() {
		if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
		}

		cMainObject_.SetActive(true);
		
		var tween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
		// Rewards are checked only after the scale-up has finished.
		tween.onComplete += this.OnFinishOpen;
	}

	void OnFinishOpen() {
		// Example: the server reports 3 uses and the stored count is 1. Two reward popups then
		// appear in turn, and after that the text fields are shown.
		int iRewardMaxCnt = LormeroReward.instance.GetCountUseMyRequestCode();
		if (iInviteRewardCnt_ < iRewardMaxCnt) {
			OpenRewardPopup();
		}
		else {
			bShowTextArea_ = true;
		}
	}

	#endregion Open & Open Callback

	#region RewardPopup

	void OpenRewardPopup() {
		// Prevents the popup from being opened again while it is already showing.
		if (cRewardPopup_.activeSelf == true) {
			return;
		}

		cPopupBack_.SetActive(true);
		cRewardPopup_.SetActive(true);

		// The count is advanced and saved when the popup opens. The items themselves are granted
		// later, in RewardPopupOkButtonClicked.
		iInviteRewardCnt_++;
		cRewardPopupMessage_.Text = string.Format("邀请好友 奖励 {0}\r\n金币 : 2000, 大头针 : 1, 奶酪 : 1", iInviteRewardCnt_);

		PlayerPrefs.SetInt("InviteRewardCnt", iInviteRewardCnt_);

		var tween = LeanTween.scale(cRewardPopup_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
	}

	void RewardPopupOkButtonClicked() {
		// bProcess_ blocks repeated OK clicks until the close tween's callback clears it.
		if (bProcess_ == true) {
			return;
		}

		bProcess_ = true;

		MonoSingleton<MoneyInfo>.inst.MoneyChange(InviteRewardMoney_);
		StartCoroutine( MonoSingleton<MoneyInfo>.inst.CoinMoving(20, this.gameObject.transform.position.pZ(-15), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
		MonoSingleton<CurrentITEM>.inst.AddItem(0, InviteRewardT2_);
		MonoSingleton<CurrentITEM>.inst.AddItem(1, InviteRewardT4_);

		CloseRewardPopup();
	}

	void CloseRewardPopup() {
		cPopupBack_.SetActive(false);
		
		var tween = LeanTween.scale(cRewardPopup_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		tween.onComplete += () => {
			cRewardPopup_.SetActive(false);
			bProcess_ = false;
			// Returning to OnFinishOpen either opens the next pending reward or, once all rewards
			// are granted, shows the text fields.
			OnFinishOpen();
		};
	}

	#endregion RewardPopup

	#region Close

	void Close() {
		if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		}

		// The IMGUI fields are hidden right away because they do not follow the scale tween.
		bShowTextArea_ = false;

		var tween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		tween.onComplete += () => {
			cMainObject_.SetActive(false);
		};
	}

	#endregion

	#region Core Button Clicked

	void OpenButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		StartCoroutine("ProcessOpen");
	}

	/// <summary>
	/// Polls the code request every 0.3 seconds while the waiting board is shown. On any result
	/// other than success the message is cleared, and the board still opens.
	/// </summary>
	System.Collections.IEnumerator ProcessOpen() {
		LormeroReward.instance.TryToGetMyRequestCode();
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);

		while (LormeroReward.instance.GetMyRequestCodeStatus() == LormeroProcess._Processing) {
			yield return new WaitForSeconds(0.3f);
		}

		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
		if (LormeroReward.instance.GetMyRequestCodeStatus() == LormeroProcess._Success) {
			sMessage_ = string.Format("好多妹子都在玩，一款专为妹子量身定制的Q萌手游 {0}", LormeroReward.instance.GetMyRequestCode());
		} else {
			sMessage_ = string.Empty;
		}

		Open();
	}

	void CloseButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}

	public void BackButtonClicked() {
		// Public entry point that reuses the close-button path, so the click sound also plays.
		this.CloseButtonClicked();
	}

	void CopyClipboardClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		// Copies the current message, which is empty if fetching the code failed.
		Utils.ExportStringClipboard(sMessage_, "已被复制");
	}

	void WechatButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		print("Wechact button clicked");
	}

	void QQButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		print("QQ button clicked");
	}

	void WeiboButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		print("Weibo button clicked");
	}

	void MomoButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		print("Momo button clicked");
	}

	#endregion

	#region Recommend

	void RecommendButtonClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();

		if (LormeroReward.instance == null) {
			GalsafenDebug.Log("LormeroReward instance is null");
			return;
		}

		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
		// Passes this GameObject and the method name "OnFinishRecommend" to receive the result;
		// that handler hides the waiting board.
		LormeroReward.instance.TryToUseRewardCode(sCode_, this.gameObject, "OnFinishRecommend");
	}

	void OnFinishRecommend(LormeroRewardENUM eResult) {
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);

		// Only _Type1 grants the reward. _FailedUse and every other value only set the message
		// text.
		switch (eResult) {
		case LormeroRewardENUM._FailedUse:
			cPopupMessage_.Text = "使用推荐码失败";
			break;
		case LormeroRewardENUM._Type1:
			cPopupMessage_.Text = "使用推荐码成功\r\n金币 : 2000, 大头针 : 1, 奶酪 : 1";
			MonoSingleton<MoneyInfo>.inst.MoneyChange(InviteRewardMoney_);
			StartCoroutine( MonoSingleton<MoneyInfo>.inst.CoinMoving(20, this.gameObject.transform.position.pZ(-15), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			MonoSingleton<CurrentITEM>.inst.AddItem(0, InviteRewardT2_);
			MonoSingleton<CurrentITEM>.inst.AddItem(1, InviteRewardT4_);
			break;
		default:
			cPopupMessage_.Text = "未知推荐码";
			break;
		}

		cPopupBack_.SetActive(true);
		cPopup_.SetActive(true);
		// The popup appears at full scale with no tween; RecommendPopupOkClicked tweens it back
		// down and hides the backdrop.
		cPopup_.transform.localScale = Vector3.one;
	}

	void RecommendPopupOkClicked() {
		MonoSingleton<DataSave>.inst.ClickaudioPlay();

		var tween = LeanTween.scale(cPopup_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		tween.onComplete += () => {
			cPopup_.SetActive(false);
			cPopupBack_.SetActive(false);
		};
	}

	#endregion
}
