/*
 * Keeps the player's item counts per slot in PlayerPrefs under the keys "ITEM" plus the slot
 * index, mirrors each write to LormeroSocial, and drives the item selection bar. OnEnable loads
 * the counts, greys out empty slots, hooks click handlers and grants a one-time bonus.
 * Item_EventOn toggles the selection: clicking the selected slot again clears it, an empty slot
 * opens the shop, and a stocked slot is highlighted and shows its localized help. ChangeCount
 * reloads the counts from PlayerPrefs, so in-memory edits must be written first through SaveItem
 * or AddItem or they are lost.
 */
using UnityEngine;

public class CurrentITEM : MonoSingleton<CurrentITEM>
{
	public tk2dTextMesh[] m_CurrentItemText;
	public int[] m_CurrentItemCount;
	
	public bool ItemSelect;
	public int ItemNumber;
	public GameObject ItemBG;
	public GameObject m_Star;
	public tk2dUIItem[] Select_Item;
	public tk2dTextMesh ITEM_InfoText;
	public GameObject[] Help_ITEM;
	// Use this for initialization
	void OnEnable () {
		ITEM_InfoText.font = MonoSingleton<DataSave>.inst.TextFontData;

		// The array is sized from the text meshes, and Select_Item is read with the same index, so
		// it must have at least as many entries.
		m_CurrentItemCount = new int[m_CurrentItemText.Length];
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM"+i,0);
			// A stored count of zero or less is held as 0 and tinted grey, about 0.51 on each
			// channel; stocked slots stay white.
			if(m_CurrentItemCount[i] <=0)
			{
				m_CurrentItemCount[i] = 0;
				Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.50980395f,0.50980395f,0.50980395f);
			}
			else
			{
				Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
			}
			m_CurrentItemText[i].SetText(""+m_CurrentItemCount[i]);
	
		
			if(Select_Item.Length > 0)
			{
				// Removing the handler before adding it keeps a second OnEnable from subscribing
				// Item_EventOn twice.
				Select_Item[i].OnClickUIItem -= Item_EventOn;
				Select_Item[i].OnClickUIItem += Item_EventOn;
			}
		}
		
		// The bonus adds 2 to each of the first eight slots, so at least eight slots are needed.
		// Setting the flag afterwards stops it from being granted again.
		if(MonoSingleton<DataSave>.inst.iTutoItemReceived == 0)
		{
			for(int i=0; i<8; i++)
			{
				m_CurrentItemCount[i] += 2;
			}
			
			SaveItem();
			
			MonoSingleton<DataSave>.inst.iTutoItemReceived = 1;
		}
	}
	
	public int GetItem(int iIndex)
	{
		return m_CurrentItemCount[iIndex];
	}
	
	public void AddItem(int iIndex, int iValue)
	{
		// The new count goes to PlayerPrefs before ChangeCount runs, because ChangeCount reloads
		// every slot from there and refreshes the tint.
		m_CurrentItemCount[iIndex] += iValue;
		m_CurrentItemText[iIndex].SetText( ""+m_CurrentItemCount[iIndex]);
		PlayerPrefs.SetInt("ITEM"+iIndex, m_CurrentItemCount[iIndex]);
		
		LormeroSocial.instance.SetValue("ITEM"+iIndex,m_CurrentItemCount[iIndex].ToString(),LocalOrOnline._Both); 
		
		ChangeCount();
	}
	public void ChangeCount()
	{
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			// Any unsaved in-memory count is overwritten here by the stored value.
			m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM"+i,0);
			m_CurrentItemText[i].SetText(""+m_CurrentItemCount[i]);
			
			if(m_CurrentItemCount[i] <=0)
			{
				m_CurrentItemCount[i] = 0;
				Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.50980395f,0.50980395f,0.50980395f);
			}
			else
			{
				Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
			}
		}
	}
	public void SaveItem()
	{
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			// Negative counts are stored as 0. For example, a count of -1 is written as 0.
			if(m_CurrentItemCount[i] <=0)
			{
				m_CurrentItemCount[i] = 0;
			}
			PlayerPrefs.SetInt("ITEM"+i, m_CurrentItemCount[i]);
			
			LormeroSocial.instance.SetValue("ITEM"+i,m_CurrentItemCount[i].ToString(),LocalOrOnline._Both); 
		}
		
		ChangeCount();
	}
	
	void Item_EventOn(tk2dUIItem Item)
	{
		for(int i=0; i<Help_ITEM.Length; i++)
		{
			Help_ITEM[i].SetActive(false);
		}
		
		// Clicks only hide the help panels in the Store scene, in GameScene while a tutorial is
		// active, and in a game scene once the game has ended.
		if(Application.loadedLevelName == "Store")
			return;
		if( Application.loadedLevelName == "GameScene" && MonoSingleton<GameManager1>.inst.TutoManager != null)
		{
			return;
		}
		if( Application.loadedLevelName == "GameScene" ||  Application.loadedLevelName == "GameScene2" )
		{
			if(MonoSingleton<GameManager1>.inst.isEnd)
			{
				return;
			}
			MonoSingleton<GameManager1>.inst.Gauge.ItemTouch();
		}
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// The clicked item's name is parsed as its slot index. With slot 3 selected, clicking "3"
		// clears the selection, while clicking "5" cancels slot 3 and selects slot 5.
		if(ItemSelect)
		{
			if(ItemNumber == int.Parse(Item.name) )
			{
				Item_EventOff(ItemNumber);
			
				EventOff();
				
				return;
			}
			else
			{
				Item_EventOff(ItemNumber);
				ItemNumber = int.Parse(Item.name);
			}
		}
		else
		{
			ItemNumber = int.Parse(Item.name);
		}
		
		// An empty slot opens the shop board, found as a child of DataSave, at that item's
		// category, and then clears the selection.
		if(m_CurrentItemCount[ItemNumber] <= 0)
		{
			MonoSingleton<DataSave>.inst.transform.Find("ShopBoard").
			GetComponent<ShopScript>().OpenItemShopWithCategory( ItemNumber);
	
			EventOff();
			
			return;
		}
		
		// While an item is selected, the bar moves to z -10; EventOff returns it to z 40.
		transform.position = transform.position.sZ(-10);
		
		ItemSelect = true;
		if(ItemBG != null)
		{
			ItemBG.SetActive(true);
		}
		if(m_Star != null)
		{
			m_Star.SetActive(true);
			m_Star.transform.localPosition = Item.transform.localPosition.pZ(-1);
		}
		
		ITEM_InfoText.SetText(BraroRa.Lang.Get("ITEMINFO_"+int.Parse(Item.name)));
		ITEM_InfoText.gameObject.SetActive(true);
		
		if(ITEM_InfoText.transform.FindChild("Base/TEXT")!= null)
		{
			SysFontText itemInfoSysFontText = ITEM_InfoText.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
			itemInfoSysFontText.Text = BraroRa.Lang.Get("ITEMINFO_"+int.Parse(Item.name));
		}
		
		Help_ITEM[int.Parse(Item.name)].SetActive(true);
	}
	
	/// <summary>
	/// Only slot 2 has a cancel action, which is routed to the manager of the current scene. The
	/// parameter hides the field of the same name, and only the selection state is reset here.
	/// </summary>
	public void Item_EventOff(int ItemNumber)
	{
		if(ItemNumber == 2 )
		{
			if( Application.loadedLevelName == "GameScene" ||  Application.loadedLevelName == "GameScene2" )
			{
				MonoSingleton<GameManager1>.inst.gm.SpiderCancel();
			}
			else if(Application.loadedLevelName == "TimeGame")
			{
				MonoSingleton<TimeGameManager>.inst.gm.SpiderCancel();
			}
			else if(Application.loadedLevelName == "RunwayScene")
			{
				MonoSingleton<ModelWalking>.inst.RGameSystem.SpiderCancel();
			}
		}
		
		ItemSelect = false;
		ItemNumber = 0;
	}
	
	/// <summary>
	/// m_Star is hidden only when ItemBG is set. The counts are then saved, which also reloads
	/// them.
	/// </summary>
	public void EventOff()
	{
		if(ItemBG != null)
		{
			m_Star.SetActive(false);
			ItemBG.SetActive(false);
		}
		
		ITEM_InfoText.gameObject.SetActive(false);
		
		for(int i=0; i<Help_ITEM.Length; i++)
		{
			Help_ITEM[i].SetActive(false);
		}
		
		ItemSelect = false;
		ItemNumber = 0;
		
		SaveItem();
		
		transform.position = transform.position.sZ(40);
	}
	/// <summary>
	/// Clearing TutoManager stops Item_EventOn from returning early in GameScene.
	/// </summary>
	public void Tuto_Item_EventOff()
	{
		Destroy(MonoSingleton<GameManager1>.inst.TutoManager);
		MonoSingleton<GameManager1>.inst.TutoManager = null;
		
		ITEM_InfoText.gameObject.SetActive(false);
		
		for(int i=0; i<Help_ITEM.Length; i++)
		{
			Help_ITEM[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// This needs GameManager1.TutoManager to be set. It selects the slot without checking stock or
	/// placing the star.
	/// </summary>
	public void Tuto_Item_EventOn(int Item)
	{
		MonoSingleton<GameManager1>.inst.TutoManager.SetActive(false);
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		
		ItemNumber = Item;
		
		ITEM_InfoText.SetText(BraroRa.Lang.Get("ITEMINFO_"+(int)Item));
		ITEM_InfoText.gameObject.SetActive(true);
		
		if(ITEM_InfoText.transform.FindChild("Base/TEXT")!= null)
		{
			SysFontText itemInfoSysFontText = ITEM_InfoText.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
			itemInfoSysFontText.Text = BraroRa.Lang.Get("ITEMINFO_"+(int)Item);
		}
		
		Help_ITEM[Item].SetActive(true);
		
		transform.position = transform.position.sZ(-10);
		
		ItemSelect = true;
		if(ItemBG != null)
		{
			ItemBG.SetActive(true);
		}
	}
}
