/*
 * Runs a pop-up shop with four tabs: gold bought with rubies, rubies bought through an external
 * billing call, single item packs, and item sets. Start looks up the scene objects, fills the
 * price tables, builds each tab's product UI once, then hides the shop at zero scale. Open and
 * Close scale the shop in and out. SetMode decides which tab's panel is shown, and a purchase that
 * lacks rubies switches to the ruby tab. Item and set purchases go through a confirmation popup,
 * whose selected product is held in a field between the click that opens it and the buy click.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class ShopScript : MonoBehaviour 
{
	/// <summary>
	/// Tabs of the shop. eNone is the default and is not a valid argument to SetMode, whose default
	/// branch logs it and returns with every panel hidden.
	/// </summary>
	protected enum Mode
	{
		eNone = 0,
		eGold = 1,
		eRuby,
		eItem,
		eSet
	}
	
	/// <summary>
	/// Set while BuyGold runs, so a repeated call returns early before any ruby is spent.
	/// </summary>
	protected bool bProcess_;
	/// <summary>
	/// Mode most recently passed to SetMode. The tab click handlers compare against it to skip
	/// redundant switches.
	/// </summary>
	protected Mode eMode_ = Mode.eNone;
	
	protected GameObject cMainObjects_;
	protected GameObject cContentObject_;
	protected GameObject cTabObject_;
	protected GameObject cGoldTab_;
	protected GameObject cRubyTab_;
	protected GameObject cItemTab_;
	protected GameObject cSetTab_;
	protected GameObject cGoldContent_;
	protected GameObject cRubyContent_;
	protected GameObject cItemContent_;
	protected GameObject cSetContent_;
	
	protected Dictionary<Mode, GameObject> cContentMap_ = new Dictionary<Mode, GameObject>();
	
	// Gold
	protected class GoldProductInfo
	{
		/// <summary>
		/// Not constructed anywhere in this class; gold tiers are hard-coded in BuyGold by button
		/// name.
		/// </summary>
		public int iPrice_;
		public int iRewardGold_;
	}
	
	protected GameObject cGold0_;
	protected List<GoldProductInfo> cGoldProductInfoList_;
	
	// Ruby
	protected class RubyProductInfo
	{
		/// <summary>
		/// One purchasable ruby pack. The billing index identifies it to the billing call and its
		/// callback, and the price doubles as the name of its button object.
		/// </summary>
		public RubyProductInfo(int iBillingIdx, int iPrice, int iBase, int iBonus)
		{
			this.iBillingIdx_ = iBillingIdx;
			this.iPrice_ = iPrice;
			this.iBaseRuby_ = iBase;
			this.iBonusRuby_ = iBonus;
		}
		
		public int iBillingIdx_;
		public int iPrice_;
		public int iBaseRuby_;
		public int iBonusRuby_;
		
		/// <summary>
		/// Total rubies granted per purchase. For example, the pack (3, 12, 120, 15) gives 120 + 15
		/// = 135.
		/// </summary>
		public int GetRewardRuby()
		{
			return iBaseRuby_ + iBonusRuby_;
		}
	}
	
	/// <summary>
	/// Static, so InitRubyStuff does its work at most once per process, whichever shop instance
	/// calls it first.
	/// </summary>
	private static bool bRubyProductInit_ = false;
	/// <summary>
	/// Static, but Start replaces it with a fresh list on every call. BuyRuby and SuccessBuyRuby
	/// search it by price and by billing index.
	/// </summary>
	protected static List<RubyProductInfo> cRubyProductInfoList_ = null;
	protected GameObject cRubyTemplate_;
	protected List<string> cRubyStuffList_;
	/// <summary>
	/// Parallel to cRubyProductInfoList_ by index: entry i decides whether the button for product i
	/// is active.
	/// </summary>
	protected List<bool> cRubyStuffVisibleList_;
	protected GameObject cRubyOBTPopup_;
	
	// Item
	protected class ItemProductInfo
	{
		public ItemProductInfo(MinorType eType, int iPrice, int iCount)
		{
			this.eItemType_ = eType;
			this.iPrice_ = iPrice;
			this.iCount_ = iCount;
		}
		/// <summary>
		/// Also used as the key into cItemProductMap_ and as the category index in
		/// ItemProductClicked.
		/// </summary>
		public MinorType eItemType_;
		public int iPrice_;
		public int iCount_;
	}

	/// <summary>
	/// Index of the selected item category, read from the category button's name. It starts at 0,
	/// so the first call to ItemTypeClicked turns off category 0's toggle.
	/// </summary>
	protected int iCurItemCategory_;
	/// <summary>
	/// Product chosen in ItemProductClicked and paid for in BuyItemClicked.
	/// </summary>
	protected ItemProductInfo cCurItemProductInfo_;
	
	protected GameObject cCategoryContainer_;
	protected GameObject cStarMarker_;
	protected GameObject cItemBuyPopup_;
	
	protected tk2dSprite cItemBuyPopupIcon_;
	protected tk2dSprite cItemBuyPopupBtnText_;
	protected tk2dTextMesh cItemBuyPopupCount_;
	protected tk2dTextMesh cItemBuyPopupPrice_;
	protected tk2dTextMesh cItemBuyPopupPriceShadow_;
	protected SysFontText cItemBuyPopupMessage_;
	
	protected static bool bItemProductInit_ = false;
	/// <summary>
	/// Static map from item type to six packs, ordered by count as 1, 5, 10, 30, 50 and 99. The
	/// order matches the buttons named "1" to "6".
	/// </summary>
	protected static Dictionary<MinorType, List<ItemProductInfo>> cItemProductMap_ = new Dictionary<MinorType, List<ItemProductInfo>>();
	
	// Set Item
	protected class SetItemInfo
	{
		/// <summary>
		/// Price in rubies. Zero leaves the template's price text unchanged in InitSetItemStuff.
		/// </summary>
		public int iPrice_ = 0;
		public int iGold_ = 0;
		public string sName_ = string.Empty;
		/// <summary>
		/// Quantity per item type, indexed by the MinorType value cast to int. The eight slots are
		/// filled in the constructor and read by index everywhere else.
		/// </summary>
		public int[] iItem_ = new int[8];
		
		public SetItemInfo(string sName, int iPrice, int iGold, int iPin, int iCheese, int iSpider, int iHScissors, int iVScissors, int iCrossBomb, int iXBomb, int iPaint)
		{
			sName_ = sName;
			iPrice_ = iPrice;
			iGold_ = iGold;
			iItem_[(int)MinorType.ePin] = iPin;
			iItem_[(int)MinorType.eCheese] = iCheese;
			iItem_[(int)MinorType.eSpider] = iSpider;
			iItem_[(int)MinorType.eHScissors] = iHScissors;
			iItem_[(int)MinorType.eVScissors] = iVScissors;
			iItem_[(int)MinorType.eCrossBomb] = iCrossBomb;
			iItem_[(int)MinorType.eXBomb] = iXBomb;
			iItem_[(int)MinorType.ePaint] = iPaint;
		}
		
		/// <summary>
		/// Counts reward kinds, not quantities: gold counts as one if present, plus one per item
		/// slot above zero. The first set gives 1 + 4 = 5. This count selects the icon layout, and
		/// a set with more than 6 kinds is skipped.
		/// </summary>
		public int GetRewardCount()
		{
			int iRewardCount = 0;
			if (iGold_ > 0) ++iRewardCount;
			for(int i=0; i<iItem_.Length; ++i) if (iItem_[i] > 0) ++iRewardCount;
			
			return iRewardCount;
		}
	}
	
	protected List<GameObject> cItemCategoryList_ = new List<GameObject>();
	
	private static bool bSetItemProductInit_ = false;
	protected GameObject cSetItemTemplate_;
	protected GameObject cSetItemBuyPopup_;
	protected static List<SetItemInfo> cSetStuffList_ = null;
	/// <summary>
	/// Set shown in the set popup. It is assigned in SetItemButtonClicked and cleared on exit or
	/// after a buy attempt, so a buy with no popup open is rejected.
	/// </summary>
	protected SetItemInfo cCurrentSetItemInfo_;
	protected GameObject cSetItemScrollArea_;
	protected GameObject cSetItemContainer_;
	
	protected GameObject cSetItemPopupMessage_;
	
	/// <summary>
	/// Setup runs with the main object active and moved via pX(40). It ends by applying pX(-40),
	/// setting zero scale and deactivating, so the shop stays invisible until Open tweens it in.
	/// </summary>
	void Start ()
	{
		cMainObjects_ = transform.Find("MainObject").gameObject;
		cMainObjects_.transform.position = cMainObjects_.transform.position.pX(40 );
		cMainObjects_.SetActive(true);
		
		cTabObject_ = cMainObjects_.transform.Find("Tab").gameObject;
		cContentObject_ = cMainObjects_.transform.Find("Content").gameObject;
		
		cGoldTab_ = cTabObject_.transform.Find("Gold").gameObject;
		cRubyTab_ = cTabObject_.transform.Find("Ruby").gameObject;
		cItemTab_ = cTabObject_.transform.Find("Item").gameObject;
		cSetTab_ = cTabObject_.transform.Find("Set").gameObject;
		
		cGoldContent_ = cContentObject_.transform.Find("Gold").gameObject;
		cRubyContent_ = cContentObject_.transform.Find("Ruby").gameObject;
		cItemContent_ = cContentObject_.transform.Find("Item_New").gameObject;
		cSetContent_ = cContentObject_.transform.Find("Set").gameObject;
		
		cRubyOBTPopup_ = cMainObjects_.transform.Find("RubyPopup").gameObject;
		cRubyOBTPopup_.SetActive(false);
		
		// for Ruby
		cRubyStuffList_ = new List<string>();
		// Prices as strings for the seven ruby packs. It is not read elsewhere in this class.
		cRubyStuffList_.Add("2");
		cRubyStuffList_.Add("6");
		cRubyStuffList_.Add("12");
		cRubyStuffList_.Add("20");
		cRubyStuffList_.Add("30");
		cRubyStuffList_.Add("60");
		cRubyStuffList_.Add("120");
		
		cRubyProductInfoList_ = new List<RubyProductInfo>();
		// Arguments are billing index, price, base rubies and bonus rubies. BuyRuby finds a pack
		// by matching its button name to the price.
		cRubyProductInfoList_.Add(new RubyProductInfo(1, 2, 20, 1));
		cRubyProductInfoList_.Add(new RubyProductInfo(2, 6, 60, 5));
		cRubyProductInfoList_.Add(new RubyProductInfo(3, 12, 120, 15));
		cRubyProductInfoList_.Add(new RubyProductInfo(4, 20, 200, 30));
		cRubyProductInfoList_.Add(new RubyProductInfo(5, 30, 300, 50));
		cRubyProductInfoList_.Add(new RubyProductInfo(6, 60, 600, 110));
		cRubyProductInfoList_.Add(new RubyProductInfo(7, 120, 1200, 230));
		
		cRubyStuffVisibleList_ = new List<bool>() { true, true, true, true, true, false, false };
		
		// The mobile type from the billing instance overrides the default visibility list: four,
		// five or all seven ruby packs are shown. InitRubyStuff applies this list, so the list
		// must be set before that call.
		switch (LormeroSDKBilling.instance.CheckMobileType())
		{
			case ChinaMobileType.CHINAMOBILE_GD: case ChinaMobileType.CHINAUNICOM: case ChinaMobileType.CHINAMOBILE_MM:
				cRubyStuffVisibleList_ = new List<bool>() { true, true, true, true, true, false, false };
				break;

		case ChinaMobileType.CHINATELECOM:
				cRubyStuffVisibleList_ = new List<bool>() { true, true, true, true, false, false, false };
				break;
				
			default:
				cRubyStuffVisibleList_ = new List<bool>() { true, true, true, true, true, true, true };
				break;
		}
		
		// for Item
		cCategoryContainer_ = cItemContent_.transform.Find("Category").gameObject;
		cStarMarker_ = cItemContent_.transform.Find("Star").gameObject;
		
		cItemBuyPopup_ = cItemContent_.transform.Find("BuyPopup").gameObject;
		cItemBuyPopupBtnText_	= cItemBuyPopup_.transform.Find("BtnPinkmini/CaptionImage").GetComponent<tk2dSprite>();
		cItemBuyPopupIcon_ 		= cItemBuyPopup_.transform.Find("Icon").GetComponent<tk2dSprite>();
		cItemBuyPopupCount_ 	= cItemBuyPopup_.transform.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh>();
		cItemBuyPopupPrice_ 	= cItemBuyPopup_.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>();
		cItemBuyPopupPriceShadow_ = cItemBuyPopup_.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>();
		cItemBuyPopupMessage_  	= cItemBuyPopup_.transform.Find("ConfirmMessage/Text").GetComponent<SysFontText>();
		
		// for set item
		cSetItemBuyPopup_ = cSetContent_.transform.Find("Btn").gameObject;
		cSetItemTemplate_ = cSetContent_.transform.Find("SetTemplate").gameObject;
		cSetItemScrollArea_ = cSetContent_.transform.Find("ScrollArea").gameObject;
		cSetItemContainer_ = cSetContent_.transform.Find("ScrollArea/Container").gameObject;
		cSetItemPopupMessage_ = cSetItemBuyPopup_.transform.Find("ConfirmMessage/Text").gameObject;
		
		cSetStuffList_ = new List<SetItemInfo>();
		// Arguments after the name and price are gold, then the counts for pin, cheese, spider,
		// horizontal scissors, vertical scissors, cross bomb, X bomb and paint.
		cSetStuffList_.Add(new SetItemInfo("消除包", 315, 10000, 6, 0, 3, 3, 3, 0, 0, 0));
		cSetStuffList_.Add(new SetItemInfo("工具包", 336, 10000, 0, 3, 0, 0, 0, 3, 3, 3));
		
		// common things
		cGoldContent_.SetActive(true);
		cRubyContent_.SetActive(true);
		cItemContent_.SetActive(true);
		cSetContent_.SetActive(true);
		
		SetMode(Mode.eGold);
		
		// The three builders each return immediately once their static flag is set, so a later
		// shop instance reuses the state from the first build.
		InitRubyStuff();
		InitItemProducts();
		InitSetItemStuff();
		
		cMainObjects_.transform.position = cMainObjects_.transform.position.pX(-40 );
		cMainObjects_.transform.localScale = Vector3.zero;
		cMainObjects_.SetActive(false);
	}
	
	/// <summary>
	/// Shows or hides each ruby pack's button, looked up under the ruby panel by the price string,
	/// using the parallel visibility list.
	/// </summary>
	void InitRubyStuff()
	{
		if (bRubyProductInit_) return;
		
		for(int i=0; i<cRubyProductInfoList_.Count; ++i)
		{
			RubyProductInfo cInfo = cRubyProductInfoList_[i];
			GameObject cStuff = cRubyContent_.transform.Find(cInfo.iPrice_.ToString()).gameObject;
			if (cStuff == null) { Debug.Log("Can't find ruby product"); continue; }
			
			if (cRubyStuffVisibleList_[i]) cStuff.SetActive(true);
			else cStuff.SetActive(false);
		}
		
		bRubyProductInit_ = true;
	}
	
	/// <summary>
	/// Builds six packs per item type from a per-unit ruby price, then writes count and price onto
	/// the buttons under SubInfos and hooks their clicks. The static flag stops handlers from being
	/// added twice.
	/// </summary>
	void InitItemProducts()
	{
		if (bItemProductInit_ )
			return;
		
		// Steps through every enum value from ePin to ePaint, so the item types must be contiguous
		// in MinorType.
		for(MinorType eItemType = MinorType.ePin; eItemType <= MinorType.ePaint; eItemType ++)
		{
			cItemProductMap_[eItemType] = new List<ItemProductInfo>();
			
			int iItemRubyPrice = 0;
			switch(eItemType)
			{
				case MinorType.ePin:			iItemRubyPrice = 10; break;
				case MinorType.eCheese:			iItemRubyPrice = 30; break;
				case MinorType.eSpider:			iItemRubyPrice = 30; break;
				case MinorType.eHScissors:		iItemRubyPrice = 20; break;
				case MinorType.eVScissors:		iItemRubyPrice = 20; break;
				case MinorType.eCrossBomb:		iItemRubyPrice = 20; break;
				case MinorType.eXBomb:			iItemRubyPrice = 20; break;
				case MinorType.ePaint:			iItemRubyPrice = 30; break;				
					
				default: GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid Item type!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!"); break;
			}
			
			int iCount = 1;
			int iPrice = iCount * iItemRubyPrice;
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
			
			iCount = 5;
			iPrice = iCount * iItemRubyPrice;
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
			
			// The larger packs apply a discount, then round down to a multiple of 5. For a 10-ruby
			// item: 10 packs give 10*10*90/100 = 90, 30 packs give 255, 50 packs give 400, and 99
			// packs give 742, rounded to 740. For a 30-ruby item, 99 packs give 2227, rounded to
			// 2225.
			iCount = 10;
			// The multiplication happens before the division by 100, so the integer division only
			// truncates once.
			iPrice = iItemRubyPrice * iCount * 90 / 100;
			iPrice = iPrice - (iPrice % 5);
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
			
			iCount = 30;
			iPrice = iItemRubyPrice * iCount * 85 / 100;
			iPrice = iPrice - (iPrice % 5);
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
			
			iCount = 50;
			iPrice = iItemRubyPrice * iCount * 80 / 100;
			iPrice = iPrice - (iPrice % 5);
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
			
			iCount = 99;
			iPrice = iItemRubyPrice * iCount * 75 / 100;
			iPrice = iPrice - (iPrice % 5);
			cItemProductMap_[eItemType].Add(new ItemProductInfo(eItemType, iPrice, iCount));
		}
		
		for(int i=0; i<8; ++i)
		{
			// Sub-info roots are named "0ITEM" through "7ITEM". The index i is also cast to
			// MinorType to pick the product list, so the two must line up.
			Transform cItemRoot = cItemContent_.transform.Find("SubInfos/" + i + "ITEM");
			if (cItemRoot == null) { GalsafenDebug.Log("Can't find item sub info " + i); continue; }
			
			SysFontText cInfoText = cItemRoot.Find("ITEM_INFO_BOX/Text").GetComponent<SysFontText>();
			cInfoText.Text = BraroRa.Lang.Get("ITEMINFO_" + i);
			cInfoText.FontSize = 40;
			
			List<ItemProductInfo> cProductInfoList = cItemProductMap_[(MinorType)i];
			if (cProductInfoList == null) { GalsafenDebug.Log("Can't find item product list " + i); continue; }
			
			for(int j=0; j<6; ++j)
			{
				// Buttons are named "1" to "6", and button j shows product j. ItemProductClicked
				// later maps the clicked name back to index name−1.
				Transform cItemProduct = cItemRoot.Find((j+1).ToString());
				if (cItemProduct == null) { GalsafenDebug.Log("Can't find item product " + j); continue; }
				
				cItemProduct.GetComponent<tk2dUIItem>().OnClickUIItem += ItemProductClicked;
				cItemProduct.Find("Icon/ItemCOUNT").	GetComponent<tk2dTextMesh>().text = cProductInfoList[j].iCount_.ToString();
				cItemProduct.Find("Ruby/Number").		GetComponent<tk2dTextMesh>().text = cProductInfoList[j].iPrice_.ToString();
				cItemProduct.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cProductInfoList[j].iPrice_.ToString();
			}
		}
		
		bItemProductInit_ = true;
	}
	
	/// <summary>
	/// Writes a count and a count times unit price onto the BuyITEM component of each of six
	/// buttons, under the "&lt;i&gt;ITEM" children of the item panel. It uses its own table of
	/// counts without discount.
	/// </summary>
	void InitItemPrice()
	{
		for(int i=0; i<8; ++i)
		{
			GameObject cObject = cItemContent_.transform.Find(i + "ITEM").gameObject;
			int iRubyPrice = 0;
			switch(i)
			{
				 case 0: iRubyPrice = 10; break;
		   		 case 1: iRubyPrice = 30; break;
				 case 2: iRubyPrice = 30; break;
				 case 3: iRubyPrice = 20; break;
				 case 4: iRubyPrice = 20; break;
				 case 5: iRubyPrice = 20; break;
				 case 6: iRubyPrice = 20; break;
				 case 7: iRubyPrice = 30; break;
				
				 default: GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid Item type!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!"); break;
			}
			
			int iCount = 0;
			for(int j=0; j<6; ++j)
			{
				GameObject cSubObject = cObject.transform.Find((j+1).ToString()).gameObject;
				switch(j)
				{
					case 0: iCount = 1; break;
					case 1: iCount = 5; break;
					case 2: iCount = 15; break;
					case 3: iCount = 30; break;
					case 4: iCount = 50; break;
					case 5: iCount = 99; break;
					
					default: GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid item count!!!!!!!!!!!!!!!!!!!!!!!!!!!!"); iCount = 999; break;
				}
				
				cSubObject.GetComponent<BuyITEM>().ItemCount = iCount;
				cSubObject.GetComponent<BuyITEM>().ItemPrice = iCount * iRubyPrice;
			}
		}
	}
	
	/// <summary>
	/// Clones the set template once per set into the scroll container. It fills in name, price and
	/// one active icon per reward kind, then shows the plus signs between icons for the layout
	/// chosen by the reward count.
	/// </summary>
	void InitSetItemStuff()
	{
		if (bSetItemProductInit_) return;
		
		int iItemCount = cSetStuffList_.Count;
		// Each row is 8 units tall, matching the clone spacing below, so two sets give a content
		// length of 16.
		cSetItemScrollArea_.GetComponent<tk2dUIScrollableArea>().ContentLength = 8 * iItemCount;
				
		for(int i=0; i<iItemCount; ++i)
		{
			SetItemInfo cInfo = cSetStuffList_[i];
			int iRewardCount = cInfo.GetRewardCount();
			if (iRewardCount > 6)
			{
				Debug.Log("Too may reward in setitem info");
				continue;
			}
			
			GameObject cClone = Instantiate(cSetItemTemplate_) as GameObject;
			cClone.name = i.ToString();
			cClone.SetActive(true);
			cClone.transform.parent = cSetItemContainer_.transform;
			// Row i is placed at y = -4.5 - 8i; for example, row 1 sits at -12.5.
			cClone.transform.localPosition = new Vector3(0, - 4.5f - i * 8, -1);
			cClone.transform.Find("Name/Text").GetComponent<SysFontText>().Text = cInfo.sName_;
			
			// Running index of placed icons, gold first and then items in slot order. It feeds
			// SetItemIconPosSetting.
			int iCurCount  = 0;
			if (cInfo.iPrice_ > 0)
			{
				cClone.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
				cClone.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
			}
			
			if (cInfo.iGold_ > 0)
			{
				GameObject cGoldObject = cClone.transform.Find("Icons/Gold").gameObject;
				cGoldObject.SetActive(true);
				
				cGoldObject.transform.Find("Count").GetComponent<tk2dTextMesh>().text = cInfo.iGold_.ToString();
				SetItemIconPosSetting(ref cGoldObject, iCurCount, iRewardCount);
				++iCurCount;
			}
			
			for(int j=0; j<cInfo.iItem_.Length; ++j)
			{
				if (cInfo.iItem_[j] > 0)
				{
					// Icon children are named by slot index, the same index as iItem_.
					GameObject cItemObject = cClone.transform.Find("Icons/" + j).gameObject;
					cItemObject.SetActive(true);
					
					cItemObject.transform.Find("Count").GetComponent<tk2dTextMesh>().text = cInfo.iItem_[j].ToString();
					SetItemIconPosSetting(ref cItemObject, iCurCount, iRewardCount);
					++iCurCount;
				}
			}
			
			// Plus signs sit in the gaps between the icon positions from SetItemIconPosSetting.
			// For 5 rewards the icons are at x -5, -1, 3 on the top row and x -3, 1 below. The
			// pluses go at (-3, 1.8), (1, 1.8) and (-1, -1.95). Counts of 1 or other values show
			// no plus.
			switch (iRewardCount)			
			{
				case 2:
					cClone.transform.Find("Plus/0").gameObject.SetActive(true);
					cClone.transform.Find("Plus/0").localPosition = new Vector3(-1, 0, -.2f);
					break;	
					
				case 3:
					cClone.transform.Find("Plus/0").gameObject.SetActive(true);
					cClone.transform.Find("Plus/0").localPosition = new Vector3(-3, 0, -.2f);
				cClone.transform.Find("Plus/1").gameObject.SetActive(true);
					cClone.transform.Find("Plus/1").localPosition = new Vector3(1, 0, -.2f);
					break;	
					
				case 4:
					cClone.transform.Find("Plus/0").gameObject.SetActive(true);
					cClone.transform.Find("Plus/0").localPosition = new Vector3(-1, 1.8f, -.2f);
				cClone.transform.Find("Plus/1").gameObject.SetActive(true);
					cClone.transform.Find("Plus/1").localPosition = new Vector3(-1, -1.95f, -.2f);
					break;	
					
				case 5:
					cClone.transform.Find("Plus/0").gameObject.SetActive(true);
					cClone.transform.Find("Plus/0").localPosition = new Vector3(-3, 1.8f, -.2f);
				cClone.transform.Find("Plus/1").gameObject.SetActive(true);
					cClone.transform.Find("Plus/1").localPosition = new Vector3(1, 1.8f, -.2f);
				cClone.transform.Find("Plus/2").gameObject.SetActive(true);
					cClone.transform.Find("Plus/2").localPosition = new Vector3(-1, -1.95f, -.2f);
					break;	
					
				case 6:
					cClone.transform.Find("Plus/0").gameObject.SetActive(true);
					cClone.transform.Find("Plus/0").localPosition = new Vector3(-3, 1.8f, -.2f);
				cClone.transform.Find("Plus/1").gameObject.SetActive(true);
					cClone.transform.Find("Plus/1").localPosition = new Vector3(1, 1.8f, -.2f);
				cClone.transform.Find("Plus/2").gameObject.SetActive(true);
					cClone.transform.Find("Plus/2").localPosition = new Vector3(-3, -1.95f, -.2f);
				cClone.transform.Find("Plus/3").gameObject.SetActive(true);
					cClone.transform.Find("Plus/3").localPosition = new Vector3(1, -1.95f, -.2f);
					break;	
			}
		}
		
		bSetItemProductInit_ = true;
	}
	
	/// <summary>
	/// Places icon iIndex of iTotalCount in a centred grid with 4-unit columns and rows at y 1.8
	/// and -1.95. Up to 3 icons go in one row and 4 in a 2x2 grid. For 5 icons, indices 3 and 4
	/// shift to x -3 and 1 under the top three. For 6, index 4 lands at (-1, 1.8 - 3.75) = (-1,
	/// -1.95). Any other count leaves the position untouched.
	/// </summary>
	void SetItemIconPosSetting(ref GameObject cObject, int iIndex, int iTotalCount)
	{
		switch(iTotalCount)
		{
		case 1:
			cObject.transform.localPosition = new Vector3(-1, 0, 0);
			break;
			
		case 2:
			cObject.transform.localPosition = new Vector3(-3 + iIndex * 4, 0, 0);
			break;	
			
		case 3:
			cObject.transform.localPosition = new Vector3(-5 + iIndex * 4, 0, 0);
			break;				
			
		case 4:
			cObject.transform.localPosition = new Vector3(-3 + (iIndex % 2) * 4, 1.8f - (iIndex / 2) * 3.75f, 0);
			break;	
			
		case 5:
			if (iIndex < 3)
				cObject.transform.localPosition = new Vector3(-5 + (iIndex % 3) * 4, 1.8f, 0);
			else
				cObject.transform.localPosition = new Vector3(-3 + (iIndex % 3) * 4, -1.95f, 0);
			break;	
			
		case 6:
			cObject.transform.localPosition = new Vector3(-5 + (iIndex % 3) * 4, 1.8f - (iIndex / 3) * 3.75f, 0);
			break;		
		}
	}
	
	void Update() 
	{
	}
	
	public void OpenButtonClicked()
	{
		DataSave.inst.ClickaudioPlay();
		Open();
	}
	
	public void OpenGoldShopClicked()
	{
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eGold);
		Open();
	}
	
	public void OpenRubyShopClicked()
	{
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eRuby);
		Open();
	}
	
	public void OpenItemShopClicked()
	{
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eItem);
		Open();
	}
	
	/// <summary>
	/// The shop is kept at zero scale while hidden, which collapses child world positions. Scaling
	/// to one during ItemTypeChange lets the star marker copy the category button's real position
	/// before the scale is reset and Open tweens in.
	/// </summary>
	public void OpenItemShopWithCategory(int iCategory)
	{
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eItem);
		cMainObjects_.transform.localScale = Vector3.one;
		ItemTypeChange(iCategory);
		cMainObjects_.transform.localScale = Vector3.zero;
		Open();
	} 
	
	void CloseButtonClicked()
	{
		DataSave.inst.ClickaudioPlay();
		Close();
	}
	
	/// <summary>
	/// Closes the topmost layer first: the item popup, then the set popup, and only then the whole
	/// shop.
	/// </summary>
	public void BackButtonClicked()
	{
		if (cItemBuyPopup_.activeSelf)
			CloseItemPopup();
		else if (cSetItemBuyPopup_.activeSelf)
			SetItemPopupExitClicked();
		else
			CloseButtonClicked();
	}
	
	/// <summary>
	/// Refreshes the owned-item counts before showing, then scales from the current scale up to one
	/// over 0.3 s.
	/// </summary>
	void Open()
	{
		DataSave.inst.BlackBoard.SetActive(true);
		DataSave.inst.CashAudioPlay();
		ItemCountUpdate();
		cMainObjects_.SetActive(true);
		LTDescr ltDescr = LeanTween.scale(cMainObjects_, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
		ltDescr.setUseEstimatedTime(true);  //timescale무시함
	}
	
	/// <summary>
	/// Deactivation waits for the tween's completion callback, so the shrink animation remains
	/// visible.
	/// </summary>
	void Close()
	{
		DataSave.inst.BlackBoard.SetActive(false);
		LTDescr ltDescr = LeanTween.scale(cMainObjects_, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack);
		ltDescr.setUseEstimatedTime(true);  //timescale무시함
		ltDescr.onComplete += () => 
		{ 
			cMainObjects_.SetActive(false); 
		};
	}
	
	/// <summary>
	/// Resets all four tab toggles to off and enabled, and hides every panel. It then turns on only
	/// the chosen tab and disables its toggle, so the active tab cannot be toggled off by clicking
	/// it again.
	/// </summary>
	void SetMode(Mode eMode)
	{
		eMode_ = eMode;
		
		cGoldTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
		cRubyTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
		cItemTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
		cSetTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
		
		cGoldTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
		cRubyTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
		cItemTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
		cSetTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
		
		cGoldContent_.SetActive(false);
		cRubyContent_.SetActive(false);
		cItemContent_.SetActive(false);
		cSetContent_.SetActive(false);
		
		cTabObject_.SetActive(true);
		
		switch(eMode)
		{
			case Mode.eGold:
				cGoldTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
				cGoldTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
				cGoldContent_.SetActive(true);
				break;
				
			case Mode.eRuby:
				cRubyTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
				cRubyTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
				cRubyContent_.SetActive(true);
				break;
				
			case Mode.eItem:
				cItemTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
				cItemTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
				cItemContent_.SetActive(true);
				break;
			
			case Mode.eSet:
				cSetTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
				cSetTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
				cSetContent_.SetActive(true);
				break;
				
			default: Debug.Log("Invalid Mode"); return;
		}
	}
	
	/// <summary>
	/// The early return skips the click sound and panel reset when the gold tab is already showing.
	/// </summary>
	void GoldTabClicked()
	{
		if (eMode_ == Mode.eGold) return;
		
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eGold);
	}
	
	/// <summary>
	/// The button name selects the tier: "0" costs 20 rubies for 1000 gold, "1" costs 180 for
	/// 10000, and "2" costs 1750 for 100000. The third value sets how many coins the coin animation
	/// uses.
	/// </summary>
	void BuyGold(tk2dUIItem cObject)
	{
		DataSave.inst.ClickaudioPlay();
		
		if (bProcess_) return;
		bProcess_ = true;
		
		int iRubyCost = 0;
		int iGoldCount = 0;
		int iRangeCount = 0;
		switch(cObject.name)
		{
			case "0" : iRubyCost = 20;		iGoldCount = 1000; 		iRangeCount = 10;	break;
			case "1" : iRubyCost = 180;		iGoldCount = 10000;		iRangeCount = 15; 	break;
			case "2" : iRubyCost = 1750;	iGoldCount = 100000; 	iRangeCount = 20; 	break;
			
			default: Debug.Log("Invalid Gold Type"); return;
		}
		
		int iMyRuby = DataSave.inst.RubyNum();
		if (iMyRuby >= iRubyCost)
		{
			TDGAItem.OnPurchase("Gold_" + iGoldCount.ToString(), 1, iRubyCost);
			MoneyInfo.inst.MoneyChange(iGoldCount);
			StartCoroutine(MoneyInfo.inst.CoinMoving(iRangeCount, cObject.transform.position.pZ(-15), MoneyInfo.inst.CoinObject.transform.position.pZ(-15)));
			RubyInfo.inst.RubyChange(-iRubyCost, false);
			// At most 10 ruby sprites are animated regardless of cost, so 180 rubies still animate
			// 10 sprites.
			RubyInfo.inst.RubyMove(iRubyCost > 10 ? 10 : iRubyCost, RubyInfo.inst.RubyObject.transform.position.pZ(-10), cObject.transform.position.pZ(RubyInfo.inst.RubyObject.transform.position.z - 10));
			Close();
		}
		else
		{
			// Too few rubies: the shop stays open and switches to the ruby tab.
			SetMode(Mode.eRuby);
		}
		
		bProcess_ = false;
	}
	
	void OpenRubyOBTPopup()
	{
		cRubyOBTPopup_.SetActive(true);
	}
	
	void CloseRubyOBTPopup()
	{
		DataSave.inst.ClickaudioPlay();
		cRubyOBTPopup_.SetActive(false);
	}
	
	void RubyTabClicked()
	{
		if (eMode_ == Mode.eRuby) return;
		
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eRuby);
	}
	
	/// <summary>
	/// The button name is parsed as the price. The matching pack's billing index is sent to the
	/// billing call with SuccessBuyRuby as its callback, so rubies are granted only in that
	/// callback. The parse throws on a non-numeric name.
	/// </summary>
	void BuyRuby(tk2dUIItem cObject)
	{
		DataSave.inst.ClickaudioPlay();
		
		int iPrice = Convert.ToInt32(cObject.name);
		
		RubyProductInfo cInfo = cRubyProductInfoList_.Find(x => x.iPrice_ == iPrice);
		if (cInfo == null)
		{
			Debug.Log(string.Format("Try buy failed. product [Price:{0}] is not exist", iPrice));
			return;
		}
		
		Debug.Log(cInfo.iBillingIdx_);
		APayProcess.instance.Billing(cInfo.iBillingIdx_, new APayProcess.LormeroSDKCallback(SuccessBuyRuby));
		
		MonoSingleton<TalkingDataMgr>.inst.RubyPurchaseTry(cInfo.iBillingIdx_);
	}
	
	/// <summary>
	/// Receives the billing index as a string and looks the pack up by that index. An unknown index
	/// returns after the success is reported to TalkingDataMgr and before any ruby is granted.
	/// </summary>
	public void SuccessBuyRuby(string sBillingIndex)
	{
		int iBillingIdx = Convert.ToInt32(sBillingIndex);
		MonoSingleton<TalkingDataMgr>.inst.RubyPurchaseSuccess(iBillingIdx);
		RubyProductInfo cInfo = cRubyProductInfoList_.Find(x => x.iBillingIdx_ == iBillingIdx);
		
		if(cInfo == null) return;
		
		int baseRuby = cInfo.GetRewardRuby() / 50 + 1;
		RubyInfo.inst.FastRubyChange(cInfo.GetRewardRuby(), true);
		RubyInfo.inst.RubyMove( baseRuby / 50, transform.position.pZ(-10), RubyInfo.inst.RubyObject.transform.position.pZ(-10));
		
		// Records the first purchase only once: the JSON entry is written only while the
		// "FirstBuyData" preference is empty, and later purchases leave it unchanged.
		if (PlayerPrefs.GetString("FirstBuyData", string.Empty) == string.Empty)
		{
			Hashtable htOne = new Hashtable();
			htOne.Add("Market", "Android");
			htOne.Add("Value", cInfo.iPrice_);
			htOne.Add("Received", false);
			htOne.Add("Date", DateTime.Now.ToString());
			
			string sJSON = BraroRa.JSON.JsonEncode(htOne);
			PlayerPrefs.SetString("FirstBuyData", sJSON);
		}
		Close();
		
		// The first-buy board is triggered only when this purchase completes in the scene named
		// "Store".
		if (Application.loadedLevelName == "Store")
			DataSave.inst.FirstBuyBoard.GetComponent<FirstBuyScript>().Do();
	}
	
	void ResultBuyRuby(int iState, string sResult)
	{
		Debug.Log(string.Format("LormeroSDKBilling result [{0}] [{1}]", iState, sResult));
	}
	
	/// <summary>
	/// Each child of the category container is named by its item type number. That number is passed
	/// to CurrentITEM to read the owned count shown in its "Count" text.
	/// </summary>
	void ItemCountUpdate()
	{
		foreach(Transform cObject in cCategoryContainer_.transform)
		{
			int iMinorType = Convert.ToInt32(cObject.name);
			tk2dTextMesh cTextMesh = cObject.Find("Count").GetComponent<tk2dTextMesh>();
			
			int iCount = CurrentITEM.inst.GetItem(iMinorType);
			cTextMesh.text = iCount.ToString();
		}
	}
	
	void ItemTabClicked()
	{
		if (eMode_ == Mode.eItem) return;
		
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eItem);
	}
	
	/// <summary>
	/// Simulates a click on the category button named iType. An unknown category leaves the
	/// selection unchanged.
	/// </summary>
	void ItemTypeChange(int iType)
	{
		Transform cTarget = cCategoryContainer_.transform.Find(iType.ToString());
		if (cTarget != null)
			ItemTypeClicked(cTarget.GetComponent<tk2dUIItem>());
	}
	
	/// <summary>
	/// Turns off the previous category's toggle and turns on the new one. It moves the star marker
	/// onto the button with z set to 0.1, then stores the new category from the button's name.
	/// </summary>
	void ItemTypeClicked(tk2dUIItem cObject)
	{
		Transform cTarget = cCategoryContainer_.transform.Find(iCurItemCategory_.ToString());
		if (cTarget != null)
			cTarget.GetComponent<tk2dUIToggleButton>().IsOn = false;
		
		cObject.GetComponent<tk2dUIToggleButton>().IsOn = true;
		cStarMarker_.transform.position = cObject.transform.position.pZ(.1f);
		iCurItemCategory_ = Convert.ToInt32(cObject.name);
	}
	
	/// <summary>
	/// Ignored while the popup is already open, so the selected product cannot change under an open
	/// confirmation. The icon sprite follows the current category, and the button name "1" to "6"
	/// selects the pack at index 0 to 5.
	/// </summary>
	void ItemProductClicked(tk2dUIItem cObject)
	{
		if (cItemBuyPopup_.activeSelf)
			return;
		
		cItemBuyPopupBtnText_.spriteId = cItemBuyPopupBtnText_.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", string.Empty));
		cItemBuyPopupMessage_.Text = BraroRa.Lang.Get("BUYITEM");
		
		switch (iCurItemCategory_)
		{
		case 0: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0001"); break;
		case 1: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0004"); break;
		case 2: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0005"); break;
		case 3: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0002"); break;
		case 4: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0003"); break;
		case 5: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0006"); break;
		case 6: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0007"); break;
		case 7: cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0008"); break;
		}
		
		int iCountIndex = Convert.ToInt32(cObject.name)-1;
		cCurItemProductInfo_ = cItemProductMap_[(MinorType)iCurItemCategory_][iCountIndex];
		cItemBuyPopupCount_.text = cCurItemProductInfo_.iCount_.ToString();
		cItemBuyPopupPrice_.text = cCurItemProductInfo_.iPrice_.ToString();
		cItemBuyPopupPriceShadow_.text = cCurItemProductInfo_.iPrice_.ToString();
		
		cItemBuyPopup_.SetActive(true);
	}
	
	/// <summary>
	/// The popup is hidden before the ruby check, so either branch leaves it closed. Success
	/// deducts rubies, adds items, refreshes the counts and closes the shop. Otherwise the shop
	/// switches to the ruby tab.
	/// </summary>
	void BuyItemClicked()
	{
		DataSave.inst.ClickaudioPlay();
		cItemBuyPopup_.SetActive(false);
		
		if (DataSave.inst.RubyNum() >= cCurItemProductInfo_.iPrice_)
		{
			RubyInfo.inst.FastRubyChange(-cCurItemProductInfo_.iPrice_, false);
			RubyInfo.inst.RubyMove(cCurItemProductInfo_.iPrice_ > 10 ? 10 : cCurItemProductInfo_.iPrice_, RubyInfo.inst.RubyObject.transform.position.pZ(-10), transform.position.pZ(RubyInfo.inst.RubyObject.transform.position.z - 10));
			CurrentITEM.inst.AddItem(iCurItemCategory_, cCurItemProductInfo_.iCount_);
			CurrentITEM.inst.ChangeCount();
			MonoSingleton<TalkingDataMgr>.inst.ItemPurchase(iCurItemCategory_,cCurItemProductInfo_.iCount_,cCurItemProductInfo_.iPrice_);
			ItemCountUpdate();
			Close();
		}
		else
		{
			SetMode(Mode.eRuby);
		}
	}
	
	/// <summary>
	/// Shows the waiting board, starts a save, and polls every 0.3 s while the save reports
	/// _Processing. It then hides the board and calls OnFinishBuyItem.
	/// </summary>
	System.Collections.IEnumerator ProcessBuyItem(Dictionary<string, object> cData)
	{
		DataSave.inst.WaitingBoard.SetActive(true);
		LormeroSocial.instance.TryToSaveDataToServer("nothing", "nothing", 0);
		
		while(LormeroSocial.instance.GetSavingProcess() == LormeroProcess._Processing)
		{
			yield return new WaitForSeconds(0.3f);
		}
		
		DataSave.inst.WaitingBoard.SetActive(false);
		OnFinishBuyItem(cData);
	}
	
	void OnFinishBuyItem(Dictionary<string, object> cData)
	{
		if (LormeroSocial.instance.GetSavingProcess() == LormeroProcess._Success)
		{
		}
	}
	
	void CloseItemPopup()
	{
		DataSave.inst.ClickaudioPlay();
		cItemBuyPopup_.SetActive(false);
	}
	
	void SetTabClicked()
	{
		if (eMode_ == Mode.eSet) return;
		
		DataSave.inst.ClickaudioPlay();
		SetMode(Mode.eSet);
	}
	
	/// <summary>
	/// Hides every reward icon under "Black" and shows only the selected set's rewards, in rows of
	/// three: x = 6 + 4(k mod 3), y = -4.2 - 3.4(k div 3). The fourth reward (k = 3) starts a new
	/// row at (6, -7.6).
	/// </summary>
	void SetItemButtonClicked(tk2dUIItem cObject)
	{
		DataSave.inst.ClickaudioPlay();
		cSetItemBuyPopup_.SetActive(true);
		cItemBuyPopupMessage_.Text = BraroRa.Lang.Get("BUYITEM");
		
		foreach(Transform cChild in cSetItemBuyPopup_.transform.Find("Black")) cChild.gameObject.SetActive(false);
		
		// The clicked button's name is the set's index, as assigned to each clone in
		// InitSetItemStuff.
		int iIndex = Convert.ToInt32(cObject.name);
		SetItemInfo cInfo = cSetStuffList_[iIndex];
		cCurrentSetItemInfo_ = cInfo;
		
		tk2dSprite cButtonSprite = cSetItemBuyPopup_.transform.Find("BtnPinkmini/Sprite0").GetComponent<tk2dSprite>();
		cButtonSprite.spriteId = cButtonSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", string.Empty));
		cSetItemBuyPopup_.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
		cSetItemBuyPopup_.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
		
		int iIndexCount = 0;
		
		if (cInfo.iGold_ > 0)
		{
			cSetItemBuyPopup_.transform.Find("Black/Gold").gameObject.SetActive(true);
			cSetItemBuyPopup_.transform.Find("Black/Gold").localPosition = new Vector3(6 + (iIndexCount % 3) * 4, -4.2f - (iIndexCount / 3) * 3.4f, -.1f);
			cSetItemBuyPopup_.transform.Find("Black/Gold/Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = cInfo.iGold_.ToString();
			++iIndexCount;
		}
		
		for(int i=0; i<cInfo.iItem_.Length; ++i)
		{
			if (cInfo.iItem_[i] > 0)
			{
				cSetItemBuyPopup_.transform.Find("Black/" + i).gameObject.SetActive(true);
				cSetItemBuyPopup_.transform.Find("Black/" + i).localPosition = new Vector3(6 + (iIndexCount % 3) * 4, -4.2f - (iIndexCount / 3) * 3.4f, -.1f);
				cSetItemBuyPopup_.transform.Find("Black/" + i + "/Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = cInfo.iItem_[i].ToString();
				++iIndexCount;
			}
		}
	}

	void SetItemPopupExitClicked()
	{
		DataSave.inst.ClickaudioPlay();
		cCurrentSetItemInfo_ = null;
		cSetItemBuyPopup_.SetActive(false);
	}
	
	/// <summary>
	/// Needs cCurrentSetItemInfo_ from SetItemButtonClicked. The popup is closed before the ruby
	/// check, and the field is cleared at the end whether or not the purchase went through.
	/// </summary>
	void SetItemPopupBuyClicked(tk2dUIItem cObject)
	{
		if (cCurrentSetItemInfo_ == null)
		{
			Debug.Log("Current SetItem info is null");
			return;
		}

		DataSave.inst.ClickaudioPlay();
		cSetItemBuyPopup_.SetActive(false);
		
		if (DataSave.inst.RubyNum() >= cCurrentSetItemInfo_.iPrice_)
		{
			RubyInfo.inst.FastRubyChange(-cCurrentSetItemInfo_.iPrice_, false);
			RubyInfo.inst.RubyMove(cCurrentSetItemInfo_.iPrice_ > 10 ? 10 : cCurrentSetItemInfo_.iPrice_,
									RubyInfo.inst.RubyObject.transform.position.pZ(-10),
									transform.position.pZ(RubyInfo.inst.RubyObject.transform.position.z - 10));
			TDGAItem.OnPurchase("PackageItemPurchase_" + cCurrentSetItemInfo_.sName_, 1, cCurrentSetItemInfo_.iPrice_);
			
			if(cCurrentSetItemInfo_.iGold_ > 0)
			{
				MoneyInfo.inst.MoneyChange(cCurrentSetItemInfo_.iGold_);
				// One coin is animated per 1000 gold, so a 10000 gold set animates 10 coins.
				StartCoroutine(MoneyInfo.inst.CoinMoving(cCurrentSetItemInfo_.iGold_/1000, gameObject.transform.position.pZ(-15), MoneyInfo.inst.CoinObject.transform.position.pZ(-15)));
			}
			
			for(int i=0; i<cCurrentSetItemInfo_.iItem_.Length; ++i)
				if (cCurrentSetItemInfo_.iItem_[i] > 0)
					CurrentITEM.inst.AddItem(i, cCurrentSetItemInfo_.iItem_[i]);
			
			// The item board is refreshed only if an instance already exists; inst_noneCreate is
			// checked before use.
			if (MonoSingleton<ItemBoardManager>.inst_noneCreate != null) MonoSingleton<ItemBoardManager>.inst_noneCreate.ChangeCount();
			CurrentITEM.inst.ChangeCount();
			Close();
		}
		else
		{
			SetMode(Mode.eRuby);
		}
		
		cCurrentSetItemInfo_ = null;
	}
}
