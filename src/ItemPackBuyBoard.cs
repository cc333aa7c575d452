/*
 * Confirms buying a pack of three items for RubyCount rubies. Each pack item is identified by the
 * name of its current sprite, and Item_Save maps that name to the slot key "ITEM" plus index,
 * adding the count in PlayerPrefs and LormeroSocial. After a purchase, the server save runs and
 * both item displays reload from PlayerPrefs. The counts and price are read in OnEnable, so they
 * must be set before the board is enabled.
 */
using UnityEngine;

public class ItemPackBuyBoard : MonoSingleton<ItemPackBuyBoard>
{
	public tk2dSprite FirstItem;
	public tk2dTextMesh FirstItemCountText;
	public int FirstItemCount;
	public tk2dSprite SecondItem;
	public tk2dTextMesh SecondItemCountText;
	public int SecondItemCount;
	public tk2dSprite ThirdItem;
	public tk2dTextMesh ThirdItemCountText;
	public int ThirdItemCount;
	
	public int RubyCount;
	public tk2dTextMesh[] RubyCountText;
	public tk2dSprite BuyText;
	public tk2dTextMesh[] BuyTextMesh;
	public SysFontText BuyConfirmText;
	
	void OnEnable()
	{	
		BuyText.spriteId = BuyText.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy",""));
	
		FirstItemCountText.text = FirstItemCount.ToString();
		SecondItemCountText.text = SecondItemCount.ToString();
		ThirdItemCountText.text = ThirdItemCount.ToString();
		
		for(int i=0; i<RubyCountText.Length; i++)
		{
			RubyCountText[i].text = RubyCount.ToString();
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
		
		if(MonoSingleton<DataSave>.inst.RubyNum() >= RubyCount)
		{
			// The full price is deducted first. RubyCount is then capped at 10 only to limit the
			// ruby animation, and the field keeps the capped value.
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-RubyCount,false);
			if(RubyCount>10)
				RubyCount = 10;
				
			MonoSingleton<RubyInfo>.inst.RubyMove(RubyCount, 
			MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-5),
					transform.position.pZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z-5));
					
			// Each item is saved on its own, so two pack entries with the same sprite add up in
			// the same slot.
			Item_Save(FirstItem.CurrentSprite.name, FirstItemCount);
			Item_Save(SecondItem.CurrentSprite.name, SecondItemCount);
			Item_Save(ThirdItem.CurrentSprite.name, ThirdItemCount);
			
			// The server save runs once, after all three item counts are written.
			LormeroDataMan.instance.SaveToServer();
			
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
	
	
	/// <summary>
	/// Maps the sprite name to a slot key, using the same mapping as ItemBuyBoard. For example,
	/// bbb0004 goes to ITEM1, and a stored 2 plus a Count of 3 becomes 5. A name not listed here
	/// adds nothing.
	/// </summary>
	void Item_Save(string SpriteId, int Count)
	{
		
		if(SpriteId == "bbb0001")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM0", 0) + Count;
			PlayerPrefs.SetInt("ITEM0", buyCount);
			LormeroSocial.instance.SetValue("ITEM0",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0002")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM3", 0) + Count;
			PlayerPrefs.SetInt("ITEM3", buyCount);
			LormeroSocial.instance.SetValue("ITEM3",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0003")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM4", 0) + Count;
			PlayerPrefs.SetInt("ITEM4", buyCount);
			LormeroSocial.instance.SetValue("ITEM4",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0004")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM1", 0) + Count;
			PlayerPrefs.SetInt("ITEM1", buyCount);
			LormeroSocial.instance.SetValue("ITEM1",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0005")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM2", 0) + Count;
			PlayerPrefs.SetInt("ITEM2", buyCount);
			LormeroSocial.instance.SetValue("ITEM2",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0006")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM5", 0) + Count;
			PlayerPrefs.SetInt("ITEM5", buyCount);
			LormeroSocial.instance.SetValue("ITEM5",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0007")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM6", 0) + Count;
			PlayerPrefs.SetInt("ITEM6", buyCount);
			LormeroSocial.instance.SetValue("ITEM6",buyCount.ToString(),LocalOrOnline._Both); 
		}
		if(SpriteId == "bbb0008")
		{
			int buyCount = PlayerPrefs.GetInt("ITEM7", 0) + Count;
			PlayerPrefs.SetInt("ITEM7", buyCount);
			LormeroSocial.instance.SetValue("ITEM7",buyCount.ToString(),LocalOrOnline._Both); 
		}
	}
}
