/*
 * Localizes the game scene's fixed UI once, at Start. For the language in DataSave it swaps seven
 * sprites to per-language frames, fills two text meshes, and then commits those meshes. Sprite
 * names are a base name plus a language suffix, such as m-f-cn or m-f-eng, so each sprite's
 * collection must hold a frame for every language.
 */
using UnityEngine;

public class GameSceneLanguage : MonoBehaviour {

	public tk2dSprite MoveSprite;
	public tk2dSprite MoreBtn;
	public tk2dSprite FailTitle;
	public tk2dSprite SuccessTitle;

	public tk2dSprite SellBtn;
	public tk2dSprite NoSellBtn;
	public tk2dSprite NoShopBtn;

	public tk2dTextMesh NoSellText;
	public tk2dTextMesh NoShopText;

	void Start() {
		
		// The font comes from DataSave before any text is set, so both meshes render with the
		// language's font.
		NoSellText.font = MonoSingleton<DataSave>.inst.TextFontData;
		NoShopText.font = MonoSingleton<DataSave>.inst.TextFontData;

		// A language other than these four leaves the sprites and texts as built in the scene,
		// though the font change and the commit still apply.
		switch (MonoSingleton<DataSave>.inst.LanguageData) {
		case "cn":
			{
				MoveSprite.spriteId = MoveSprite.GetSpriteIdByName("moves-new-cn");
				MoreBtn.spriteId = MoreBtn.GetSpriteIdByName("5mor-cn");
				FailTitle.spriteId = FailTitle.GetSpriteIdByName("m-f-cn");
				SuccessTitle.spriteId = SuccessTitle.GetSpriteIdByName("m-s-cn");

				SellBtn.spriteId = SellBtn.GetSpriteIdByName("sell-cn");
				// Both continue buttons share one next frame per language.
				NoSellBtn.spriteId = NoSellBtn.GetSpriteIdByName("next-cn");
				NoShopBtn.spriteId = NoShopBtn.GetSpriteIdByName("next-cn");
				NoSellText.SetText("现在就这样走的话\n下次还要重\n新制作衣服-");
				NoShopText.SetText("所有商店\n都在卖东西。\n需要整理\n商店的衣服。");
			}
		break;

		case "kor":
			{
				MoveSprite.spriteId = MoveSprite.GetSpriteIdByName("moves-new-kor");
				MoreBtn.spriteId = MoreBtn.GetSpriteIdByName("5mor-kor");
				FailTitle.spriteId = FailTitle.GetSpriteIdByName("m-f-kor");
				SuccessTitle.spriteId = SuccessTitle.GetSpriteIdByName("m-s-kor");

				SellBtn.spriteId = SellBtn.GetSpriteIdByName("sell-kor");
				NoSellBtn.spriteId = NoSellBtn.GetSpriteIdByName("next-kor");
				NoShopBtn.spriteId = NoShopBtn.GetSpriteIdByName("next-kor");
				NoSellText.SetText("지금 그냥 나가면\n나중에 다시\n옷을 만들어야 해요.");
				NoShopText.SetText("모든 상점이\n물건을 팔고있어요.\n상점의 옷들을\n정리해야 합니다.");
			}
		break;

		case "jpn":
			{
				MoveSprite.spriteId = MoveSprite.GetSpriteIdByName("moves-new-jpn");
				// Only Japanese also moves the more button to local (0, 0.3, -5) and scales it to
				// 0.8 in x and y.
				MoreBtn.transform.localPosition = new Vector3(0.0f, 0.3f, -5.0f);
				MoreBtn.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
				MoreBtn.spriteId = MoreBtn.GetSpriteIdByName("5mor-jpn");
				FailTitle.spriteId = FailTitle.GetSpriteIdByName("m-f-jpn");
				SuccessTitle.spriteId = SuccessTitle.GetSpriteIdByName("m-s-jpn");
				
				SellBtn.spriteId = SellBtn.GetSpriteIdByName("sell-jpn");
				NoSellBtn.spriteId = NoSellBtn.GetSpriteIdByName("next-jpn");
				NoShopBtn.spriteId = NoShopBtn.GetSpriteIdByName("next-jpn");
				NoSellText.SetText("今出 ちゃうと後で\nもう一度衣装を\n作らないといけないわよ。");
				NoShopText.SetText("全てのショップで\n品物を売っています。\nショップの衣装を\n整理してください。");
			}
		break;

		case "eng":
			{
				MoveSprite.spriteId = MoveSprite.GetSpriteIdByName("moves-new-eng");
				MoreBtn.spriteId = MoreBtn.GetSpriteIdByName("5mor-eng");
				FailTitle.spriteId = FailTitle.GetSpriteIdByName("m-f-eng");
				SuccessTitle.spriteId = SuccessTitle.GetSpriteIdByName("m-s-eng");

				SellBtn.spriteId = SellBtn.GetSpriteIdByName("sell-eng");
				NoSellBtn.spriteId = NoSellBtn.GetSpriteIdByName("next-eng");
				NoShopBtn.spriteId = NoShopBtn.GetSpriteIdByName("next-eng");

				// Only English tightens line spacing, to -0.5 on both texts. Other languages keep
				// the scene's spacing.
				NoSellText.LineSpacing = -0.5f;
				NoSellText.SetText("You must start over\nto make clothes\nif you leave now.");
				NoShopText.LineSpacing = -0.5f;
				NoShopText.SetText("Products are\nsold in all stores.\nYou should\narrange clothes\nin stores.");
			}
		break;
		
		}

		// SetText and LineSpacing changes take effect only after Commit, so these calls must stay
		// after the switch.
		NoSellText.Commit();
		NoShopText.Commit();
	}
}
