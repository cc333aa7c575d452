/*
 * Localizes the store screen once in Start. It gives the stage-open texts DataSave's font and
 * picks the three sell sprites by LanguageData code. An unrecognized code leaves those sprites as
 * placed in the scene. The start, buy and use-dee sprites and the stage-open text come from
 * BraroRa.Lang for every language.
 */
using UnityEngine;
using Dong;

public class StoreLanguage : MonoBehaviour {
	tk2dFontData TextFontData;

	public tk2dSprite GameStart;
	public tk2dSprite Fee;
	public tk2dSprite DealingSell;
	public tk2dSprite DontSell;
	public tk2dSprite SwiftSell;
	public tk2dSprite[] MiniGameLangSprite;
	public tk2dSprite StageOpen_BuySprite;
	public tk2dTextMesh[] StageOpen_TEXT;

	void Start () {
		TextFontData = MonoSingleton<DataSave>.inst.TextFontData;

		for(int i=0;i<StageOpen_TEXT.Length;i++) {
			StageOpen_TEXT[i].font = TextFontData;
		}

		switch (MonoSingleton<DataSave>.inst.LanguageData) {
		case "cn": 

			DealingSell.spriteId = DealingSell.GetSpriteIdByName("deal-cn");
			DontSell.spriteId = DontSell.GetSpriteIdByName("q-sell-cn-g");
			SwiftSell.spriteId = SwiftSell.GetSpriteIdByName("q-sell-cn");
			
			break;
		case "kor":
			DealingSell.spriteId = DealingSell.GetSpriteIdByName("deal-kor");
			DontSell.spriteId = DontSell.GetSpriteIdByName("q-sell-kor-g");
			SwiftSell.spriteId = SwiftSell.GetSpriteIdByName("q-sell-kor");

			break;
		case "jpn":
			DealingSell.spriteId = DealingSell.GetSpriteIdByName("deal-jpn");
			DontSell.spriteId = DontSell.GetSpriteIdByName("q-sell-jpn-g");
			SwiftSell.spriteId = SwiftSell.GetSpriteIdByName("q-sell-jpn");
			
			break;
		case "eng":
			DealingSell.spriteId = DealingSell.GetSpriteIdByName("deal-eng");
			DontSell.spriteId = DontSell.GetSpriteIdByName("q-sell-eng-g");
			SwiftSell.spriteId = SwiftSell.GetSpriteIdByName("q-sell-eng");
			// Only English scales the stage-open texts to 1.2 and sets line spacing -0.2; other
			// languages keep their scene values.
			for(int i=0;i<StageOpen_TEXT.Length;i++) {
				StageOpen_TEXT[i].scale = new Vector3(1.2f,1.2f, 1);
				StageOpen_TEXT[i].LineSpacing = -0.2f;
			}
			break;
		}
		for(int i=0;i<MiniGameLangSprite.Length;i++) {
			// Every MiniGameLangSprite shows the same start sprite as GameStart.
			MiniGameLangSprite[i].spriteId = MiniGameLangSprite[i].GetSpriteIdByName( BraroRa.Lang.GetFileName("start"));			
		}
		GameStart.spriteId = GameStart.GetSpriteIdByName( BraroRa.Lang.GetFileName("start"));
		StageOpen_BuySprite.spriteId = StageOpen_BuySprite.GetSpriteIdByName( BraroRa.Lang.GetFileName("buy"));
		Fee.spriteId = Fee.GetSpriteIdByName(BraroRa.Lang.GetFileName("use-dee"));


		for(int i=0;i<StageOpen_TEXT.Length;i++)
		{
			// Commit applies the new text together with the earlier font, scale and spacing
			// changes to each mesh.
			StageOpen_TEXT[i].SetText(BraroRa.Lang.Get("STAGE_OPEN_TEXT"));
			StageOpen_TEXT[i].Commit();
		}
	}

	void Update () {
	}
}
