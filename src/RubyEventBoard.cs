/*
 * Shows a localized ruby-sale popup and starts a ruby purchase through GoogleIAB. Enabling the
 * board subscribes to the Android alert-button event, picks text for DataSave's LanguageData and
 * plays a bounce scale-up tween. Disabling unsubscribes, so each enable and disable pair adds and
 * removes one handler. GetRuby200 credits 200 rubies with an icon animation, and Exit destroys the
 * board.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
public class RubyEventBoard : MonoSingleton<RubyEventBoard> 
{
	public tk2dTextMesh RubyEventText;
	public GameObject BuyBtn;
	bool b_touch = false;
	public tk2dSprite Bonus;
	
	void OnEnable()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
		
		RubyEventText.font = MonoSingleton<DataSave>.inst.TextFontData;
		
		// An unlisted language code keeps the existing text. Only English also changes spacing,
		// line spacing and scale.
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			RubyEventText.SetText("你看 红宝石卖的这 么便宜 想要吗？\n这个程度就跟 白给一样啦…\n不知道我什么时候还\n会再来趁这次机会买下来吧~");
			break;
		case "kor":
			RubyEventText.SetText("루비를 싸게 파는데 생각있나요?\n이정도면 거져 주는건데..\n제가 언제 다시 올지 모르니까\n이번기회에 사두세요~");
			break;	
		case "jpn":
			RubyEventText.SetText("ねね、ルビーを安く売ってんだけど、どう ?\nこれってタダ同然よ..\n私がまたいつ来られるかわからないから、\n今、買っておいたら得だよ～");
			break;
		case "eng":
			RubyEventText.Spacing = -0.01f;
			RubyEventText.LineSpacing = -0.7f;
			RubyEventText.scale = Vector3.one*0.8f;
			RubyEventText.SetText("Now Big sale on Ruby.\nDo you have an interesting to buy ?\nThis price is quite a bargain.\nThis chance may not come again.\nBuy the ruby in this opportunity.");
			break;
		}
		RubyEventText.Commit();
		
		LeanTween.scale(gameObject, Vector3.one * 1.1f, 0.3f).setEase(LeanTweenType.easeOutBounce);
	}
	
	void OnDisable()	
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
	}
	
	IEnumerator BuyRuby100()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			EtceteraAndroid.showAlert("", StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
			yield break;
		}
    	// b_touch is private and set only here, so after the first purchase request every later
    	// call on this object returns early.
    	if (b_touch)
    	    yield break;
		b_touch = true;
		GoogleIAB.purchaseProduct("com.zenlalix.ddungruby200");
	}	
	
	void alertButtonClickedEvent(string text) 
	{
		// Runs for any alert button, including the network-error alert above. It restores normal
		// time scale and closes whichever of DataSave's in-app or gold-pin boards is open.
		Time.timeScale = 1;
		if(MonoSingleton<DataSave>.inst.InAppBoard.activeSelf)
			MonoSingleton<DataSave>.inst.InAppBoardOff();
		if(MonoSingleton<DataSave>.inst.GoldPinBoard.activeSelf)
			MonoSingleton<DataSave>.inst.GoldPinPopOff();
	}
	
	public void GetRuby200()
	{
		MonoSingleton<RubyInfo>.inst.FastRubyChange(200, true);
		MonoSingleton<RubyInfo>.inst.RubyMove(20, BuyBtn.transform.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 10), 
											MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 5));
	}
	
	public void Exit()
	{
		// Destroying the active board also runs OnDisable, which removes the alert handler.
		Destroy(gameObject);
	}
}
