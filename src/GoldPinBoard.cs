/*
 * A pop-up shop board that pauses the game while it is shown and grants gold pins. Enabling it
 * resets every button's scale and sets Time.timeScale to 0, and disabling or closing it sets the
 * scale back to 1. One offer pays for a pin with in-game money right away, while the other offers
 * first check the network and start a Google Play purchase, with the pins granted separately
 * through the public GetGoldPin methods. Each grant pulses its button, adds pins through
 * GoldPinInfo, plays the pin effect and, in the four gameplay scenes, refreshes ItemManager; the
 * pulse's completion then closes the board.
 */
using UnityEngine;

public class GoldPinBoard : MonoSingleton<GoldPinBoard> {

	/// <summary>
	/// Index 0 is the money offer; indexes 1 to 4 belong to the 1, 10, 30 and 50 pin grants.
	/// </summary>
	public GameObject[] GoldBtn;
	// Use this for initialization
	void OnEnable () {
	// A button left half-scaled by an interrupted pulse is reset here before the board is shown
	// again.
	for (int i=0; i<GoldBtn.Length; i++)
		GoldBtn[i].transform.localScale = Vector3.one;
	// The game is frozen while the board is up, so every button tween below uses estimated (real)
	// time, or it would never advance.
	Time.timeScale = 0;
	}

	/// <summary>
	/// Hiding the board by any path, including the switch to GoldBoard, resumes normal time.
	/// </summary>
	void OnDisable () {
		Time.timeScale = 1;
	}

	/// <summary>
	/// This is the completion callback of every pulse tween, so the board closes only after the
	/// button animation ends.
	/// </summary>
	void CloseBoard () {
		Time.timeScale = 1;
		MonoSingleton<DataSave>.inst.GoldPinPopOff ();
	}

	void MoneyGoldPin1 () {
		// The check is inclusive, so a balance of exactly 100000 buys the pin and leaves 0.
		if (MonoSingleton<DataSave>.inst.MoneyNum() >= 100000) {
			MonoSingleton<MoneyInfo>.inst.MoneyChange (-100000);
			LeanTween.scale (GoldBtn [0], Vector3.one * 0.5f, 0.2f).setLoopPingPong ().setRepeat (2).setOnComplete(CloseBoard).setUseEstimatedTime(true);
			MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (1);
			// The pin effect's start height differs for each offer: 3.2 here, then -1.4, -6, -10.6
			// and -15.2 for the paid grants.
			MonoSingleton<GoldPinInfo>.inst.GoldPinMove (1, new Vector3 (0f, 3.2f, transform.position.z - 10f),MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(transform.position.z - 5f));
		} else {
			// Without enough money, nothing is charged; this board is swapped for GoldBoard, and
			// that swap also restores time through OnDisable.
			MonoSingleton<DataSave>.inst.GoldBoard.SetActive(true);
			MonoSingleton<DataSave>.inst.GoldPinBoard.SetActive(false);
		}
	}

	void GoldPin1 () {
		// With no connection, a localized alert is shown and no purchase request is made.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert (string.Empty,(StringBag.GetString("NETWORK_ERROR")), (StringBag.GetString("CONFIRM")));
			return;
		}
		// This only opens the store flow; the pins are not added until GetGoldPin1 is called.
		GoogleIAB.purchaseProduct ("com.zenlalix.ddunggoldpin1");
	}
	public void GetGoldPin1 () {
		LeanTween.scale (GoldBtn [1], Vector3.one * 0.5f, 0.2f).setLoopPingPong ().setRepeat (2).setOnComplete(CloseBoard).setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (1);
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove (1, new Vector3 (0f, -1.4f, transform.position.z - 10f),MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(transform.position.z - 5f));
		// ItemManager is refreshed only when one of these four scenes is loaded.
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" ||
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
			MonoSingleton<ItemManager>.inst.ItemUpdate ();
	}

	void GoldPin10 () {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert (string.Empty,(StringBag.GetString("NETWORK_ERROR")), (StringBag.GetString("CONFIRM")));
			return;
		}
		GoogleIAB.purchaseProduct ("com.zenlalix.ddunggoldpin10");
	}

	public void GetGoldPin10 () {
		LeanTween.scale (GoldBtn [2], Vector3.one * 0.5f, 0.2f).setLoopPingPong ().setRepeat (2).setOnComplete(CloseBoard).setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (10);
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove (10, new Vector3 (0f, -6f, transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" ||
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
			MonoSingleton<ItemManager>.inst.ItemUpdate ();
	}

	void GoldPin30 () {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert (string.Empty,(StringBag.GetString("NETWORK_ERROR")), (StringBag.GetString("CONFIRM")));
			return;
		}
		GoogleIAB.purchaseProduct ("com.zenlalix.ddunggoldpin30");
	}

	public void GetGoldPin30 () {
		LeanTween.scale (GoldBtn [3], Vector3.one * 0.5f, 0.2f).setLoopPingPong ().setRepeat (2).setOnComplete(CloseBoard).setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (30);
		// The first GoldPinMove argument here is 20, while the balance changes by 30.
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove (20, new Vector3 (0f, -10.6f, transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" ||
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
			MonoSingleton<ItemManager>.inst.ItemUpdate ();
	}

	void GoldPin50 () {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			EtceteraAndroid.showAlert (string.Empty,(StringBag.GetString("NETWORK_ERROR")), (StringBag.GetString("CONFIRM")));
			return;
		}
		GoogleIAB.purchaseProduct ("com.zenlalix.ddunggoldpin50");
	}

	public void GetGoldPin50 () {
		LeanTween.scale (GoldBtn [4], Vector3.one * 0.5f, 0.2f).setLoopPingPong ().setRepeat (2).setOnComplete(CloseBoard).setUseEstimatedTime(true);
		MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (50);
		// Here the first GoldPinMove argument is 30, while the balance changes by 50.
		MonoSingleton<GoldPinInfo>.inst.GoldPinMove (30, new Vector3 (0f, -15.2f, transform.position.z - 10f), MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.sZ(transform.position.z - 5f));
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "RunwayScene" ||
		    Application.loadedLevelName == "TimeGame" || Application.loadedLevelName == "GameScene2")
			MonoSingleton<ItemManager>.inst.ItemUpdate ();
	}

	/// <summary>
	/// Leaving the in-app flow closes the board the same way a finished grant does.
	/// </summary>
	void InAppExit(){
		CloseBoard ();
	}
}
