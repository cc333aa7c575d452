/*
 * Sells gold for rubies through four fixed packs. Each gold handler locks further picks with
 * b_Select and pulses its button with a tween that calls CloseBoard when done. It then either
 * swaps rubies for gold and flies coins, or opens the in-app board when rubies are short.
 * CloseBoard and OnDisable both clear the lock and hide coin copies; only CloseBoard also calls
 * GoldPopOff.
 */
using UnityEngine;
using GalsafenLib.SystemSecurity;

using Dong;
public class MoneyBuyBoard : MonoBehaviour {

	int RubyCount;

	public GameObject[] MoneyBtn;

	/// <summary>
	/// Set by the first pack pick and cleared only by CloseBoard or OnDisable, so repeat taps
	/// during the pulse are dropped.
	/// </summary>
	bool b_Select;

	void CloseBoard() {
		MonoSingleton<MoneyInfo>.inst.b_CoinMove = false;
		b_Select = false;
		for( int i = 0; i<MonoSingleton<MoneyInfo>.inst.transform.childCount; i++ )
		{
			// Instantiate appends (Clone) to names, so this hides the coin copies under MoneyInfo
			// and leaves its other children alone.
			if(MonoSingleton<MoneyInfo>.inst.transform.GetChild(i).name.Equals("Coin(Clone)"))
			{
				MonoSingleton<MoneyInfo>.inst.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		MonoSingleton<DataSave>.inst.GoldPopOff();
	} 
	void OnDisable() {
		MonoSingleton<MoneyInfo>.inst.b_CoinMove = false;
		b_Select = false;
		for( int i = 0; i<MonoSingleton<MoneyInfo>.inst.transform.childCount; i++ )
		{
			if(MonoSingleton<MoneyInfo>.inst.transform.GetChild(i).name.Equals("Coin(Clone)"))
			{
				MonoSingleton<MoneyInfo>.inst.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
	} 

	void gold0() {
		if(b_Select)
			return;
		b_Select = true;

		// The pulse shrinks the button to half size and back, repeated twice; its completion calls
		// CloseBoard on either branch below.
		LeanTween.scale(MoneyBtn[0], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(CloseBoard);
		RubyCount = MonoSingleton<DataSave>.inst.RubyNum();
		// Pack 0 costs 1 ruby for 1000 gold with 10 coins; packs 1 to 3 give 10 for 10000, 50 for
		// 50000 and 99 for 100000, with 20, 30 and 50 coins.
		if(RubyCount >= 1)
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			MonoSingleton<RubyInfo>.inst.RubyChange(-1,false);
			// Coins start at this pack's y with z set to the board's z minus 5, and head for
			// CoinObject's position passed through sZ with that same z.
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10,new Vector3(0,3.2f,transform.position.z-5),MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(transform.position.z-5)));
			CloseBoard();
		}
		else
			MonoSingleton<DataSave>.inst.InAppBoardOn ();
	}
	void gold1() {
	
		if(b_Select)
			return;
		b_Select = true;

		LeanTween.scale(MoneyBtn[1], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(CloseBoard);
		RubyCount = MonoSingleton<DataSave>.inst.RubyNum();
		if(RubyCount >= 10)
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);
			MonoSingleton<RubyInfo>.inst.RubyChange(-10,false);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20,new Vector3(0,-1.4f,transform.position.z-5),MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(transform.position.z-5)));
			CloseBoard();
		}
		else
			MonoSingleton<DataSave>.inst.InAppBoardOn ();
	}
	void gold2() {
		if(b_Select)
			return;
		b_Select = true;

		LeanTween.scale(MoneyBtn[2], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(CloseBoard);
		RubyCount = MonoSingleton<DataSave>.inst.RubyNum();
		if(RubyCount >= 50)
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(50000);
			MonoSingleton<RubyInfo>.inst.RubyChange(-50,false);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30,new Vector3(0,-6f,transform.position.z-5),MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(transform.position.z-5)));
			CloseBoard();
		}
		else
			MonoSingleton<DataSave>.inst.InAppBoardOn ();

	}
	void gold3() {
		if(b_Select)
			return;
		b_Select = true;

		LeanTween.scale(MoneyBtn[3], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(CloseBoard);
		RubyCount = MonoSingleton<DataSave>.inst.RubyNum();
		if(RubyCount >= 99)
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(100000);
			MonoSingleton<RubyInfo>.inst.RubyChange(-99,false);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50,new Vector3(0,-10.6f,transform.position.z-5),MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(transform.position.z-5)));
			CloseBoard();
		}
		else
			MonoSingleton<DataSave>.inst.InAppBoardOn ();
	}
}
