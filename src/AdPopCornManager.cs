using UnityEngine;

public class AdPopCornManager : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	/// <summary>
	/// quantity is parsed with int.Parse, so a non-numeric string throws FormatException and no
	/// rubies are granted.
	/// </summary>
	void mOnGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
	{
		Debug.Log(":::::: mOnGetRewardInfo :::::: RewardInfo >>>>> " + campaignname + " // " + quantity);
		// In the Store scene the rubies go through RubyInfo; in every other scene they go straight
		// to DataSave.
		if(Application.loadedLevelName == "Store")
		{
			MonoSingleton<RubyInfo>.inst.FastRubyChange(int.Parse(quantity),false);
		}
		else
		{
			MonoSingleton<DataSave>.inst.GainRuby(int.Parse(quantity));
		}
	}
	/// <summary>
	/// Raises the did give reward item request result event.
	/// </summary>
	/// <param name="resultMessage">Message.</param>
	void mOnDidGiveRewardItemRequestResult(string resultMessage)
	{
		Debug.Log(":::::: mOnDidGiveRewardItemRequestResult :::::: ");
		Debug.Log (":::::: Msg >>>>> " + resultMessage);
	}
	/// <summary>
	/// Raises the close offerwall page event.
	/// </summary>
	void mOnCloseOfferwallPage()
	{
	}
	/// <summary>
	/// Raises the send coupon succeed event.
	/// </summary>
	/// <param name="msg">Message.</param>
	void mOnSendCouponSucceed(string msg)
	{
		Debug.Log("AAAAAAA mOnSendCouponSucceed : "+msg);
		
		// Every successful coupon grants a fixed 50 rubies, whatever msg says.
		MonoSingleton<RubyInfo>.inst.FastRubyChange(50,false);
		
	}

	/// <summary>
	/// Raises the send coupon fail event.
	/// </summary>
	/// <param name="msg">Message.</param>
	void mOnSendCouponFailed(string msg)
	{
		Debug.Log("AAAAAAA mOnSendCouponFail : "+msg);
	}


}
