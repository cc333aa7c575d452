/*
 * Shows and edits a player profile board with an ID, nickname, age, birthday, blood type and face
 * picture. Awake caches the child objects and fills the board from LormeroSocial values. Every
 * field edit goes through one shared popup, and eCurPopupType_ records which field it edits. While
 * a text popup is open, OnGUI draws an IMGUI text field that writes into sPopupInput_;
 * PopupOkButtonClicked then checks that buffer, stores it and saves. A nickname change instead
 * runs the TryToSetName coroutine, which closes the popup only on success. Faces are a ring of ten
 * sprites, and the chosen one is persisted as "collection/sprite".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ProfileScript : MonoBehaviour
{
	/// <summary>
	/// One selectable face: the collection its sprite is drawn from, plus the collection and sprite
	/// names that SetFace joins into the persisted "PlayerFaceType" value.
	/// </summary>
	protected struct FaceInfo
	{
		public tk2dSpriteCollectionData cCollection_;
		public string sCollectionName_;
		public string sSpriteName_;
	};
	
	protected enum PopupType
	{
		eNone = 0,
		eID,
		eName,
		eBirthday,
		eAge,
		eBloodType,
	};
	
	/// <summary>
	/// Static, so the font size and text rect that Initialize computes are shared by all instances
	/// and worked out once, by the first instance to wake.
	/// </summary>
	protected static bool bInitialize_ = false;
	
	/// <summary>
	/// Max length passed to GUI.TextField; OpenPopup resets it to -1 (no limit) and only the name
	/// and age cases set a limit.
	/// </summary>
	protected int iInputLimit_;
	public GameObject PictureTemplate;
	public tk2dSpriteCollectionData DefaultSpriteCollectionData;
	
	protected string sSelectedFaceCollection_ = "default";
	protected string sSelectedFaceSprite_ = "fc001";
	
	protected PopupType eCurPopupType_ = PopupType.eNone;
	protected GameObject cOpenButtonObject_;
	protected GameObject cMainObject_;
	protected GameObject cPopupObject_;
	protected GameObject cFaceSelectPopupObject_;
	protected GameObject cButtonFace_;
	protected GameObject cProfileFace_;
	protected SysFontText cIDText_;
	protected SysFontText cNameText_;
	protected SysFontText cAgeText_;
	protected SysFontText cBirthdayText_;
	protected GameObject cBloodType_;
	/// <summary>
	/// Index into cFaceInfoList_, kept within 0..Count-1 by the wrap-around in the left and right
	/// face buttons.
	/// </summary>
	protected int iSelectedIndex_;
	protected List<FaceInfo> cFaceInfoList_ = new List<FaceInfo>();
	protected GameObject cPopupBlack_;
	protected SysFontText cPopupMessageText_;
	protected TouchScreenKeyboard cKeyboard_;
	protected string sPopupInput_ = string.Empty;
	protected GameObject cPopupOkButton_;
	protected GameObject cBloodSelector_;
	protected GameObject cMarkerObject_;
	protected GameObject cNamePopupObject_;
	/// <summary>
	/// Together with sLastCheckName_, this remembers a nickname the curse filter rejected, so an
	/// identical resubmission is refused without filtering it again.
	/// </summary>
	protected bool bEnableName_ = true;
	protected string sLastCheckName_ = string.Empty;
	protected GameObject cSelectedFace_;
	
	/// <summary>
	/// Screen-space rect of the popup's TextField collider; OnGUI draws the IMGUI text field here
	/// so it sits over the 2D popup.
	/// </summary>
	protected static Rect cTextRect_;
	protected static int iFontSize_;

	void Awake()
	{
		// DataSave에 등록
		MonoSingleton<DataSave>.inst.ProfileBoard = gameObject;
		
		// IME composition is switched on so the IMGUI text field can take input-method text such
		// as CJK characters.
		Input.imeCompositionMode = IMECompositionMode.On;
		
		Initialize();

		cOpenButtonObject_ = transform.Find("OpenButton").gameObject;
		cMainObject_ = transform.Find("MainObject").gameObject;
		cPopupObject_ = transform.Find("Popup").gameObject;
		cFaceSelectPopupObject_ = transform.Find("FaceSelectPopup").gameObject;
		cNamePopupObject_ = transform.Find("NamePopup").gameObject;
		cButtonFace_ = transform.Find("OpenButton/FaceImage").gameObject;
		cProfileFace_ = cMainObject_.transform.Find("Picture/Image").gameObject;
		cIDText_ = cMainObject_.transform.Find("ID/Message/Text").GetComponent<SysFontText>();
		cNameText_ = cMainObject_.transform.Find("Name/Message/Text").GetComponent<SysFontText>();
		cAgeText_ = cMainObject_.transform.Find("Age/Message/Text").GetComponent<SysFontText>();
		cBirthdayText_ = cMainObject_.transform.Find("Birthday/Message/Text").GetComponent<SysFontText>();
		cBloodType_ = cMainObject_.transform.Find("BloodType/Type").gameObject;
		cPopupBlack_ = transform.Find("PopupBlack").gameObject;
		cPopupMessageText_ = cPopupObject_.transform.Find("Message/Text").GetComponent<SysFontText>();
		cPopupOkButton_ = cPopupObject_.transform.Find("OkButton").gameObject;
		cBloodSelector_ = cPopupObject_.transform.Find("BloodSelector").gameObject;
		cMarkerObject_ = cPopupObject_.transform.Find("BloodSelector/Marker").gameObject;

		// Both calls need the sprite and text references found above, so they must stay after the
		// Find block.
		InitFaceIcons();
		InitProfileInfo();
		
		// The panels start at zero scale so the open tweens can grow them from nothing.
		cMainObject_.transform.localScale = Vector3.zero;
		cPopupObject_.transform.localScale = Vector3.zero;
		cFaceSelectPopupObject_.transform.localScale = Vector3.zero;
		
		// Outside the "Store" scene the open button's tween is disabled, and
		// ProfileOpenButtonClicked also ignores clicks there.
		if(Application.loadedLevelName != "Store")
		{
			cOpenButtonObject_.GetComponent<tk2dUITweenItem>().enabled = false;
		}
	}
	
	void Initialize()
	{
		if(bInitialize_)
			return;
		
		// 텍스트 Input Field 관련 초기화
		{
			// The font size follows screen width with integer division; for example, a 720 px wide
			// screen gives 720 / 18 = 40.
			iFontSize_ = Screen.width / 18;

			BoxCollider cTextField = transform.Find("Popup/TextField").GetComponent<BoxCollider>();
			// Because cTextRect_ is static, this rect is fixed at first initialization and later
			// instances reuse it.
			cTextRect_ = BraroRa.Utils.GetScreenRenderRect(cTextField);
		}
		bInitialize_ = true;
	}
	
	/// <summary>
	/// Draws the text field on every GUI event only while the shared popup is active. It is skipped
	/// for blood type, which uses selector buttons, and while the Option pause panel is showing.
	/// </summary>
	void OnGUI()
	{
		// 글씨를 쓰는 상태일때.
		if(cPopupObject_.activeSelf && eCurPopupType_ != PopupType.eBloodType && !MonoSingleton<Option>.inst.pause.activeSelf)
		{
			GUI.skin.textField.fontSize = iFontSize_;
			// GUI.TextField returns the edited string, so assigning it back is how typed text
			// reaches sPopupInput_; a limit of -1 means no length limit.
			sPopupInput_ = GUI.TextField(cTextRect_, sPopupInput_, iInputLimit_);
		}
	}
	
	void ProfileOpenButtonClicked()
	{
		if(Application.loadedLevelName != "Store")
		{
			return;
		}
	
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		OpenProfile();
	}
	
	/// <summary>
	/// Saving before closing means every close of the board persists the current values.
	/// </summary>
	void ProfileCloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		SaveProfileInfo();
		CloseProfile();
	}
	
	/// <summary>
	/// The back key closes the shared popup if it is active; otherwise it closes the whole board,
	/// which also saves.
	/// </summary>
	public void BackButtonClicked()
	{
		if(cPopupObject_.activeSelf)
		{
			PopupCloseButtonClicked();
		}
		else
		{
			ProfileCloseButtonClicked();
		}
	}
	
	public void OpenProfile()
	{
		if(MonoSingleton<StoreManager>.inst.BackBoard != null)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
		}
		
		cMainObject_.SetActive(true);

		// Estimated (real) time keeps the tween running even when the game's time scale is zero.
		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
	}
	
	void CloseProfile()
	{
		if(MonoSingleton<StoreManager>.inst.BackBoard != null)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		}

		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		// The panel is deactivated only once the shrink finishes, so the closing animation stays
		// visible.
		tween.onComplete += () =>
		{
			cMainObject_.SetActive(false);
		};
	}
	
	// Miguì„œë²„ì—ì„œ ê°€ì ¸ì˜¨ ê°’ì„ ì¶œë ¥ì‹œí‚¨ë‹¤.
	void InitProfileInfo()
	{
		cIDText_.Text = LormeroSocial.instance.GetValue("PlayerID", LocalOrOnline._Both);
		cNameText_.Text = LormeroSocial.instance.GetValue("PlayerNickName", LocalOrOnline._Both);

		// When no nickname is stored, the account user name is shown instead.
		if(cNameText_.Text == string.Empty)
		{
			cNameText_.Text = LormeroSocial.instance.GetAccountUserName();
		}
		cAgeText_.Text = LormeroSocial.instance.GetValue("PlayerAge", LocalOrOnline._Both);
		cBirthdayText_.Text = LormeroSocial.instance.GetValue("PlayerBirthDay", LocalOrOnline._Both);
		
		string sBloodInfo = LormeroSocial.instance.GetValue("PlayerBloodType", LocalOrOnline._Both);
		if(sBloodInfo != string.Empty)
		{
			// The blood-type sprite name is "000" plus the lowercased type; for example, "AB"
			// becomes "000ab". With no stored type, the sprite stays hidden until one is chosen.
			cBloodType_.GetComponent<tk2dSprite>().spriteId = cBloodType_.GetComponent<tk2dSprite>().GetSpriteIdByName(string.Format("000{0}", sBloodInfo.ToLower()));
		}
		else
		{
			cBloodType_.SetActive(false);
		}
	}
	
	// 수정된 정보를 저장하는데 로그인 된 경우엔 서버로 아닐 경우엔 로컬저장
	void SaveProfileInfo()
	{
		// A successful login sends the data to the server; in every other case it is saved
		// locally.
		if(LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
		{
			LormeroSocial.instance.TryToSaveDataToServer("nothing", "nothing", 0);
		}
		else
		{
			LormeroSocial.instance.SaveLocalDatas();
		}	
	}
	
	// cSelectedFace_ 를 현재 선택된 프로필 사진으로 설정.
	void SetProfileFace()
	{
		if(cSelectedFace_ == null)
			return;

		tk2dSprite sprite = cSelectedFace_.GetComponent<tk2dSprite>();
		cProfileFace_.GetComponent<tk2dSprite>().SetSprite(sprite.Collection, sprite.spriteId);
		cButtonFace_.GetComponent<tk2dClippedSprite>().SetSprite(sprite.Collection, sprite.spriteId);

		MonoSingleton<DataSave>.inst.sProfileFace_ = sprite.GetCurrentSpriteDef().name;
	}
	
	void FaceLeftButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();

		// At index 0 the selection wraps to the last face (9 with ten faces); otherwise it steps
		// back by one.
		if(iSelectedIndex_ <= 0)
		{
			iSelectedIndex_ = cFaceInfoList_.Count - 1;
		}
		else
		{
			--iSelectedIndex_;
		}
		SetFace(true);
	}
	
	void FaceRightButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// At the last index the selection wraps back to 0.
		if(iSelectedIndex_ >= cFaceInfoList_.Count - 1)
		{
			iSelectedIndex_ = 0;
		}
		else
		{
			++iSelectedIndex_;
		}
		SetFace(true);
	}
	
	/// <summary>
	/// Applies the selected face to both the profile picture and the open button. Only when bUpdate
	/// is true does it store it, for example as "default/fc003"; InitFaceIcons passes false so
	/// loading does not write the value back.
	/// </summary>
	void SetFace(bool bUpdate=false)
	{
		FaceInfo faceInfo = cFaceInfoList_[iSelectedIndex_];
		cProfileFace_.GetComponent<tk2dSprite>().SetSprite(faceInfo.cCollection_, faceInfo.cCollection_.GetSpriteIdByName(faceInfo.sSpriteName_));
		cButtonFace_.GetComponent<tk2dClippedSprite>().SetSprite(faceInfo.cCollection_, faceInfo.cCollection_.GetSpriteIdByName(faceInfo.sSpriteName_));
		
		if(bUpdate)
		{
			string sFaceType = string.Format("{0}/{1}", faceInfo.sCollectionName_, faceInfo.sSpriteName_);
			LormeroSocial.instance.SetValue("PlayerFaceType", sFaceType, LocalOrOnline._Both);
		}
	}
	
	void IDPopupButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		OpenPopup(PopupType.eID);
	}
	
	void NamePopupButtonClicked()
	{
		// When the account name status is true, a separate NamePopup is shown instead of the
		// editable nickname popup.
		if(LormeroSocial.instance.GetAccountUserNameStatus() == true)
		{
			cNamePopupObject_.SetActive(true);
			cPopupBlack_.SetActive(true);
			
			LTDescr tween = LeanTween.scale(cNamePopupObject_, Vector3.one, 0.3f);
			tween.setEase(LeanTweenType.easeOutBack);
			tween.setUseEstimatedTime(true);
			return;
		}
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		OpenPopup(PopupType.eName);
	}
	
	void BirthdayPopupButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		OpenPopup(PopupType.eBirthday);
	}
	
	void AgePopupButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		OpenPopup(PopupType.eAge);
	}

	void BloodTypeButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		OpenPopup(PopupType.eBloodType);
	}
	
	void BloodTypeSelected(tk2dUIItem cObject)
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		cMarkerObject_.SetActive(true);
		cMarkerObject_.transform.localPosition = cObject.transform.localPosition.pXZ(2.5f, -2.0f);
		
		// The button's GameObject name becomes the input value, so selector children must be named
		// by blood type; OpenPopup finds them by that same name.
		sPopupInput_ = cObject.name;
	}
	
	/// <summary>
	/// Resets the selector, marker, input buffer and length limit before the switch, so nothing
	/// carries over from the previous popup. Text cases then prefill the buffer with the value
	/// currently shown.
	/// </summary>
	void OpenPopup(PopupType eType)
	{
		cPopupBlack_.SetActive(true);
		cPopupObject_.SetActive(true);
		cBloodSelector_.SetActive(false);
		cMarkerObject_.SetActive(false);
		
		eCurPopupType_ = eType;

		sPopupInput_ = string.Empty;
		iInputLimit_ = -1;
		switch(eType)
		{
		case PopupType.eID:
			{
				cPopupMessageText_.Text = "请输入ID";
				sPopupInput_ = cIDText_.Text;
				break;
			}
		case PopupType.eName:
			{
				cPopupMessageText_.Text = "请输入昵称";
				sPopupInput_ = cNameText_.Text;
				// The nickname is limited to 6 characters; the age case below sets 3.
				iInputLimit_ = 6;
				break;
			}
		case PopupType.eBirthday:
			{
				cPopupMessageText_.Text = "请输入生日";
				sPopupInput_ = cBirthdayText_.Text;
				break;
			}
		case PopupType.eAge:
			{
				cPopupMessageText_.Text = "请输入年龄";
				sPopupInput_ = cAgeText_.Text;
				iInputLimit_ = 3;
				break;
			}
		case PopupType.eBloodType:
			{
				cPopupMessageText_.Text = "请进入血型";
				cBloodSelector_.SetActive(true);
				
				string sBloodType = LormeroSocial.instance.GetValue("PlayerBloodType", LocalOrOnline._Both);
				if(sBloodType != string.Empty)
				{
					sPopupInput_ = sBloodType;
					
					// Finds the selector button whose name equals the stored blood type so the
					// marker can be placed on it.
					Transform cObject = cBloodSelector_.transform.Find(sBloodType);
					cMarkerObject_.SetActive(true);
					cMarkerObject_.transform.localPosition = cObject.localPosition.pXZ(2.5f, -2.0f);
				}
				break;
			}
		default:
			{
				Debug.Log("Invalid PopupType");
				return;
			}
		};
		
		LTDescr tween = LeanTween.scale(cPopupObject_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
	}
	
	/// <summary>
	/// Closes whichever popup is showing: the shared popup if it is active, otherwise the name
	/// popup. The black overlay is hidden only after the shrink finishes.
	/// </summary>
	void ClosePopup()
	{
		if(cPopupObject_.activeSelf)
		{
			LTDescr tween = LeanTween.scale(cPopupObject_, Vector3.zero, 0.3f);
			tween.setEase(LeanTweenType.easeInBack);
			tween.setUseEstimatedTime(true);
			tween.onComplete += () =>
			{
				cPopupObject_.SetActive(false);
				cPopupBlack_.SetActive(false);
			};
		}
		else
		{
			LTDescr tween = LeanTween.scale(cNamePopupObject_, Vector3.zero, 0.3f);
			tween.setEase(LeanTweenType.easeInBack);
			tween.setUseEstimatedTime(true);
			tween.onComplete += () =>
			{
				cNamePopupObject_.SetActive(false);
				cPopupBlack_.SetActive(false);
			};
		}
	}
	
	void PopupOkButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// Empty input shows an error message and keeps the popup open.
		if(sPopupInput_.Length == 0)
		{
			cPopupMessageText_.Text = "空文本不启用";
			return;
		}
		
		switch(eCurPopupType_)
		{
		case PopupType.eID:
			{
				cIDText_.Text = sPopupInput_;
				LormeroSocial.instance.SetValue("PlayerID", cIDText_.Text, LocalOrOnline._Both);
				break;
			}
		case PopupType.eName:
			{				
				// Refuses an exact repeat of the last name the curse filter rejected.
				if(bEnableName_ == false && sLastCheckName_ == sPopupInput_)
				{
					cPopupMessageText_.Text = "您输入的昵称不合法";
					return;
				}
				
				// 脏话过滤
				if(BraroRa.Lang.CheckCurse(ref sPopupInput_) == true)
				{
					bEnableName_ = false;
					sLastCheckName_ = sPopupInput_;
					cPopupMessageText_.Text = "您输入的昵称不合法";
					return;
				}

				// 닉네임을 바꿀 경우
				StartCoroutine("TryToSetName", sPopupInput_);
				break;
			}
		case PopupType.eAge:
			{
				try {
					// Only whether the text parses matters, and the result is discarded; "25"
					// passes, while "2a" throws and shows the error message.
					System.Convert.ToInt32(sPopupInput_);
				}
				catch (System.Exception) {
					cPopupMessageText_.Text = "只能输入3位以内的数字哦！";
					return;
				}
				
				cAgeText_.Text = sPopupInput_;
				LormeroSocial.instance.SetValue("PlayerAge", cAgeText_.Text, LocalOrOnline._Both);
				break;
			}
		case PopupType.eBirthday:
			{
				cBirthdayText_.Text = sPopupInput_;
				LormeroSocial.instance.SetValue("PlayerBirthDay", cBirthdayText_.Text, LocalOrOnline._Both);
				break;
			}
		case PopupType.eBloodType:
			{
				cBloodType_.SetActive(true);
				// The sprite is picked with the same "000" plus lowercase naming that
				// InitProfileInfo uses.
				cBloodType_.GetComponent<tk2dSprite>().spriteId = cBloodType_.GetComponent<tk2dSprite>().GetSpriteIdByName(string.Format("000{0}", sPopupInput_.ToLower()));
				LormeroSocial.instance.SetValue("PlayerBloodType", sPopupInput_, LocalOrOnline._Both);
				
				break;
			}
		default:
			{
				break;
			}
		}

		// 닉네임을 바꾸는 경우일 경우엔 로컬 변경 및 저장을 하지 않는다.
		if(eCurPopupType_ == PopupType.eName)
			return;

		// This point is reached for every type except the nickname, whose save and close are left
		// to TryToSetName.
		SaveProfileInfo();
		ClosePopup();
	}
	
	/// <summary>
	/// Shows the waiting board and polls every 0.5 s until setting the name is no longer
	/// processing. On success it updates the shown name and closes the popup; otherwise it shows an
	/// error and the popup stays open.
	/// </summary>
	IEnumerator TryToSetName(string sName)
	{
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
		
		// 닉네임 설정, 중복검사.
		LormeroSocial.instance.TryToSetUserName(sName);
		
		// 닉네임 설정이 끝난 상태라면 종료.
		while(LormeroSocial.instance.GetSetNameProcess() == LormeroProcess._Processing)
		{
			yield return new WaitForSeconds(0.5f);
		}
		
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
		
		if(LormeroSocial.instance.GetSetNameProcess() == LormeroProcess._Success)
		{
			cNameText_.Text = sName;
			ClosePopup();
		}
		else
		{
			cPopupMessageText_.Text = "名字已经存在";
		}
	}
	
	void PopupCloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		ClosePopup();
	}
	
	/// <summary>
	/// Builds the ten default faces and selects the saved one. A value that is empty or lacks "fc"
	/// falls back to default/fc001. If no built face matches the saved collection and sprite,
	/// iSelectedIndex_ keeps its current value.
	/// </summary>
	void InitFaceIcons()
	{
		int iCounter = 0;
		// 저장 및 웹에서 읽어온 정보를 가져오기.
		
		string sCollectionName = string.Empty;
		string sSpriteName = string.Empty;

		string sFaceInfo = LormeroSocial.instance.GetValue("PlayerFaceType", LocalOrOnline._Both);

		if(sFaceInfo == string.Empty || sFaceInfo.Contains("fc") == false)
		{
			sCollectionName = "default";
			sSpriteName = "fc001";
		}
		else
		{
			// The saved value is split at '/', with the collection name first and the sprite name
			// second, matching the format SetFace writes.
			var sSplit = sFaceInfo.Split('/');
			sCollectionName = sSplit[0];
			sSpriteName = sSplit[1];
		}
		
		for(int i = 0; i < 10; ++i)
		{
			// A zero-padded three-digit number: i = 0 gives "fc001" and i = 9 gives "fc010".
			string sImageName = string.Format("fc{0:000}", i + 1);
			
			FaceInfo cFaceInfo = new FaceInfo();
			
			cFaceInfo.cCollection_ = DefaultSpriteCollectionData;
			cFaceInfo.sCollectionName_ = "default";
			cFaceInfo.sSpriteName_ = sImageName;
			
			cFaceInfoList_.Add(cFaceInfo);

			// 저장 및 웹에서 받아온 정보로 이미지 불러오기.
			if(sCollectionName == "default" && sSpriteName == sImageName)
			{
				iSelectedIndex_ = iCounter;
			}
			
			++iCounter;
		}
		
		// false keeps the loaded face from being written back to storage.
		SetFace(false);
	}
}
