/*
 * Runs a 30-day attendance board: it builds the day tiles once, and on each new calendar day it
 * grants that day's rewards, tracking streak progress in PlayerPrefs. CheckDailyReward is the
 * entry point: it compares the saved last-attend time with the current time and opens the board
 * with either the reward popup or the paid "continue" popup. All three popups are sized to zero
 * and grown or shrunk with LeanTween scale tweens, and their onComplete callbacks chain the next
 * step. The day being offered is always iAttendCount_ + 1; OnRewardPopupClicked grants it,
 * advances the count and saves.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class AttendScript : MonoBehaviour {

  /// <summary>
  /// Child objects found by name in Awake; every later method assumes these names exist under this
  /// object, and Find would throw on a missing one.
  /// </summary>
  protected GameObject cMainObject_;
  protected GameObject cContainer_;
  protected GameObject cRewardPopup_;
  protected GameObject cContinuePopup_;
  protected GameObject cRewardInfoPopup_;
  protected tk2dTextMesh cContinueRubyCount_;
  protected GameObject cPopupBlack_;
  protected GameObject cTemplate_;
  protected GameObject cRewardInfoIcons_;

  /// <summary>
  /// Number of days already claimed (0..30); the next reward offered is day iAttendCount_ + 1, and
  /// the first iAttendCount_ tiles show as opened.
  /// </summary>
  protected int iAttendCount_;
  /// <summary>
  /// How many paid continues the player has bought; it picks the gem price in OpenContinuePopup
  /// and, from 5 up, CheckDailyReward resets the streak instead of offering a continue.
  /// ResetAttendBoard leaves it unchanged.
  /// </summary>
  protected int iContinueCount_;

  /// <summary>
  /// Tile objects in day order, so cDayList_[n - 1] is day n.
  /// </summary>
  protected List<GameObject> cDayList_ = new List<GameObject>();
  protected GameObject cRewardIcons_;

  /// <summary>
  /// Endless backlight rotation tweens started when the reward popup opens; OnRewardPopupClicked
  /// cancels and clears them all, since setRepeat(-1) would otherwise loop forever.
  /// </summary>
  protected List<LTDescr> cRotateEventList_ = new List<LTDescr>();

  /// <summary>
  /// Static, so the reward table is shared by every instance and built only once per run.
  /// </summary>
  protected static bool bInitialized_ = false;
  /// <summary>
  /// Maps day number 1..30 to that day's rewards; entry 0 is always gold, and days with extra
  /// entries count as special.
  /// </summary>
  protected static Dictionary<int, List<RewardInfo>> cDailyRewardInfoList_ = new Dictionary<int, List<RewardInfo>>();

  
  /// <summary>
  /// Tiles and popups start at zero scale so they are invisible until a tween grows them; the
  /// continue popup is also deactivated so OpenContinuePopup's activeSelf guard lets it open.
  /// </summary>
  void Awake() {
    MonoSingleton<DataSave>.inst.AttendBoard = gameObject;

    InitializedDailyReward();

    iAttendCount_ = PlayerPrefs.GetInt("AttendCount", 0);
    iContinueCount_ = PlayerPrefs.GetInt("AttendContinueCnt", 0);
    
    cMainObject_ = transform.Find("MainObject").gameObject;
    cMainObject_.transform.localScale = Vector3.zero;

    cTemplate_ = cMainObject_.transform.Find("Template").gameObject;
    cContainer_ = cMainObject_.transform.Find("Container").gameObject;

    cPopupBlack_ = transform.Find("BlackBack").gameObject;

    cRewardPopup_ = transform.Find("RewardPopup").gameObject;
    cRewardPopup_.transform.localScale = Vector3.zero;
    
    cContinuePopup_ = transform.Find("ContinuePopup").gameObject;
    cContinuePopup_.transform.localScale = Vector3.zero;
    cContinuePopup_.SetActive(false);

    cContinueRubyCount_ = cContinuePopup_.transform.Find("Count").GetComponent<tk2dTextMesh>();

    cRewardIcons_ = cRewardPopup_.transform.Find("RewardIcons").gameObject;

    cRewardInfoPopup_ = transform.Find("RewardInfoPopup").gameObject;
    cRewardInfoIcons_ = cRewardInfoPopup_.transform.Find("RewardIcons").gameObject;

    // Each tile's name is set to its day number as text, which DailyRewardIconClicked later parses
    // back to look up rewards.
    for (int ii = 0; ii < 30; ii++) {
      
      GameObject dayObject = Instantiate(cTemplate_) as GameObject;
      dayObject.name = (ii + 1).ToString();
      dayObject.SetActive(true);

      dayObject.transform.Find("DayFrame/Day").GetComponent<tk2dTextMesh>().text = (ii+1).ToString();

      // Days below the saved count show the Opened state, e.g. with a count of 4, days 1 to 4 are
      // opened and 5 to 30 closed.
      if (ii < iAttendCount_) {
        dayObject.transform.Find("Closed").gameObject.SetActive(false);
        dayObject.transform.Find("Opened").gameObject.SetActive(true);
      } else {
        dayObject.transform.Find("Closed").gameObject.SetActive(true);
        dayObject.transform.Find("Opened").gameObject.SetActive(false);
      }

      dayObject.transform.Find("Special").gameObject.SetActive(IsSpecialReward(ii + 1));

      dayObject.transform.parent = cContainer_.transform;
      dayObject.transform.localScale = Vector3.one;

      // Tiles are laid out six per row in a snake order: even rows run left to right from x =
      // -7.5, odd rows right to left from x = 7.5, three units apart, and rows step down three
      // units from y = 5.5. Day 6 (ii = 5) lands at (7.5, 5.5) and day 7 (ii = 6, row 1) at (7.5,
      // 2.5), directly below it.
      int posX = ii % 6;
      int posY = ii / 6;

      if (posY % 2 == 0) {
        dayObject.transform.localPosition = new Vector3(-7.5f + (posX * 3), 5.5f - (posY * 3), 0.0f);
      } else {
        dayObject.transform.localPosition = new Vector3(7.5f - (posX * 3), 5.5f - (posY * 3), 0.0f);
      }

      cDayList_.Add(dayObject);
    }
  }

  /// <summary>
  /// Returns null for any day outside 1..30 so callers can skip lookups past the table.
  /// </summary>
  protected List<RewardInfo> GetDailyRewardInfo(int iAttendCount) {
    if (cDailyRewardInfoList_.ContainsKey(iAttendCount) == false) {
      return null;
    }

    return cDailyRewardInfoList_[iAttendCount];
  }

  protected bool IsSpecialReward(int iAttendCount) {
    if (cDailyRewardInfoList_.ContainsKey(iAttendCount) == false) {
      return false;
    }

    // A day is special when it grants anything beyond the base gold, which in the table built
    // below holds for days 3, 7, 10, 14, 17, 21, 24 and 28.
    return cDailyRewardInfoList_[iAttendCount].Count > 1;
  }

  protected void InitializedDailyReward() {
    // The guard keeps a second Awake from calling Dictionary.Add again on the same keys, which
    // would throw on a duplicate key.
    if (bInitialized_) {
      return;
    }

    bInitialized_ = true;

    for (int ii = 0; ii < 30; ii++) {
      List<RewardInfo> singleDailyReward = new List<RewardInfo>();

      // Gold rises by 100 a day from 2000: day 1 gives 2000, day 10 (ii = 9) gives 2900, day 29
      // gives 4800, and day 30 jumps to 5000.
      int iGoldReward = (ii + 1) == 30 ? 5000 : 2000 + (100 * ii);
      singleDailyReward.Add(new RewardInfo(MinorType.eGold, iGoldReward));

      switch (ii + 1) {
        case 3:
          singleDailyReward.Add(new RewardInfo(MinorType.eRuby, 5));

          singleDailyReward.Add(new RewardInfo(MinorType.ePin, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eCheese, 1));
          break;

        case 7:
          singleDailyReward.Add(new RewardInfo(MinorType.ePin, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eCheese, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eHScissors, 1));
          break;

        case 10:
          singleDailyReward.Add(new RewardInfo(MinorType.eRuby, 8));
          
          singleDailyReward.Add(new RewardInfo(MinorType.eHScissors, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eSpider, 1));
          break;

        case 14:
          singleDailyReward.Add(new RewardInfo(MinorType.eHScissors, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eSpider, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eVScissors, 1));
          break;

        case 17:
          singleDailyReward.Add(new RewardInfo(MinorType.eRuby, 12));

          singleDailyReward.Add(new RewardInfo(MinorType.eCrossBomb, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eXBomb, 1));
          break;

        case 21:
          singleDailyReward.Add(new RewardInfo(MinorType.eCrossBomb, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eXBomb, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.ePaint, 1));
          break;

        case 24:
          singleDailyReward.Add(new RewardInfo(MinorType.ePaint, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eCheese, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eSpider, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eHScissors, 1));
          singleDailyReward.Add(new RewardInfo(MinorType.eVScissors, 1));
          break;

        case 28:
          singleDailyReward.Add(new RewardInfo(MinorType.eRuby, 15));
          singleDailyReward.Add(new RewardInfo(MinorType.ePaint, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eCheese, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eSpider, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eHScissors, 3));
          singleDailyReward.Add(new RewardInfo(MinorType.eVScissors, 3));
          break;

        default:
          break;
      }

      cDailyRewardInfoList_.Add(ii + 1, singleDailyReward);
    }
  }

  void Start() {
  }
  
  void Update () {
  }

  /// <summary>
  /// Shows a read-only preview of one day's rewards when a tile is tapped; it grants nothing and
  /// leaves the attendance count alone.
  /// </summary>
  protected void DailyRewardIconClicked(tk2dUIItem cObject) {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    // The tapped item's name is the day number given to the tile in Awake, e.g. "12" becomes 12.
    int iSelectIndex = System.Convert.ToInt32(cObject.name);
    cRewardInfoPopup_.transform.Find("DayCount").GetComponent<tk2dTextMesh>().text = cObject.name;

    List<RewardInfo> rewardInfoList = GetDailyRewardInfo(iSelectIndex);
    if (null == rewardInfoList) {
      return;
    }

    // All icons are hidden first because days show different sets, and only those in this day's
    // list are re-enabled below.
    foreach (Transform child in cRewardInfoIcons_.transform) {
      child.gameObject.SetActive(false);
    }

    cRewardInfoPopup_.transform.localScale = Vector3.one;

    int iRewardCount = rewardInfoList.Count;

    string strObjectPath = string.Empty;

    for (int ii = 0; ii < iRewardCount; ii++) {

      switch (rewardInfoList[ii].eType_) {
        case MinorType.eGold:
          strObjectPath = "GoldIcon";
          break;

        case MinorType.eRuby:
          strObjectPath = "Ruby";
          break;

        case MinorType.ePin:
          strObjectPath = "Item0";
          break;

        case MinorType.eCheese:
          strObjectPath = "Item1";
          break;

        case MinorType.eSpider:
          strObjectPath = "Item2";
          break;

        case MinorType.eHScissors:
          strObjectPath = "Item3";
          break;

        case MinorType.eVScissors:
          strObjectPath = "Item4";

          break;
        case MinorType.eCrossBomb:
          strObjectPath = "Item5";
          break;
          
        case MinorType.eXBomb:
          strObjectPath = "Item6";
          break;

        case MinorType.ePaint:
          strObjectPath = "Item7";
          break;

        default:
          break;
      }

      if (strObjectPath == string.Empty) {
        GalsafenDebug.Log(string.Format("Can't find reward icon {0}", rewardInfoList[ii].eType_));
        continue;
      }

      GameObject iconObject = cRewardInfoIcons_.transform.Find(strObjectPath).gameObject;
      iconObject.SetActive(true);

      tk2dTextMesh cCount = iconObject.transform.Find("Count").GetComponent<tk2dTextMesh>();
      cCount.text = rewardInfoList[ii].iValue_.ToString();

      // Icons are placed by how many rewards the day has, 3.4 units apart and centred: three
      // rewards sit at x = -3.4, 0 and 3.4, and four at -5.1, -1.7, 1.7 and 5.1.
      switch (rewardInfoList.Count) {
        case 1:
          iconObject.transform.localPosition = Vector3.zero;
          break;

        case 2:
          iconObject.transform.localPosition = new Vector3(-1.7f + ii * 3.4f, 0.0f, 0.0f);
          break;

        case 3:
          iconObject.transform.localPosition = new Vector3(-3.4f + ii * 3.4f, 0.0f, 0.0f);
          break;

        case 4:
          iconObject.transform.localPosition = new Vector3(-5.1f + ii * 3.4f, 0.0f, 0.0f);
          break;

        // Five rewards use two rows: the first three at y = 2 (x = -3.4, 0, 3.4) and the last two
        // at y = -2 centred between them (x = -1.7, 1.7).
        case 5:
          if (ii < 3) {
            iconObject.transform.localPosition = new Vector3(-3.4f + ii * 3.4f, 2.0f, 0.0f);
          } else {
            iconObject.transform.localPosition = new Vector3(-1.7f + (ii % 3) * 3.4f, -2.0f, 0.0f);
          }

          break;
          
        case 6:
          iconObject.transform.localPosition = new Vector3(-3.4f + (ii % 3) * 3.4f, ii < 3 ? 2.0f : -2.0f, 0.0f);
          break;

        // Seven rewards (day 28) put four on top from x = -5.1 and the remaining three below from
        // x = -3.4.
        case 7:
          if (ii < 4) {
            iconObject.transform.localPosition = new Vector3(-5.1f + (ii * 3.4f), 2.0f, 0.0f);
          } else {
            iconObject.transform.localPosition = new Vector3(-3.4f + (ii % 4) * 3.4f, -2.0f, 0.0f);
          }

          break;

        case 8:
          iconObject.transform.localPosition = new Vector3(-5.1f + (ii % 4) * 3.4f, ii < 4 ? 2.0f : -2.0f, 0.0f);
          break;
      }
    }

    // Scale goes back to zero after positioning so the tween below can grow the popup into view.
    cRewardInfoPopup_.transform.localScale = Vector3.zero;
    cRewardInfoPopup_.SetActive(true);
    cPopupBlack_.SetActive(true);

    // setUseEstimatedTime makes LeanTween run the tween on real time rather than scaled game time,
    // the same as every tween in this class.
    LTDescr localDescription = LeanTween.scale(cRewardInfoPopup_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
  }

  /// <summary>
  /// Shrinks the preview popup, then deactivates it and the dimming backdrop once the tween
  /// finishes.
  /// </summary>
  protected void RewardInfoPopupOkButtonClicked() {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    LTDescr localDescription = LeanTween.scale(cRewardInfoPopup_, Vector3.zero, 0.3f);
    localDescription.setEase(LeanTweenType.easeInBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += delegate() {
      cPopupBlack_.SetActive(false);
      cRewardInfoPopup_.SetActive(false);
    };
  }

  /// <summary>
  /// Decides what to show for today's visit: nothing if this calendar day is already counted,
  /// otherwise the reward popup, with a continue offer first when days were missed.
  /// </summary>
  public void CheckDailyReward() {
    // Load attend
    string strLastAttend = PlayerPrefs.GetString("LastAttend", string.Empty);
    System.DateTime cLastAttendTime = System.DateTime.Now;

    // With no saved time the last visit is taken as DateTime.MinValue, so a first launch reaches
    // the reward branch with a count of 0.
    if (strLastAttend == string.Empty) {
      cLastAttendTime = System.DateTime.MinValue;
    } else {
      cLastAttendTime = System.DateTime.Parse(strLastAttend);
    }

    int iDayDiff = BraroRa.Utils.GetDayDifference(MonoSingleton<DataSave>.inst.GetCurTime(), cLastAttendTime);

    // A difference of zero or less means today was already handled, so the board stays closed.
    if (iDayDiff <= 0) {
      return;
    }

    // A finished 30-day board starts over from day 1 before offering the reward.
    if (iAttendCount_ >= 30) {
      ResetAttendBoard();
    } else if (iDayDiff > 1 && iAttendCount_ > 0) {
      // A gap of more than one day breaks the streak; while fewer than five continues were bought
      // the player may pay to keep it, otherwise the board resets and the reward popup offers day
      // 1.
      if (iContinueCount_ < 5) {
        OpenAttendBoardWithContinuePopup();
        return;
      } else {
        ResetAttendBoard();
      }
    }

    OpenAttendBoardWithRewardPopup();
  }

  /// <summary>
  /// Flips only the tiles that were opened, so it must run before iAttendCount_ is zeroed; it does
  /// not write PlayerPrefs itself.
  /// </summary>
  protected void ResetAttendBoard() {
    for (int ii = 0; ii < iAttendCount_; ii++) {
      cDayList_[ii].transform.Find("Opened").gameObject.SetActive(false);
      cDayList_[ii].transform.Find("Closed").gameObject.SetActive(true);
    }

    iAttendCount_ = 0;
  }

  /// <summary>
  /// Persists count, continue count and the current time as the last attend; CheckDailyReward
  /// parses that time string on the next visit.
  /// </summary>
  protected void SaveAttendInfo() {
    PlayerPrefs.SetInt("AttendCount", iAttendCount_);
    PlayerPrefs.SetString("LastAttend", MonoSingleton<DataSave>.inst.GetCurTime().ToString());
    PlayerPrefs.SetInt("AttendContinueCnt", iContinueCount_);
  }

  /// <summary>
  /// Opens the board by hand with a click sound and no reward popup.
  /// </summary>
  protected void OpenAttendBoard() {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
    }

    print("Open attend board");

    cMainObject_.SetActive(true);

    LTDescr localDescription = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
  }

  protected void CloseAttendBoard() {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
    }

    LTDescr localDescription = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
    localDescription.setEase(LeanTweenType.easeInBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += delegate() {
      cMainObject_.SetActive(false);
    };
  }

  /// <summary>
  /// While the reward popup is up, back is ignored; in this class that popup only closes through
  /// OnRewardPopupClicked.
  /// </summary>
  public void BackButtonClicked() {
    if (cRewardPopup_.activeSelf) {
      // Nothing to back in popup
    } else if (cRewardInfoPopup_.activeSelf) {
      RewardInfoPopupOkButtonClicked();
    } else {
      CloseAttendBoard();
    }
  }

  /// <summary>
  /// Grows the board, then opens the reward popup from the tween's onComplete so the popup appears
  /// after the board is fully shown.
  /// </summary>
  protected void OpenAttendBoardWithRewardPopup() {
    if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
    }

    cMainObject_.SetActive(true);

    LTDescr localDescription = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += OpenRewardPopup;
  }

  /// <summary>
  /// Same opening sequence as the reward variant, but it chains to the continue popup instead.
  /// </summary>
  protected void OpenAttendBoardWithContinuePopup() {
    if (MonoSingleton<StoreManager>.inst.BackBoard != null) {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
    }

    cMainObject_.SetActive(true);

    LTDescr localDescription = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += OpenContinuePopup;
  }

  protected void OpenRewardPopup() {
    // Returns if the popup is already up, so a second call cannot start another set of icon
    // tweens.
    if (cRewardPopup_.activeSelf) {
      return;
    }

    cPopupBlack_.SetActive(true);
    cRewardPopup_.SetActive(true);

    // Re-enables the OK button that OnRewardPopupClicked disables to block a second claim.
    cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = true;

    foreach (Transform child in cRewardIcons_.transform) {
      child.gameObject.SetActive(false);
    }

    LTDescr localDescription = LeanTween.scale(cRewardPopup_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += OnRewardPopupOpenComplete;
  }

  /// <summary>
  /// Runs once the reward popup has finished growing: it starts the backlight spins, then flies
  /// each of the next day's reward icons out from the centre.
  /// </summary>
  protected void OnRewardPopupOpenComplete() {
    
    // Rotate backlight
    LTDescr rotateAroundLocal = LeanTween.rotateAround(cRewardPopup_.transform.Find("Backlight").gameObject, new Vector3(0f, 0f, -0.1f), 360f, 5.0f);
    rotateAroundLocal.setLoopClamp();
    rotateAroundLocal.setRepeat(-1);
    cRotateEventList_.Add(rotateAroundLocal);

    MonoSingleton<DataSave>.inst.GiftAudioPlay();

    List<RewardInfo> rewardInfoList = GetDailyRewardInfo(iAttendCount_ + 1);

    if (null == rewardInfoList) {
      GalsafenDebug.Log(string.Format("Can't find daily reward list {0}", iAttendCount_ + 1));
      return;
    }

    // Icons fill rows of three, six units apart. With up to three rewards the row is centred (x
    // starts at (count - 1) * -3, e.g. -6 for three); more than three start at -6. The top row's y
    // rises by 2 for each extra row: four rewards give iPosY = 12 + 1 * 2 = 14.
    int iPosX = rewardInfoList.Count > 3 ? -6 : (rewardInfoList.Count - 1) * -3;
    int iPosY = 12 + ((rewardInfoList.Count - 1) / 3) * 2;

    for (int ii = 0; ii < rewardInfoList.Count; ii++) {
      RewardInfo infoObject = rewardInfoList[ii];

      string strObjectPath = string.Empty;
      switch (infoObject.eType_) {
        case MinorType.eGold:
          strObjectPath = "GoldIcon";
          break;

        case MinorType.eRuby:
          strObjectPath = "Ruby";
          break;

        case MinorType.ePin:
          strObjectPath = "Item0";
          break;

        case MinorType.eCheese:
          strObjectPath = "Item1";
          break;

        case MinorType.eSpider:
          strObjectPath = "Item2";
          break;

        case MinorType.eHScissors:
          strObjectPath = "Item3";
          break;

        case MinorType.eVScissors:
          strObjectPath = "Item4";
          break;

        case MinorType.eXBomb:
          strObjectPath = "Item5";
          break;

        case MinorType.eCrossBomb:
          strObjectPath = "Item6";
          break;

        case MinorType.ePaint:
          strObjectPath = "Item7";
          break;

        default:
          Debug.Log("Can't find object name");
          continue;
      }

      GameObject valueObject = cRewardIcons_.transform.Find(strObjectPath).gameObject;

      valueObject.transform.localPosition = Vector3.zero;
      valueObject.SetActive(true);
      valueObject.transform.Find("Count").GetComponent<tk2dTextMesh>().text = infoObject.iValue_.ToString();

      // Targets for a four-reward day: ii = 0..2 go to (-6, 14), (0, 14), (6, 14), and ii = 3
      // wraps to (-6, 10).
      LTDescr moveDescription = LeanTween.moveLocal(valueObject,
        new Vector3((iPosX + (ii % 3) * 6), iPosY - (ii / 3 ) * 4, -1.0f),
        0.3f);

      // Each icon starts 0.1 s after the previous one, so they fan out in order.
      moveDescription.setDelay(ii * 0.1f);
      moveDescription.setEase(LeanTweenType.easeOutQuart);
      moveDescription.setUseEstimatedTime(true);

      // Rotate backlight
      rotateAroundLocal = LeanTween.rotateAround(valueObject.transform.Find("Backlight").gameObject, new Vector3(0f, 0f, -0.1f), 360f, 5.0f);
      rotateAroundLocal.setLoopClamp();
      rotateAroundLocal.setRepeat(-1);
      cRotateEventList_.Add(rotateAroundLocal);
    }
  }

  /// <summary>
  /// Shrinks the reward popup, then hides it and the backdrop and re-enables the OK button for the
  /// next opening.
  /// </summary>
  protected void CloseRewardPopup() {
    LTDescr localDescription = LeanTween.scale(cRewardPopup_, Vector3.zero, 0.3f);
    localDescription.setEase(LeanTweenType.easeInBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += delegate() {
      cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = true;
      cRewardPopup_.SetActive(false);
      cPopupBlack_.SetActive(false);
    };
  }

  

  // Event handler

  protected void OnRewardPopupClicked() {
    // The button is disabled first so a second tap during the close tween cannot grant the same
    // day twice.
    cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = false;

    print(string.Format("Get Reward [{0}]", iAttendCount_));

    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    List<RewardInfo> cRewardInfoList = GetDailyRewardInfo(iAttendCount_ + 1);

    if (null == cRewardInfoList) {
      GalsafenDebug.Log(string.Format("Can't find daily reward list {0}", iAttendCount_ + 1));
      return;
    }

    foreach (RewardInfo cInfoObject in cRewardInfoList) {

      switch (cInfoObject.eType_) {
        case MinorType.eGold:
          MonoSingleton<MoneyInfo>.inst.MoneyChange(cInfoObject.iValue_);
          // Gold is added at once; the coin animation gets one coin per full 1000, so 2900 gold
          // shows 2 coins and 5000 shows 5.
          StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(cInfoObject.iValue_ / 1000, gameObject.transform.position.pZ(-15.0f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15.0f)));
          break;

        case MinorType.eRuby:
          MonoSingleton<RubyInfo>.inst.RubyChange(cInfoObject.iValue_);
          MonoSingleton<RubyInfo>.inst.RubyMove(cInfoObject.iValue_, gameObject.transform.position.pZ(-15.0f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15.0f));
          break;

        case MinorType.ePin:
          // Item rewards map to inventory slots 0..7 in this order: pin, cheese, spider,
          // horizontal scissors, vertical scissors, cross bomb, X bomb, paint.
          MonoSingleton<CurrentITEM>.inst.AddItem(0, cInfoObject.iValue_);
          break;

        case MinorType.eCheese:
          MonoSingleton<CurrentITEM>.inst.AddItem(1, cInfoObject.iValue_);
          break;

        case MinorType.eSpider:
          MonoSingleton<CurrentITEM>.inst.AddItem(2, cInfoObject.iValue_);
          break;

        case MinorType.eHScissors:
          MonoSingleton<CurrentITEM>.inst.AddItem(3, cInfoObject.iValue_);
          break;

        case MinorType.eVScissors:
          MonoSingleton<CurrentITEM>.inst.AddItem(4, cInfoObject.iValue_);
          break;

        case MinorType.eCrossBomb:
          MonoSingleton<CurrentITEM>.inst.AddItem(5, cInfoObject.iValue_);
          break;

        case MinorType.eXBomb:
          MonoSingleton<CurrentITEM>.inst.AddItem(6, cInfoObject.iValue_);
          break;

        case MinorType.ePaint:
          MonoSingleton<CurrentITEM>.inst.AddItem(7, cInfoObject.iValue_);
          break;
      }
    }

    // The count is advanced before saving and before marking the tile, so tile index iAttendCount_
    // - 1 is the day just claimed.
    iAttendCount_++;

    SaveAttendInfo();

    cDayList_[iAttendCount_ - 1].transform.Find("Closed").gameObject.SetActive(false);
    cDayList_[iAttendCount_ - 1].transform.Find("Opened").gameObject.SetActive(true);

    // Cancel background rotate events.
    foreach (LTDescr rotateEvent in cRotateEventList_) {
      // Cancelling stops the endless spins on the popup backlight and every icon backlight before
      // the popup closes.
      rotateEvent.cancel();
    }
    cRotateEventList_.Clear();
    
    CloseRewardPopup();
  }

  /// <summary>
  /// Shows the paid-continue offer and writes its gem price into the popup text, which
  /// OnContinuePopupOkButtonClicked reads back.
  /// </summary>
  protected void OpenContinuePopup() {
    // Skipped when either popup is already showing, so the two never stack.
    if (cContinuePopup_.activeSelf || cRewardPopup_.activeSelf) {
      return;
    }

    int iNeedRuby = 0;
    // Price rises with each continue bought: the first costs 5 gems, then 10, 20, 30 and 50;
    // CheckDailyReward only opens this popup while fewer than five were bought, so the price comes
    // from this table on that path.
    switch (iContinueCount_ + 1) {
      case 1:
        iNeedRuby = 5;
        break;

      case 2:
        iNeedRuby = 10;
        break;

      case 3:
        iNeedRuby = 20;
        break;

      case 4:
        iNeedRuby = 30;
        break;

      case 5:
        iNeedRuby = 50;
        break;

      default:
        GalsafenDebug.Log("Not valid attend continue count");
        break;
    }

    cContinueRubyCount_.text = iNeedRuby.ToString();

    cPopupBlack_.SetActive(true);
    cContinuePopup_.SetActive(true);

    LTDescr localDescription = LeanTween.scale(cContinuePopup_, Vector3.one, 0.3f);
    localDescription.setEase(LeanTweenType.easeOutBack);
    localDescription.setUseEstimatedTime(true);
  }

  /// <summary>
  /// The backdrop is hidden at once, while the popup itself is deactivated only after its shrink
  /// tween ends.
  /// </summary>
  protected void CloseContinuePopup() {
    cPopupBlack_.SetActive(false);

    LTDescr localDescription = LeanTween.scale(cContinuePopup_, Vector3.zero, 0.3f);
    localDescription.setEase(LeanTweenType.easeInBack);
    localDescription.setUseEstimatedTime(true);
    localDescription.onComplete += delegate() {
      cContinuePopup_.SetActive(false);
    };
  }

  protected void OnContinuePopupOkButtonClicked() {
    CloseContinuePopup();

    // The price is parsed from the text that OpenContinuePopup wrote, so the two must stay in
    // step.
    int iNeedRuby = System.Convert.ToInt32(cContinueRubyCount_.text);

    // On success the gems are spent, the continue is counted (saved with the claim, raising the next
    // price) and the reward popup opens.
    if (MonoSingleton<DataSave>.inst.RubyNum() >= iNeedRuby) {
      MonoSingleton<DataSave>.inst.ClickaudioPlay();
      iContinueCount_++;

      MonoSingleton<RubyInfo>.inst.FastRubyChange(-iNeedRuby);
      MonoSingleton<RubyInfo>.inst.RubyMove(iNeedRuby, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-50.0f),
        cContinueRubyCount_.transform.position.pZ(-50.0f));

      TDGAItem.OnPurchase("AttendContinue", 1, iNeedRuby);

      OpenRewardPopup();
    } else {
      CloseAttendBoard();

      // Without enough gems the board closes and the gem shop opens; no count or time is saved on
      // this path.
      MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().OpenRubyShopClicked();
    }
  }

  /// <summary>
  /// Declining the continue drops the streak: the board resets to day 1, the reward popup offers
  /// day 1, and the zero count and current time are saved right away.
  /// </summary>
  protected void OnContinuePopupCloseClicked() {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    ResetAttendBoard();
    CloseContinuePopup();
    OpenRewardPopup();
    // The save runs after OpenRewardPopup, which only starts a tween, so the reward for day 1 is
    // still granted later by OnRewardPopupClicked.
    SaveAttendInfo();
  }
}
