/*
 * Drives a seven-page help panel. The right and left buttons step a page index from 0 to 6 and
 * slide Contents to that page; when the slide ends, the buttons' visibility and the localized page
 * text are updated. OnEnable finds the children by path and subscribes the handlers, and OnDisable
 * removes them.
 */
using UnityEngine;

public class HelpLanguage : MonoSingleton<HelpLanguage> {

	public tk2dSprite HelpTitle;
	GameObject Contents;
	SysFontText Tuto;

	/// <summary>
	/// Current page, 0 to 6. Contents sits at local x = PosX * -20, so page 3 is at -60.
	/// </summary>
	int PosX;

	public tk2dUIItem RightBtnObject;
	public tk2dUIItem LeftBtnObject;

	void OnEnable() {
		RightBtnObject = transform.FindChild("RIGHT").GetComponent<tk2dUIItem>();
		LeftBtnObject = transform.FindChild("LEFT").GetComponent<tk2dUIItem>();

		RightBtnObject.OnClick += RightBtnEvent;
		LeftBtnObject.OnClick += LeftBtnEvent;

		LeftBtnObject.gameObject.SetActive(false);

		Contents = transform.FindChild("Contents").gameObject;
		Tuto = transform.FindChild("Base/Text").GetComponent<SysFontText>();
		Tuto.Text = BraroRa.Lang.Get("HELP_INFO0");

		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			HelpTitle.spriteId = HelpTitle.GetSpriteIdByName("how-cn");
			break;
		case "kor":
			HelpTitle.spriteId = HelpTitle.GetSpriteIdByName("how-kor");
			break;
		case "jpn":
			HelpTitle.spriteId = HelpTitle.GetSpriteIdByName("how-jpn");
			break;
		case "eng":
			HelpTitle.spriteId = HelpTitle.GetSpriteIdByName("how-eng");
			break;
		}
	}

	void OnDisable() {
		RightBtnObject.OnClick -= RightBtnEvent;
		LeftBtnObject.OnClick -= LeftBtnEvent;
	}

	public void BtnX() {
		Destroy(this.gameObject);
	}

	void LeftBtnEvent() {
		if (PosX > 0) {
			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			// Stops any slide still running, so two tweens never move Contents at once.
			LeanTween.cancel(Contents);

			PosX--;
			LeanTween.moveLocalX(Contents, PosX * -20, 0.2f).setUseEstimatedTime(true).setOnComplete(CurrentCheck);
		}
	}
	
	void RightBtnEvent() {
		if (PosX < 6) {
			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			LeanTween.cancel(Contents);

			PosX++;
			LeanTween.moveLocalX(Contents, PosX * -20, 0.2f).setUseEstimatedTime(true).setOnComplete(CurrentCheck);
		}
	}

	void CurrentCheck() {
		if (PosX == 0) {
			LeftBtnObject.gameObject.SetActive(false);
		} else {
			LeftBtnObject.gameObject.SetActive(true);
		}

		if (PosX == 6) {
			RightBtnObject.gameObject.SetActive(false);
		} else {
			RightBtnObject.gameObject.SetActive(true);
		}

		// The text key is HELP_INFO plus the page, for example HELP_INFO3 on page 3, so keys 0 to
		// 6 must exist.
		Tuto.Text = BraroRa.Lang.Get("HELP_INFO" + PosX);
	}
}
