/*
 * Runs a popup that unlocks the album selected in MissionBoardManager for rubies or gold. Awake
 * finds the buttons and the optional price labels; OpenPopup fills the prices from the tables
 * keyed by AlbumName, shows the popup and attaches the click handlers, which ExitEvent or
 * OnDisable detaches. Each purchase coroutine checks the shared b_MissionStageOn flag, charges the
 * price, raises and saves LockCount, hides the album's first child and closes through
 * StageOpenExit after half a second.
 */
using UnityEngine;
using System.Collections;

public class StageOpenManager : MonoBehaviour {

	public GameObject MainObject;
	public tk2dUIItem RubyButton ;
	public tk2dUIItem GoldButton ;
	public tk2dUIItem Exit ;
	public SysFontText RubyCount ;
	public SysFontText GoldCount ;
	
	void Awake()
	{
		MainObject = transform.FindChild("MainObject").gameObject;
		RubyButton = MainObject.transform.FindChild("RubyButton").GetComponent<tk2dUIItem>();
		GoldButton = MainObject.transform.FindChild("GoldButton").GetComponent<tk2dUIItem>();
		Exit = MainObject.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>();

		if (MainObject.transform.FindChild("RubyButton/RubyCount/Text") != null)
		{
			RubyCount = MainObject.transform.FindChild("RubyButton/RubyCount/Text").GetComponent<SysFontText>();
		}

		if (MainObject.transform.FindChild("GoldButton/GoldCount/Text") != null)
		{
			GoldCount = MainObject.transform.FindChild("GoldButton/GoldCount/Text").GetComponent<SysFontText>();
		}


	}

	void OnDisable()
	{
		RubyButton.OnClick -= RubyEvent;
		GoldButton.OnClick -= GoldEvent;
		Exit.OnClick -=ExitEvent;
	}
	
	/// <summary>
	/// Each call adds one subscription per button, so it is paired with ExitEvent, which removes
	/// them.
	/// </summary>
	public void OpenPopup()
	{		
		if (RubyCount != null)
		{
			RubyCount.Text=System.Convert.ToString(MissionBoardManager.inst.OpenRubyTable[MissionBoardManager.inst.AlbumName]);
		}
		if (GoldCount != null)
		{
			GoldCount.Text=System.Convert.ToString(MissionBoardManager.inst.OpenMoneyTable[MissionBoardManager.inst.AlbumName]);
		}

		MainObject.SetActive(true);

		RubyButton.OnClick +=RubyEvent;
		GoldButton.OnClick +=GoldEvent;
		Exit.OnClick +=ExitEvent;
	}

	void RubyEvent()
	{
		StartCoroutine("RubyClick");
	}

	IEnumerator RubyClick()
	{
		// The price is read before the guard, from the same table OpenPopup displayed.
		int OpenRubyCount =  MissionBoardManager.inst.OpenRubyTable[MissionBoardManager.inst.AlbumName];
		
		// b_MissionStageOn is set below as soon as a purchase starts, so a second click during the
		// 0.5 s wait does nothing.
		if (MissionBoardManager.inst.b_MissionStageOn)yield break;
		// Example: a price of 30 with 50 rubies passes and FastRubyChange is given -30; with 25
		// rubies the in-app purchase board opens instead.
		if (DataSave.inst.RubyNum()>=OpenRubyCount)
		{
			MissionBoardManager.inst.b_MissionStageOn=true;
			DataSave.inst.ClickaudioPlay();

			// The new LockCount is saved to PlayerPrefs and also sent through LormeroSocial to both
			// local and online storage.
			MissionBoardManager.inst.LockCount++;
			PlayerPrefs.SetInt("LockCount" , MissionBoardManager.inst.LockCount);
			LormeroSocial.instance.SetValue("LockCount" , MissionBoardManager.inst.LockCount.ToString() , LocalOrOnline._Both);

			MissionBoardManager.inst.StageAlbum[MissionBoardManager.inst.AlbumName].transform.GetChild(0).gameObject.SetActive(false);
								
			TDGAItem.OnPurchase("StageOpen",1,OpenRubyCount);

			RubyInfo.inst.FastRubyChange(-OpenRubyCount);
			RubyInfo.inst.RubyMove(OpenRubyCount,RubyInfo.inst.RubyObject.transform.position.pZ(-3f),new Vector3(-5f,-2f,38f));

			yield return new WaitForSeconds(0.5f);
			MissionBoardManager.inst.StageOpenExit();
		}
		else
		{
			DataSave.inst.InAppBoardOn();
		}
		
	}

	void GoldEvent()
	{
		StartCoroutine("MoneyClick");
	}

	IEnumerator MoneyClick()
	{
		int OpenMoneyCount =  MissionBoardManager.inst.OpenMoneyTable[MissionBoardManager.inst.AlbumName];
		if (MissionBoardManager.inst.b_MissionStageOn) yield break;
		// Same flow as RubyClick but paid in gold; a shortfall opens the gold popup instead.
		if (DataSave.inst.MoneyNum()>=OpenMoneyCount)
		{
			MissionBoardManager.inst.b_MissionStageOn=true;
			DataSave.inst.ClickaudioPlay();

			MissionBoardManager.inst.LockCount++;
			PlayerPrefs.SetInt("LockCount" , MissionBoardManager.inst.LockCount);
			LormeroSocial.instance.SetValue("LockCount" , MissionBoardManager.inst.LockCount.ToString() , LocalOrOnline._Both);

			MissionBoardManager.inst.StageAlbum[MissionBoardManager.inst.AlbumName].transform.GetChild(0).gameObject.SetActive(false);
			
			MoneyInfo.inst.MoneyChange(-OpenMoneyCount);			
			
			StartCoroutine(MoneyInfo.inst.CoinMoving(20,MoneyInfo.inst.transform.position,new Vector3(5f,-3.82f,-3f)));
			yield return new WaitForSeconds(0.5f);
			MissionBoardManager.inst.StageOpenExit();
		}
		else
		{
			DataSave.inst.GoldPopUp();
		}
	}
	
	void ExitEvent()
	{
		DataSave.inst.ClickaudioPlay();
		// Handlers are removed before hiding so the next OpenPopup does not attach them twice.
		RubyButton.OnClick -= RubyEvent;
		GoldButton.OnClick -= GoldEvent;
		Exit.OnClick -=ExitEvent;
		MainObject.SetActive(false);
	}
}
