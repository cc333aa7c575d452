/*
 * Confirms buying ItemCount units of item slot SelectItem for ItemPrice rubies. These fields are
 * read in OnEnable, so they must be set before the board is enabled.
 */
using UnityEngine;

public class ItemBuyBoard : MonoSingleton<ItemBuyBoard>
{
	public int SelectItem;
	public int ItemCount;
	public int ItemPrice;
	public tk2dSprite Item;
	public tk2dTextMesh ItemCountText;
	public tk2dTextMesh[] RubyCountText;
	public tk2dSprite BuyText;
	public tk2dTextMesh[] BuyTextMesh;
	public SysFontText BuyConfirmText;
	
	void OnEnable()
	{	
		BuyText.spriteId = BuyText.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy",""));
		
		// Slot indexes map to sprite names out of order: 1 shows bbb0004, 2 shows bbb0005, 3 shows
		// bbb0002 and 4 shows bbb0003. An index outside 0 to 7 keeps the previous sprite.
		switch(SelectItem)
		{
		case 0 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0001");
			break;
		case 1 :	
			Item.spriteId = Item.GetSpriteIdByName("bbb0004");
			break;
		case 2 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0005");
			break;
		case 3 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0002");
			break;
		case 4 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0003");
			break;
		case 5 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0006");
			break;
		case 6 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0007");
			break;
		case 7 :
			Item.spriteId = Item.GetSpriteIdByName("bbb0008");
			break;
		}
		
		ItemCountText.text = ItemCount.ToString();
		for(int i=0; i<RubyCountText.Length; i++)
		{
			RubyCountText[i].text = ItemPrice.ToString();
			RubyCountText[i].Commit();
		}
		
		for(int i=0; i<BuyTextMesh.Length; i++)
		{
			BuyTextMesh[i].font = MonoSingleton<DataSave>.inst.TextFontData;
			BuyTextMesh[i].SetText(BraroRa.Lang.Get("BUYITEM"));
		}
		
		BuyConfirmText.Text = BraroRa.Lang.Get("BUYITEM");
	}
	
	void Btn_EXIT()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		gameObject.SetActive(false);
	}
	
	void Btn_BUY()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// The full price is deducted first. ItemPrice is then capped at 10 only to limit the ruby
		// animation, and the field keeps the capped value until it is reassigned.
		if(MonoSingleton<DataSave>.inst.RubyNum() >= ItemPrice)
		{
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-ItemPrice,false);
			if(ItemPrice>10)
				ItemPrice = 10;
			
			MonoSingleton<RubyInfo>.inst.RubyMove(ItemPrice, 
			MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-5),
					transform.position.pZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z-5));
					
			// The purchase is added straight to the stored count, for example 3 plus 5 gives 8.
			// Both boards then reload from PlayerPrefs.
			int buyCount = PlayerPrefs.GetInt("ITEM"+SelectItem, 0) + ItemCount;
			PlayerPrefs.SetInt("ITEM"+SelectItem, buyCount);
			LormeroSocial.instance.SetValue("ITEM"+SelectItem,buyCount.ToString(),LocalOrOnline._Both); 
			
			MonoSingleton<ItemBoardManager>.inst.ChangeCount();
			MonoSingleton<CurrentITEM>.inst.ChangeCount();
			
			gameObject.SetActive(false);
		}
		else
		{
			// With too few rubies, the in-app board opens and this board stays open.
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}
	}
}
