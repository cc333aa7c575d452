using UnityEngine;
using System.Collections;

/// <summary>
/// The star-level bonus wheel ("LevelRoulette" scene), reached from the level-star button with
/// one spin in DataSave.RouletteCount. Like BounsRouletteManager it pays star level + 1 gems on the
/// even slots and coins on the odd ones, with the second wheel's larger coin prizes at star level 4.
/// When spins run out, SpinPlus offers one more spin for 5 gems or the way back to the Store.
/// </summary>
public class LevelRoulette : MonoSingleton<LevelRoulette>
{
	public int BonusStarCount = 1;
	public GameObject SpinPlus;
	public GameObject Loading;
	public GameObject Roulette1;
	public GameObject Roulette2;
	public GameObject RoulletteObject;
	public GameObject RoulletteObject2;
	public tk2dSprite[] RCount;
	public AudioClip rouletteStop;

	// Coins per slot for each wheel; 0 marks a gem slot.
	static readonly int[] Gold1 = { 0, 7000, 0, 5000, 0, 3000, 0, 10000 };
	static readonly int[] Gold2 = { 0, 50000, 200000, 100000, 0, 150000, 70000, 250000 };

	bool spin;

	void Start()
	{
		Time.timeScale = 1f;
		int star = MonoSingleton<LevelManager>.inst.GetStarLevel();
		BonusStarCount = star + 1;
		Roulette1.SetActive(star != 4);
		Roulette2.SetActive(star == 4);
		SpinPlus.SetActive(false);
		ShowCount();
	}

	void ShowCount()
	{
		RCount[0].spriteId = RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount % 10 + "b");
	}

	IEnumerator RouletteStart()
	{
		if(MonoSingleton<DataSave>.inst.RouletteCount <= 0 || spin) { yield break; }

		spin = true;
		// Spent before the wheel stops, as in the other wheels.
		MonoSingleton<DataSave>.inst.RouletteCount--;
		ShowCount();

		GameObject wheel = Roulette1.activeSelf ? RoulletteObject : RoulletteObject2;
		LeanTween.rotateZ(wheel, -UnityEngine.Random.Range(1000, 3000), 3f).setEase(LeanTweenType.easeOutExpo);
		yield return new WaitForSeconds(3f);

		Reward(wheel, Roulette1.activeSelf ? Gold1 : Gold2);
		yield return new WaitForSeconds(1.5f);

		spin = false;
		if(MonoSingleton<DataSave>.inst.RouletteCount <= 0)
		{
			SpinPlus.SetActive(true);
		}
	}

	/// <summary>
	/// Eight 45° slots read from the resting angle, slot 0 centred on 0°.
	/// </summary>
	void Reward(GameObject wheel, int[] gold)
	{
		int slot = (int)(((wheel.transform.localEulerAngles.z + 22.5f) % 360f) / 45f);
		Vector3 from = wheel.transform.position + new Vector3(0f, 5f, -5f);

		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			audio.PlayOneShot(rouletteStop);
		}
		if(gold[slot] == 0)
		{
			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, from, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
		}
		else
		{
			MonoSingleton<MoneyInfo>.inst.MoneyChange(gold[slot]);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, from, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
		}
		Instantiate(Resources.Load("paper"), wheel.transform.position.sYZ(10f, -10f), Quaternion.identity);
	}

	/// <summary>
	/// One more spin for 5 gems; with too few gems the purchase board opens.
	/// </summary>
	void BuySpinCount()
	{
		if(MonoSingleton<DataSave>.inst.RubyNum() >= 5)
		{
			TDGAItem.OnPurchase("LevelRouletteExtra1", 1, 5.0d);
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-5, false);
			MonoSingleton<DataSave>.inst.RouletteCount = 1;
			ShowCount();
			SpinPlus.SetActive(false);
		}
		else
		{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}
	}

	public void BtnX()
	{
		StartCoroutine("GoStore");
	}

	IEnumerator GoStore()
	{
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("StartLoading", "Store");
	}

	IEnumerator StartLoading(string SceneName)
	{
		MonoSingleton<DataSave>.inst.GameSave();
		Loading.SetActive(true);
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(1.0f);
		yield return Application.LoadLevelAsync(SceneName);
	}
}
