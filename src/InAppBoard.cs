/*
 * Shows a ruby purchase board and pauses the game while it is open. Each pack has a request
 * method, which checks the network and asks Google Play billing for a fixed product id. It also
 * has a grant method, which adds rubies, animates them, and pulses the pack's button, closing the
 * board when the pulse ends. Closing restores Time.timeScale to 1 unless the item board is also
 * open.
 */
using UnityEngine;

public class InAppBoard : MonoSingleton<InAppBoard> {

	/// <summary>
	/// Buttons are indexed by pack in the order 5, 50, 100, 250, 500. The grant methods use indexes
	/// 0 to 4, so the array needs at least five entries.
	/// </summary>
	public GameObject[] RubyBtn;

	void OnEnable() {
		// Resets each button's scale to one every time the board is shown, whatever size a
		// previous grant pulse left it at.
		for (int i = 0; i < RubyBtn.Length; i++) {
			RubyBtn[i].transform.localScale = Vector3.one;
		}

		// Pauses scaled time. The tweens here use estimated time, so they still run while the
		// scale is 0.
		Time.timeScale = 0f;
	}

	void OnDisable() {
		// Keeps the game paused when the item board is still active underneath.
		if (!MonoSingleton<DataSave>.inst.ItemBoard.activeSelf) {
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// Runs when a grant pulse completes and from InAppExit. It restores time under the same rule
	/// as OnDisable, then calls DataSave.InAppBoardOff.
	/// </summary>
	void CloseBoard() {
		if (!MonoSingleton<DataSave>.inst.ItemBoard.activeSelf) {
			Time.timeScale = 1f;
		}

		MonoSingleton<DataSave>.inst.InAppBoardOff();
	}

	#region Googleplay 결제가 가능할 때 구현할 내용

	void ruby5() {
		// With no network, this shows a localized alert and sends no purchase request.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		} else {
			GoogleIAB.purchaseProduct("com.zenlalix.ddungruby5");
		}
	}
	
	public void getruby5() {
		// Shrinks the button toward half size and back, twice, on estimated time because timeScale
		// is 0 here. CloseBoard runs when the loop finishes.
		LeanTween.scale(RubyBtn[0], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(this.CloseBoard).setUseEstimatedTime(true);
		
		// Grants 5 rubies. The five packs grant 5, 60, 130, 350 and 750, so the 50 pack gives 60
		// and the 500 pack gives 750.
		MonoSingleton<RubyInfo>.inst.FastRubyChange(5, true);

		//루비이동
		MonoSingleton<RubyInfo>.inst.RubyMove(10, new Vector3(0, 3.2f, this.transform.position.z - 10), 
		                                      MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(this.transform.position.z - 5));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || 
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2") {
			//로비는 처리하지 않음. 피팅신에서는 즉시 ro 변수를 변경하기때문에 의미가 없음.
			MonoSingleton<CurrentITEM>.inst.SaveItem();
		}
	}

	void ruby50() {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		} else {
			GoogleIAB.purchaseProduct("com.zenlalix.ddungruby50");
		}
	}

	public void getruby50() {
		LeanTween.scale(RubyBtn[1], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(this.CloseBoard).setUseEstimatedTime(true);
		
		// Same sequence as getruby5, with button index 1 and 60 rubies. Its RubyMove call also
		// starts at y 3.2 with a first argument of 10.
		MonoSingleton<RubyInfo>.inst.FastRubyChange(60, true);
		
		//루비이동
		MonoSingleton<RubyInfo>.inst.RubyMove(10, new Vector3(0, 3.2f, this.transform.position.z - 10), 
		                                      MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(this.transform.position.z - 5));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || 
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2") {
			//로비는 처리하지 않음. 피팅신에서는 즉시 ro 변수를 변경하기때문에 의미가 없음.
			MonoSingleton<CurrentITEM>.inst.SaveItem();
		}
	}

	void ruby100() {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		} else {
			GoogleIAB.purchaseProduct("com.zenlalix.ddungruby100");
		}
	}

	public void getruby100() {
		LeanTween.scale(RubyBtn[2], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(this.CloseBoard).setUseEstimatedTime(true);
		
		// Index 2 and 130 rubies. The RubyMove start drops to y -1.4 with a first argument of 20,
		// and the later packs go on to y -6 with 30 and y -10.6 with 40.
		MonoSingleton<RubyInfo>.inst.FastRubyChange(130, true);
		
		//루비이동
		MonoSingleton<RubyInfo>.inst.RubyMove(20, new Vector3(0, -1.4f, this.transform.position.z - 10), 
		                                      MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(this.transform.position.z - 5));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || 
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2") {
			//로비는 처리하지 않음. 피팅신에서는 즉시 ro 변수를 변경하기때문에 의미가 없음.
			MonoSingleton<CurrentITEM>.inst.SaveItem();
		}
	}

	void ruby250() {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		} else {
			GoogleIAB.purchaseProduct("com.zenlalix.ddungruby250");
		}
	}

	public void getruby250() {
		LeanTween.scale(RubyBtn[3], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(this.CloseBoard).setUseEstimatedTime(true);
		
		MonoSingleton<RubyInfo>.inst.FastRubyChange(350, true);
		
		//루비이동
		MonoSingleton<RubyInfo>.inst.RubyMove(30, new Vector3(0, -6, this.transform.position.z - 10), 
		                                      MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(this.transform.position.z - 5));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || 
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2") {
			//로비는 처리하지 않음. 피팅신에서는 즉시 ro 변수를 변경하기때문에 의미가 없음.
			MonoSingleton<CurrentITEM>.inst.SaveItem();
		}
	}

	void ruby500() {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
		} else {
			GoogleIAB.purchaseProduct("com.zenlalix.ddungruby500");
		}
	}

	public void getruby500() {
		LeanTween.scale(RubyBtn[4], Vector3.one * 0.5f, 0.2f).setLoopPingPong().setRepeat(2).setOnComplete(this.CloseBoard).setUseEstimatedTime(true);
		
		MonoSingleton<RubyInfo>.inst.FastRubyChange(750, true);
		
		//루비이동
		MonoSingleton<RubyInfo>.inst.RubyMove(40, new Vector3(0, -10.6f, this.transform.position.z - 10), 
		                                      MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(this.transform.position.z - 5));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" || 
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2") {
			//로비는 처리하지 않음. 피팅신에서는 즉시 ro 변수를 변경하기때문에 의미가 없음.
			MonoSingleton<CurrentITEM>.inst.SaveItem();
		}
	}
		
	#endregion
		
	#region Google Play 결제가 불가능할 때 구현할 내용

	/// <summary>
	/// Closes the board under the same time rule and grants nothing.
	/// </summary>
	void InAppExit() {
		this.CloseBoard();
	}

	#endregion
}
