/*
 * Sets up a shop panel each time it is enabled, choosing the layout from the selected shop's open
 * count in DataSave. A count below 4 shows the purchase state with no gold, two ruby digit sprites
 * and a message that depends on the scene. Counts 4, 5 and 6 show the upgrade state instead, with
 * their own gold bonus, main image, digit sprites and language-specific text layout. In the
 * upgrade state the gold object starts bobbing half a second later, and OnDisable stops it and
 * moves it back to y 0.
 */
using UnityEngine;

public class StoreSellingBoard : MonoBehaviour
{
	public tk2dSprite StoreTitle;
	public tk2dTextMesh ShopText;
	public tk2dSprite MainImg;
	public tk2dSprite[] UpgradeRubySprite;
	tk2dFontData TextFontData;
	public GameObject buoy;
	public GameObject GoldObject;
	public tk2dSprite GoldPlus;

	SysFontText ChinaShopText;
	
	void Awake()
	{
		// The SysFont label is optional, so it is only looked up when the child path exists, and
		// OnEnable only writes to it when it was found.
		if (transform.FindChild("TextBoard/ShopTEXT/TEXT") != null)
			ChinaShopText = transform.FindChild("TextBoard/ShopTEXT/TEXT").GetComponent<SysFontText>();
		
		ShopText.gameObject.SetActive(false);
	}
	
	void OnEnable()
	{
		// The font and spacing are applied again on every enable, so each language case below
		// starts from LineSpacing 0.15. Scale is not reset here, so a language without a case
		// keeps whatever scale was set last.
		TextFontData = MonoSingleton<DataSave>.inst.TextFontData;
		ShopText.font = TextFontData;
		ShopText.Spacing = 0f;
		ShopText.LineSpacing = 0.15f;
		
		
		// Every digit slot is hidden first, so only the slots a branch turns back on are shown.
		// For example, slot 2 appears only when the count is 6.
		for (int i=0; i<UpgradeRubySprite.Length; i++)
		{
			UpgradeRubySprite[i].gameObject.SetActive(false);
		}		
		
		//첫 번째 개점을 하였는가.
		if (MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop) < 4) 		
		{
			GoldObject.SetActive(false);
			buoy.SetActive(false);
			// The sprite name is built by string concatenation, so 0+"p" gives "0p".
			UpgradeRubySprite[0].spriteId = UpgradeRubySprite[0].GetSpriteIdByName(0+"p");
			UpgradeRubySprite[0].gameObject.SetActive(true);
			MainImg.spriteId = MainImg.GetSpriteIdByName("b005");

			// Both messages go to the same SysFont label. Which one is used depends only on
			// whether the loaded scene is named "Store".
			if (ChinaShopText != null && UnityEngine.Application.loadedLevelName == "Store") {
				ChinaShopText.Text = "购买商店后，\n就可同时多出售1件\n新制作的衣服哦~！";												
			} else if (ChinaShopText != null) {
					ChinaShopText.Text =
						"目前你的所有“服装商店”出售服装已满,\n暂时无法出售；建议你下次有空闲的服装商店\n再挑战新的关卡；你也可以点击下方“购买”，\n花费50红宝石，开启新的商店，\n就可以继续出售服装了；";
				}

				UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(5+"p");
			UpgradeRubySprite[1].gameObject.SetActive(true);
			// Returning here means the ShopText.Commit at the end of OnEnable is not reached in
			// the purchase state.
			return;
		}
		else
		{
			buoy.SetActive(false);
			UpgradeRubySprite[0].gameObject.SetActive(true);
			UpgradeRubySprite[1].gameObject.SetActive(true);
			UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(2+"p");

			GoldObject.SetActive(true);
			
			// Invoke calls GoldMove by name, so renaming that method stops the gold animation.
			Invoke("GoldMove",0.5f);
			
			
			// Counts 4, 5 and 6 each set GoldPlus to "1y", "3y" or "5y" and MainImg to "sh0001",
			// "sh0002" or "sh0003". A count above 6 gets the upgrade state with none of these
			// sprites set.
			if (MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop) == 4)
			{
				GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("1y");
				MainImg.spriteId = MainImg.GetSpriteIdByName("sh0001");
				
				// Only cn, kor, jpn and eng are handled. Any other value leaves the spacing from
				// the top of OnEnable.
				switch(MonoSingleton<DataSave>.inst.LanguageData)
				{
					case "cn" : ShopText.LineSpacing = -0.15f; break;
					case "kor" : ShopText.scale = Vector3.one*0.9f; break;
					case "jpn" : ShopText.scale = Vector3.one*0.9f; break;
					case "eng" : ShopText.LineSpacing = -0.5f;  ShopText.scale = Vector3.one*0.8f; break;
				}
				StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001",string.Empty));
				if (ChinaShopText != null)
					ChinaShopText.Text = "升级商店后，出售的服装价格更高！\n服装商店等级越高，出售价格越高！";	

				
			}
			
			if (MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop) == 5)
			{

				GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("3y");
				MainImg.spriteId = MainImg.GetSpriteIdByName("sh0002");
				UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(5+"p");
				switch(MonoSingleton<DataSave>.inst.LanguageData)
				{
					case "cn" : ShopText.LineSpacing = -0.15f; break;
					case "kor" : ShopText.scale = Vector3.one*0.9f; break;
					case "jpn" : ShopText.scale = Vector3.one*0.9f; break;
					case "eng" : ShopText.LineSpacing = -0.5f;  ShopText.scale = Vector3.one*0.8f; break;
				}
				StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001",string.Empty));
				if (ChinaShopText != null)
					ChinaShopText.Text = "升级商店后，出售的服装价格更高！\n服装商店等级越高，出售价格越高！";	
				
			}

			// Count 6 is the only state that uses slot 2, after the loop above hid it.
			if (MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop) == 6)
			{
				GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("5y");
				MainImg.spriteId = MainImg.GetSpriteIdByName("sh0003");
				UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(0+"p");
				UpgradeRubySprite[2].gameObject.SetActive(true);
				UpgradeRubySprite[2].spriteId = UpgradeRubySprite[2].GetSpriteIdByName(1+"p");
				
				switch(MonoSingleton<DataSave>.inst.LanguageData)
				{
					case "cn" : ShopText.LineSpacing = -0.15f; break;
					case "kor" : ShopText.scale = Vector3.one*0.9f; break;
					case "jpn" : ShopText.scale = Vector3.one*0.9f; break;
					case "eng" : ShopText.LineSpacing = -0.5f;  ShopText.scale = Vector3.one*0.8f; break;
				}
				StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001",string.Empty));
				if (ChinaShopText != null)
					ChinaShopText.Text = "升级商店后，出售的服装价格更高！\n服装商店等级越高，出售价格越高！";	
				
			}
			
		}
		

		
		ShopText.Commit();

	}
	
	void GoldMove()
	{
		// The gold object tweens to local y 0.5 over 0.5 s and ping-pongs with no end, so
		// OnDisable has to cancel it.
		LeanTween.moveLocalY(GoldObject,0.5f,0.5f).setLoopPingPong();
	}
	
	void OnDisable()
	{
		LeanTween.cancel(GoldObject);
		// Putting the object back at y 0 means the next bob starts from the same base.
		GoldObject.transform.localPosition = GoldObject.transform.localPosition.sY(0f);
	}
	
}
