/*
 * Runs a notice-and-mail board that pauses the game while it is shown. Awake finds every child by
 * path, selects the notice tab and hides the board. An open click sets timeScale to 0 and scales
 * the board in, and only when that tween finishes does GetMailInfosFromServer clone one row per
 * entry into each scroll container and record its text in cMailInfoList_ under the row's name.
 * Clicking a row looks that name up and shows the popup. Closing restores timeScale, destroys the
 * rows and clears the dictionary, so the next open refills from scratch.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Collections;

using Dong;

public class MailScript : MonoBehaviour {
    protected GameObject cNoticeTemplate_ = null;
    protected GameObject cMailTemplate_ = null;

    protected enum TabType { eNone = 0, eNotice, eMail }
    protected TabType eCurTabType_ = TabType.eNone;

    protected GameObject cMainObject_ = null;
    protected GameObject cOpenButton_ = null;
    protected GameObject cBlackBack_ = null;

    protected GameObject cNoticeTab_ = null;
    protected GameObject cMailTab_ = null;

    protected GameObject cNoticeView_ = null;
    protected GameObject cMailView_ = null;

    protected GameObject cNoticeScrollArea_ = null;
    protected GameObject cNoticeContainer_ = null;
    protected GameObject cMailScrollArea_ = null;
    protected GameObject cMailContainer_ = null;

    protected GameObject cPopupObject_ = null;
    protected SysFontText cPopupTitle_ = null;
    protected SysFontText cPopupContent_ = null;
    protected tk2dTextMesh cPopupDate_ = null;
    protected GameObject cPopupBackBlack_ = null;

    /// <summary>
    /// Keyed by row GameObject name (Notice_n or Mail_n), which is how MailClicked gets from a
    /// clicked row back to its text; emptied on every close.
    /// </summary>
    protected Dictionary<string, MailInfo> cMailInfoList_ = new Dictionary<string, MailInfo>();

    /// <summary>
    /// Holds one row's popup text and send date; GetMailInfosFromServer sets date, title and
    /// content directly on a new instance.
    /// </summary>
    protected class MailInfo {
        public bool bChecked_ = false;
        public System.DateTime tSendDate_ = System.DateTime.MinValue;
        public string sTitle_ = string.Empty;
        public string sContent_ = string.Empty;

        private void Parse(Hashtable cJson) {
            tSendDate_ = System.DateTime.Parse(cJson["SendDate"].ToString());
            bChecked_ = System.Convert.ToBoolean(cJson["Checked"].ToString());
            sTitle_ = cJson["Title"].ToString();
            sContent_ = cJson["Content"].ToString();
        }
    }

    void Awake() {
		MonoSingleton<DataSave>.inst.MailBoard = gameObject;

        // Each Find assumes the child path exists; a missing one makes the following .gameObject
        // throw a NullReferenceException during Awake.
        cNoticeTemplate_ = transform.Find("NoticeTemplate").gameObject;
        cMailTemplate_ = transform.Find("MailTemplate").gameObject;

        cMainObject_ = transform.Find("MainObject").gameObject;
        cOpenButton_ = transform.Find("OpenButton").gameObject;
        cBlackBack_ = transform.Find("BlackBack").gameObject;

        cNoticeTab_ = cMainObject_.transform.Find("Tab/Notice").gameObject;
        cMailTab_ = cMainObject_.transform.Find("Tab/Mail").gameObject;

        cNoticeView_ = cMainObject_.transform.Find("Content/NoticeView").gameObject;
        cMailView_ = cMainObject_.transform.Find("Content/MailView").gameObject;

        cNoticeScrollArea_ = cNoticeView_.transform.Find("ScrollArea").gameObject;
        cNoticeContainer_ = cNoticeView_.transform.Find("ScrollArea/Container").gameObject;
        cMailScrollArea_ = cMailView_.transform.Find("ScrollArea").gameObject;
        cMailContainer_ = cMailView_.transform.Find("ScrollArea/Container").gameObject;

        cPopupObject_ = transform.Find("Popup").gameObject;
        cPopupTitle_ = cPopupObject_.transform.Find("TitleText/Text").GetComponent<SysFontText>();
        cPopupContent_ = cPopupObject_.transform.Find("ContentText/Text").GetComponent<SysFontText>();
		
		cPopupBackBlack_ = transform.Find("PopupBlack").gameObject;

        // Sets toggles and views up front; OpenButtonClicked repeats this on each open, so every
        // open starts on notices.
        ChangeTabMode(TabType.eNotice);

        // Zero scale plus inactive is the start state the open tween grows from; the popup below
        // starts the same way.
        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);

        cPopupObject_.transform.localScale = Vector3.zero;
        cPopupObject_.SetActive(false);

		cBlackBack_.SetActive(false);
    }

    void Start() {
    }

    void Update() {
    }

    /// <summary>
    /// Fills both lists from LormeroNotice. A null list is skipped and leaves that tab empty.
    /// </summary>
    private void GetMailInfosFromServer() {
        // The index drives both the name suffix and the vertical slot, and is reset to 0 for the
        // mail list so both name series start at _0.
        int nIndex = 0;
        LormeroNoticeStruct pDataFetch = LormeroNotice.instance.GetNewsList();
        if (null != pDataFetch) {
            foreach (Dictionary<LormeroNoticeEnum, string> p in pDataFetch.NoticeLists) {
                GameObject cNoticeObject = Instantiate(cNoticeTemplate_) as GameObject;
                cNoticeObject.SetActive(true);

                cNoticeObject.name = string.Format("Notice_{0}", nIndex);
                cNoticeObject.transform.parent = cNoticeContainer_.transform;
                // Rows stack downward 2.7 units apart from y = -1: index 0 sits at -1.0, index 2
                // at -1 - 5.4 = -6.4.
                cNoticeObject.transform.localPosition = new Vector3(0.0f, -1.0f - (nIndex * 2.7f), -1.0f);
                // Notices and mails share MailClicked; only the row's name tells it which entry
                // was clicked.
                cNoticeObject.GetComponent<tk2dUIItem>().OnClickUIItem += MailClicked;

                cNoticeObject.transform.Find("TitleText/Text").GetComponent<SysFontText>().Text = p[LormeroNoticeEnum._Title];

                MailInfo cInfo = new MailInfo();
                // DateTime.Parse throws on a string it cannot read, which stops the fill at that
                // row with the earlier rows already added.
                cInfo.tSendDate_ = System.DateTime.Parse(p[LormeroNoticeEnum._DateTime]);
                cInfo.sTitle_ = p[LormeroNoticeEnum._Title];
                cInfo.sContent_ = p[LormeroNoticeEnum._Desc];
                // Dictionary.Add throws on a repeated key; names stay distinct because each list
                // has its own prefix and the dictionary is cleared on close.
                cMailInfoList_.Add(cNoticeObject.name, cInfo);

                ++nIndex;
            }
        }

        nIndex = 0;
        LormeroNoticeStruct pMailFetch = LormeroNotice.instance.GetMessageList();
        if (null != pMailFetch) {
            foreach (Dictionary<LormeroNoticeEnum, string> p in pMailFetch.NoticeLists) {
                GameObject cMailObject = Instantiate(cMailTemplate_) as GameObject;
                cMailObject.SetActive(true);

                cMailObject.name = string.Format("Mail_{0}", nIndex);
                cMailObject.transform.parent = cMailContainer_.transform;
                cMailObject.transform.localPosition = new Vector3(0.0f, -1.0f - (nIndex * 2.7f), -1.0f);
                cMailObject.GetComponent<tk2dUIItem>().OnClickUIItem += MailClicked;

                cMailObject.transform.Find("TitleText/Text").GetComponent<SysFontText>().Text = p[LormeroNoticeEnum._Title];

                MailInfo cInfo = new MailInfo();
                cInfo.tSendDate_ = System.DateTime.Parse(p[LormeroNoticeEnum._DateTime]);
                cInfo.sTitle_ = p[LormeroNoticeEnum._Title];
                cInfo.sContent_ = p[LormeroNoticeEnum._Desc];
                cMailInfoList_.Add(cMailObject.name, cInfo);

                ++nIndex;
            }
        }


        // Scroll length is childCount times 2.8, a little more than the 2.7 row spacing: 3 rows
        // give 8.4. childCount includes every child of the container, not only rows made here.
        int nNoticeCount = cNoticeContainer_.transform.childCount;
        cNoticeScrollArea_.GetComponent<tk2dUIScrollableArea>().ContentLength = nNoticeCount * 2.8f;

        int nMailCount = cMailContainer_.transform.childCount;
        cMailScrollArea_.GetComponent<tk2dUIScrollableArea>().ContentLength = nMailCount * 2.8f;
    }

    /// <summary>
    /// The shown tab's toggle is forced on and disabled, so clicking it again does nothing, and the
    /// hidden tab's scroll is reset to 0 percent without raising scroll events.
    /// </summary>
    private void ChangeTabMode(TabType eType) {
        switch (eType) {
        case TabType.eNotice:
            cNoticeTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
            cMailTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
            cNoticeTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
            cMailTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
            cMailScrollArea_.GetComponent<tk2dUIScrollableArea>().SetScrollPercentWithoutEvent(0.0f);
            cNoticeView_.SetActive(true);
            cMailView_.SetActive(false);
            break;
        case TabType.eMail:
            cNoticeTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
            cMailTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
            cNoticeTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
            cMailTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
            cNoticeScrollArea_.GetComponent<tk2dUIScrollableArea>().SetScrollPercentWithoutEvent(0.0f);
            cNoticeView_.SetActive(false);
            cMailView_.SetActive(true);
            break;
        }
    }

    private void OpenButtonClicked() {
        // timeScale 0 halts scaled-time gameplay; the board's tweens use estimated time, so they
        // keep animating while paused.
        Time.timeScale = 0;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        cBlackBack_.SetActive(true);
        ChangeTabMode(TabType.eNotice);
        OpenMailBoard();
    }

    private void CloseButtonClicked() {
        Time.timeScale = 1;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        cBlackBack_.SetActive(false);

        // Destroy takes effect at the end of the frame, so the rows still count as children until
        // then.
        foreach (Transform p in cNoticeContainer_.transform) {
            GameObject.Destroy(p.gameObject);
        }
        foreach (Transform p in cMailContainer_.transform) {
            GameObject.Destroy(p.gameObject);
        }

        cMailInfoList_.Clear();

        CloseMailBoard();
    }
	
	/// <summary>
	/// Back closes only the top layer: the popup if it is showing, otherwise the whole board.
	/// </summary>
	public void BackButtonClicked() {
		if (cPopupObject_.activeSelf) {
            ClosePopup();
        } else {
			CloseButtonClicked();
		}
    }

    private void OpenMailBoard() {
        cMainObject_.SetActive(true);
        LTDescr tTween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
        tTween.setEase(LeanTweenType.easeOutBack);
        tTween.setUseEstimatedTime(true);
        // Rows are built when the grow animation completes, not when the button is pressed.
        tTween.onComplete += GetMailInfosFromServer;
    }

    private void CloseMailBoard() {
        // Stops any tween still running on the main object, such as an unfinished open, before
        // starting the shrink.
        LeanTween.cancel(cMainObject_);
        LTDescr tTween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        tTween.setEase(LeanTweenType.easeInBack);
        tTween.setUseEstimatedTime(true);
        // The board is deactivated only after it has shrunk to zero, so the close animation stays
        // visible.
        tTween.onComplete += () => {
            cMainObject_.SetActive(false);
        };
    }

    private void NoticeTabClicked() {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        ChangeTabMode(TabType.eNotice);
    }

    private void MailTabClicked() {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        ChangeTabMode(TabType.eMail);
    }

    private void OpenPopup() {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        cPopupObject_.SetActive(true);
        // The dark backing appears at once on open but is hidden only when the close tween
        // finishes, together with the popup.
        cPopupBackBlack_.SetActive(true);

        LTDescr tTween = LeanTween.scale(cPopupObject_, Vector3.one, 0.3f);
        tTween.setEase(LeanTweenType.easeOutBack);
        tTween.setUseEstimatedTime(true);
    }

    private void ClosePopup() {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr tTween = LeanTween.scale(cPopupObject_, Vector3.zero, 0.3f);
        tTween.setEase(LeanTweenType.easeInBack);
        tTween.setUseEstimatedTime(true);
        tTween.onComplete += () => {
            cPopupObject_.SetActive(false);
            cPopupBackBlack_.SetActive(false);
        };
    }

    private void MailClicked(tk2dUIItem cObject) {
        // The popup stays active until its close tween ends, so row clicks are ignored for that
        // whole time and only one popup shows at once.
        if (cPopupObject_.activeSelf) return;

        // A name that is not a key, for instance after the dictionary was cleared, is ignored.
        if (!cMailInfoList_.ContainsKey(cObject.name)) return;

        MailInfo cInfo = cMailInfoList_[cObject.name];
        cPopupTitle_.Text = cInfo.sTitle_;
        cPopupContent_.Text = cInfo.sContent_;
        OpenPopup();
    }
}
