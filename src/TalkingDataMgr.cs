/*
 * Forwards game events to TalkingData analytics through a singleton. Connect starts the SDK with a
 * channel label chosen from the carrier type that the billing SDK reports, and FirstLogin binds an
 * account to the device. Stage calls report a mission's begin, failure or completion under a name
 * built from the level number. Ruby purchases are reported in two steps, a charge request and then
 * a success, each mapping the same numeric index to a fixed order id. Item purchases map an item
 * index to a name and pass the count and ruby price through.
 */
using UnityEngine;

public class TalkingDataMgr : MonoSingleton<TalkingDataMgr> 
{
	private TDGAAccount TDaccount;

	void OnEnable()
	{
	}

	public void Connect()
	{
		// The label passed with the app id depends on the carrier type; any type not listed falls
		// to the default label.
		switch (LormeroSDKBilling.instance.CheckMobileType())
		{
			case ChinaMobileType.CHINAMOBILE_GD:
			    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "移动基地");
				break;
			case ChinaMobileType.CHINAMOBILE_MM:
			    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "移动MM");
				break;
			case ChinaMobileType.CHINAUNICOM:
			    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "联通");
				break;
			case ChinaMobileType.CHINATELECOM:
			    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "电信");
				break;
			default:
			    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "3rd");
				break;
		}

		Debug.Log("* TalkingData (TDAccount) initialized");
	}

	public void FirstLogin()
	{
		// The device's unique identifier becomes the analytics account id; a null result is logged
		// and the method returns early, leaving the field null.
		TDaccount = TDGAAccount.SetAccount(SystemInfo.deviceUniqueIdentifier);
		if(TDaccount == null)
		{
			Debug.Log("! TalkingData (TDAccount) error");
			return;
		}

		Debug.Log("* TalkingData (TDAccount) first login");
	}

	public void SendLevel(int iLevel)
	{
	}

	/// <summary>
	/// Missions are named stage_ plus the level number, so level 12 is reported as stage_12; begin,
	/// fail and success must use the same number to refer to one mission.
	/// </summary>
	public void SendStageBegin(int iLevel)
	{
		Debug.Log("* Talking Data : StageBegin "+ iLevel);
		TDGAMission.OnBegin("stage_"+iLevel.ToString());
	}

	public void SendStageFail(int iLevel)
	{
		Debug.Log("* Talking Data : StageFail "+iLevel);
		// Every failure is reported with the same fixed reason string, whatever actually ended the
		// stage.
		TDGAMission.OnFailed("stage_"+iLevel.ToString(),"movecountover");
	}

	public void SendStageSuccess(int iLevel)
	{
		Debug.Log("* Talking Data : StageSuccess "+iLevel);
		TDGAMission.OnCompleted("stage_"+iLevel.ToString());
	}

	public void RubyPurchaseTry(int iIndex)
	{
		Debug.Log("* Talking Data : PurchaseTry "+iIndex);

		// Indices 1 to 7 and 11 to 16 select fixed order records, while 8 to 10 and anything else
		// are only logged. For example, index 3 sends order rubyorder3 for product ruby120 at 12
		// CNY, with 135 as the virtual amount.
		switch(iIndex)
		{
		case 1:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder1", "ruby20", 2, "CNY", 21, "rubypurchase");
			break;
		case 2:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder2", "ruby60", 6, "CNY", 65, "rubypurchase");
			break;
		case 3:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder3", "ruby120", 12, "CNY", 135, "rubypurchase");
			break;
		case 4:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder4", "ruby200", 20, "CNY", 230, "rubypurchase");
			break;
		case 5:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder5", "ruby300", 30, "CNY", 350, "rubypurchase");
			break;
		case 6:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder6", "ruby600", 60, "CNY", 710, "rubypurchase");
			break;
		case 7:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder7", "ruby1200", 120, "CNY", 1430, "rubypurchase");
			break;

		// This block uses order ids ending in ios, kept apart from indices 1 to 7, so a success
		// report must use the same index as its request.
		case 11:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder1ios", "ruby60ios", 6, "CNY", 65, "rubypurchase");
			break;
		case 12:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder2ios", "ruby120ios", 12, "CNY", 135, "rubypurchase");
			break;
		case 13:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder3ios", "ruby250ios", 25, "CNY", 290, "rubypurchase");
			break;
		case 14:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder4ios", "ruby500ios", 50, "CNY", 588, "rubypurchase");
			break;
		case 15:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder5ios", "ruby980ios", 98, "CNY", 1168, "rubypurchase");
			break;
		case 16:
			TDGAVirtualCurrency.OnChargeRequest("rubyorder6ios", "ruby1680ios", 168, "CNY", 2038, "rubypurchase");
			break;
		default:
			Debug.Log("! Invalid Ruby Purchase Index "+iIndex);
			break;
		}
	}

	public void RubyPurchaseSuccess(int iIndex)
	{
		Debug.Log("* Talking Data : PurchaseSuccess "+iIndex);

		// Only the order id is sent, and it must match the one RubyPurchaseTry sent for the same
		// index so the charge pairs with its request.
		switch(iIndex)
		{
		case 1:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder1");
			break;
		case 2:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder2");
			break;
		case 3:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder3");
			break;
		case 4:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder4");
			break;
		case 5:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder5");
			break;
		case 6:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder6");
			break;
		case 7:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder7");
			break;
		case 11:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder1ios");
			break;
		case 12:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder2ios");
			break;
		case 13:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder3ios");
			break;
		case 14:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder4ios");
			break;
		case 15:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder5ios");
			break;
		case 16:
			TDGAVirtualCurrency.OnChargeSuccess("rubyorder6ios");
			break;
		default:
			Debug.Log("! Invalid Ruby Purchase Success Index "+ iIndex);
			break;
		}
	}

	public void ItemPurchase(int iIndex, int iAmount, int iRuby)
	{
		Debug.Log("* Talking Data : PurchaseSuccess "+iIndex + ", count "+iAmount +", ruby "+iRuby);

		// Indices 0 to 7 map to item names; iAmount and iRuby pass through unchanged as the count
		// and the ruby price, and any other index is only logged.
		switch(iIndex)
		{
			case 0:
				TDGAItem.OnPurchase("item0_pin", iAmount, iRuby);
				break;
			case 1:
				TDGAItem.OnPurchase("item1_cheese", iAmount, iRuby);
				break;
			case 2:
				TDGAItem.OnPurchase("item2_spider", iAmount, iRuby);
				break;
			case 3:
				TDGAItem.OnPurchase("item3_hscissor", iAmount, iRuby);
				break;
			case 4:
				TDGAItem.OnPurchase("item4_vscissor", iAmount, iRuby);
				break;
			case 5:
				TDGAItem.OnPurchase("item5_xbomb", iAmount, iRuby);
				break;
			case 6:
				TDGAItem.OnPurchase("item6_crossbomb", iAmount, iRuby);
				break;
			case 7:
				TDGAItem.OnPurchase("item7_paint", iAmount, iRuby);
				break;
			default:
				Debug.Log("! Invalid Item Index "+iIndex);
				break;
		}
	}
}
