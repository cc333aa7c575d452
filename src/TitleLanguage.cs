/*
 * Localizes title-screen popups and story pages once in Start. It first gives four text meshes
 * DataSave's font, then switches on LanguageData to pick each sprite by a suffixed name and set
 * each popup message. Finally it commits all four meshes, so the font, text, scale and spacing
 * changes take effect together. An unrecognized code skips every branch, leaving sprites and texts
 * as placed in the scene while still applying the font.
 */
using UnityEngine;
using Dong;

public class TitleLanguage : MonoBehaviour {

	public tk2dSprite GoldSprite;
	public tk2dTextMesh GoldText;

	public tk2dSprite RubySprite;
	public tk2dTextMesh RubyText;

	public tk2dSprite GoldPinSprite;
	public tk2dTextMesh GoldPinText;

	/// <summary>
	/// Each language branch sets Story[0] through Story[5] by index, so the array needs at least
	/// six entries.
	/// </summary>
	public tk2dSprite[] Story;
	public tk2dSprite NextBtnSprite;

	public tk2dSprite BuyShopSprite;
	public tk2dSprite BuyShopBtn;
	public tk2dTextMesh ShopText;

	tk2dFontData TextFontData;

	/// <summary>
	/// Runs once at Start, so a later LanguageData change is not picked up by this component.
	/// </summary>
	void Start () {
		TextFontData = MonoSingleton<DataSave>.inst.TextFontData;
		GoldText.font = TextFontData;
		RubyText.font = TextFontData;
		GoldPinText.font = TextFontData;
		ShopText.font = TextFontData;

		switch (MonoSingleton<DataSave>.inst.LanguageData) {
		case "cn":

			// Sprite names are a base name plus a language suffix; for example, the base buy-money
			// with cn gives buy-money-cn, and every branch uses the same bases.
			GoldSprite.spriteId = GoldSprite.GetSpriteIdByName("buy-money-cn");
			GoldText.SetText ("想使用红宝石 购买金币吗?");

			RubySprite.spriteId = RubySprite.GetSpriteIdByName("buy-ruby-cn");
			RubyText.SetText ("红宝石不足. 要购买红宝石吗?");

			GoldPinSprite.spriteId = GoldPinSprite.GetSpriteIdByName("goldpin-cn");
			GoldPinText.SetText ("购买缝纫机?");

			Story[0].spriteId = Story[0].GetSpriteIdByName("sina-001-cn");
			Story[1].spriteId = Story[1].GetSpriteIdByName("sina-002-cn");
			Story[2].spriteId = Story[2].GetSpriteIdByName("sina-003-cn");
			Story[3].spriteId = Story[3].GetSpriteIdByName("sina-004-cn");
			Story[4].spriteId = Story[4].GetSpriteIdByName("sina-005-cn");
			Story[5].spriteId = Story[5].GetSpriteIdByName("sina-006-cn");

			NextBtnSprite.spriteId = NextBtnSprite.GetSpriteIdByName("next-cn");

			BuyShopBtn.spriteId = BuyShopBtn.GetSpriteIdByName("buy-cn");
			BuyShopSprite.spriteId = BuyShopSprite.GetSpriteIdByName("s-bg-001-cn");
			ShopText.SetText("商店营业才可以出售衣服噢");
			break;
		case "kor":

			GoldSprite.spriteId = GoldSprite.GetSpriteIdByName("buy-money-kor");
			GoldText.SetText ("루비를 이용해 돈을\n구매 하시겠어요?");
			
			RubySprite.spriteId = RubySprite.GetSpriteIdByName("buy-ruby-kor");
			RubyText.SetText ("루비를 구매하시겠어요?");

			GoldPinSprite.spriteId = GoldPinSprite.GetSpriteIdByName("goldpin-kor");
			GoldPinText.SetText("재봉틀을 구매 하시겠어요?");

			// Only Korean shrinks the Story sprites, to 0.85 scale, looping over the whole array
			// rather than just the six indexed entries.
			for( int i = 0;i<Story.Length;i++)
			{
				Story[i].scale = Vector3.one * 0.85f;
			}
			Story[0].spriteId = Story[0].GetSpriteIdByName("sina-001-kor");
			Story[1].spriteId = Story[1].GetSpriteIdByName("sina-002-kor");
			Story[2].spriteId = Story[2].GetSpriteIdByName("sina-003-kor");
			Story[3].spriteId = Story[3].GetSpriteIdByName("sina-004-kor");
			Story[4].spriteId = Story[4].GetSpriteIdByName("sina-005-kor");
			Story[5].spriteId = Story[5].GetSpriteIdByName("sina-006-kor");
			
			NextBtnSprite.spriteId = NextBtnSprite.GetSpriteIdByName("next-kor");

			BuyShopBtn.spriteId = BuyShopBtn.GetSpriteIdByName("buy-kor");
			BuyShopSprite.spriteId = BuyShopSprite.GetSpriteIdByName("s-bg-001-kor");
			ShopText.SetText("상점을 열어야 옷을 팔 수 있어요,\n루비로 상점을 구매 하시겠어요??");
			break; 
		case "jpn": 

			GoldSprite.spriteId = GoldSprite.GetSpriteIdByName("buy-money-jpn");
			GoldText.SetText ("ルビーを使って\nお金を購入しますか？");
			
			RubySprite.spriteId = RubySprite.GetSpriteIdByName("buy-ruby-jpn");
			RubyText.SetText ("ルビーを購入しますか？");

			GoldPinSprite.spriteId = GoldPinSprite.GetSpriteIdByName("goldpin-jpn");
			GoldPinText.SetText ("ミシンを購入しますか?");
			
            Story[0].spriteId = Story[0].GetSpriteIdByName("sina-001-jpn");
			Story[1].spriteId = Story[1].GetSpriteIdByName("sina-002-jpn");
			Story[2].spriteId = Story[2].GetSpriteIdByName("sina-003-jpn");
			Story[3].spriteId = Story[3].GetSpriteIdByName("sina-004-jpn");
			Story[4].spriteId = Story[4].GetSpriteIdByName("sina-005-jpn");
			Story[5].spriteId = Story[5].GetSpriteIdByName("sina-006-jpn");
			
			NextBtnSprite.spriteId = NextBtnSprite.GetSpriteIdByName("next-jpn");

			BuyShopBtn.spriteId = BuyShopBtn.GetSpriteIdByName("buy-jpn");
			BuyShopSprite.spriteId = BuyShopSprite.GetSpriteIdByName("s-bg-001-jpn");	
			ShopText.SetText("ショップを開かないと服を売れません。");
			break;
		case "eng":

			GoldSprite.spriteId = GoldSprite.GetSpriteIdByName("buy-money-eng");
			// English sets line spacing -0.5 on each text before filling it, so the two-line
			// messages sit closer together; ShopText also grows to 1.2 scale.
			GoldText.LineSpacing = -0.5f;
			GoldText.SetText ("Do you want to\nbuy the money using Ruby?");

			RubySprite.spriteId = RubySprite.GetSpriteIdByName("buy-ruby-eng");
			RubyText.LineSpacing = -0.5f;
			RubyText.SetText ("Do you want to buy a ruby?");

			GoldPinSprite.spriteId = GoldPinSprite.GetSpriteIdByName("goldpin-eng");
			GoldPinText.LineSpacing = -0.5f;
			GoldPinText.SetText ("Do you want to\nbuy a sewing machine?");
			
			Story[0].spriteId = Story[0].GetSpriteIdByName("sina-001-eng");
			Story[1].spriteId = Story[1].GetSpriteIdByName("sina-002-eng");
			Story[2].spriteId = Story[2].GetSpriteIdByName("sina-003-eng");
			Story[3].spriteId = Story[3].GetSpriteIdByName("sina-004-eng");
			Story[4].spriteId = Story[4].GetSpriteIdByName("sina-005-eng");
			Story[5].spriteId = Story[5].GetSpriteIdByName("sina-006-eng");

			NextBtnSprite.spriteId = NextBtnSprite.GetSpriteIdByName("next-eng");

			BuyShopBtn.spriteId = BuyShopBtn.GetSpriteIdByName("buy-eng");
			BuyShopSprite.spriteId = BuyShopSprite.GetSpriteIdByName("s-bg-001-eng");
			ShopText.LineSpacing = -0.5f;
			ShopText.scale = Vector3.one * 1.2f;
			ShopText.SetText("You can sell clothes\nafter opening a store.");
			break;
		}
		// Commit applies the pending text, font, scale and spacing changes right away; keeping
		// these calls after the switch covers every branch.
		GoldText.Commit();
		RubyText.Commit();
		GoldPinText.Commit();
		ShopText.Commit();
	}
}
