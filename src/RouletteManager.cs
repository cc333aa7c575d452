/*
 * Runs the reward roulette scene. Awake counts the visit and collects the eight prize panels from
 * the wheel, and OnEnable localizes the labels and shows the remaining spin count from DataSave.
 * RouletteStart spends one spin, draws a weighted slot and turns the wheel to it. Reward then
 * reads the wheel's resting angle back to grant rubies, money or nothing. The spin flag blocks
 * overlapping spins, SpinPlus appears when spins run out, and BuySpinCount or GetRoullet refill
 * the count; BtnX saves and loads the Store scene.
 */
using System;
using UnityEngine;
using System.Collections;

public class RouletteManager : MonoSingleton<RouletteManager> {
	
	public GameObject TextBoard;
	public GameObject Madam;
	public GameObject RoulletteObject;
	public GameObject RoulletteObject2;
	public GameObject SpinPlus;
	
	public tk2dSprite[] RCount;
	
	bool spin;
	
	public GameObject Loading;
	AsyncOperation async;
	
	void Awake(){
		// WaitForSeconds and the tweens in this scene scale with Time.timeScale, so it is reset to
		// 1 before anything runs.
		Time.timeScale = 1.0f;
		MonoSingleton<DataSave>.inst.SetRunwayCount(MonoSingleton<DataSave>.inst.GetRunwayCount() + 1);		
		BonusPanel = new GameObject[8];
		// Overrides any inspector value: the wheel is the spinboard child of Roullette1, and its
		// children "0" to "7" each hold the ITEM panel for that slot index, the same index Reward
		// uses.
		RoulletteObject = Roullette1.transform.FindChild("spinboard").gameObject;
		
		for(int i = 0; i < BonusPanel.Length; i++)
		{
			BonusPanel[i] = RoulletteObject.transform.FindChild(Convert.ToString(i) + "/ITEM").gameObject;
		}	
	}
	
	public AudioClip rouletteSpin;
	public AudioClip rouletteSpinRe;
	public AudioClip rouletteStop;
	public AudioClip rouletteBomb;
	
	IEnumerator RoulletSpinAudioPlayer()
	{
		if(MonoSingleton<DataSave>.inst.b_SBGX) { yield break; }
		
		audio.clip = rouletteSpin;
		audio.Play();
		// The follow-up clip starts half a second before the spin clip ends. RouletteStart stops
		// this coroutine near the end of the spin, so the follow-up is skipped if it has not
		// started yet.
		yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
		audio.PlayOneShot(rouletteSpinRe);
	}
	
	public GameObject[] BonusPanel;
	public GameObject[] BonusPanel2;
	public bool b_first;
	
	public tk2dSprite MoreBuy;
	public tk2dSprite SpinBtn;
	public tk2dTextMesh SpinText;
	
	public GameObject Roullette1;
	public GameObject Roullette2;
	
	void OnEnable()
	{
		SpinText.font = MonoSingleton<DataSave>.inst.TextFontData;
		
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-cn");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-cn");
			SpinText.SetText("辛苦了 给你奖励~");
			break;
		case "kor":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-kor");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-kor");
			SpinText.SetText("고생했으니 상을 주도록 할게요~");
			break;
		case "jpn":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-jpn");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-jpn");
			SpinText.SetText("お疲れ様。報酬をあげるね..~");
			break;
		case "eng":
			SpinText.LineSpacing = -0.5f;
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-eng");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-eng");
			SpinText.SetText("I give you prize for your effort.");
			break;
		}
		
		SpinText.Commit();
		
		// Both digits are shown only when the count is exactly 10; otherwise only the units digit
		// is switched on here. RouletteStart hides the tens digit once the count drops below 10.
		if(MonoSingleton<DataSave>.inst.RouletteCount == 10)
		{
			RCount[0].gameObject.SetActive(true);
			RCount[1].gameObject.SetActive(true);
		}
		else
		{
			RCount[0].gameObject.SetActive(true);
		}
		
		// Sprite names are the digit followed by "b"; a count of 10 gives "0b" for the units place
		// and "1b" for the tens place.
		RCount[0].spriteId = RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount % 10 +"b");
		RCount[1].spriteId = RCount[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount / 10 +"b");
	}
	
	IEnumerator StartLoading(string SceneName)
	{
		MonoSingleton<DataSave>.inst.GameSave();
		
		Loading.SetActive(true);
		
		// Collection and asset unloading run before the next scene loads, and the 1 s wait gives
		// the Loading object time to render.
		System.GC.Collect();
        Resources.UnloadUnusedAssets();
		
		yield return new WaitForSeconds(1.0f);
		
		async = Application.LoadLevelAsync(SceneName);
		yield return async;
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
	
	public tk2dSprite[] RubyCountSprite;
	
	IEnumerator RouletteStart()
	{
		// Returns at once when no spins are left or while a spin is still running.
		if(MonoSingleton<DataSave>.inst.RouletteCount <= 0) { yield break; }
		if(spin) { yield break; }
		
		// Only the first wheel can spin; when Roullette1 is inactive nothing happens and no spin
		// is used.
		if(Roullette1.activeSelf)
		{
			// Started by string because Unity's StopCoroutine by name, used below, only stops
			// coroutines that were started by name.
			StartCoroutine("RoulletSpinAudioPlayer");
			
			spin = true;
			MonoSingleton<DataSave>.inst.RouletteCount--;
			if(MonoSingleton<DataSave>.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf)
			{
				RCount[1].gameObject.SetActive(false);
			}
			
			// 확률설정
			int[] iProbability = new int[] { 200, 2500, 2000, 1000, 200, 2000, 100, 2000 };

			// Weights for slots 0 to 7 in BonusPanel order. They sum to 10000, so slot 1 has a 25%
			// chance and slot 6 has 1%.
			int iTotalProbability = 0;
			foreach(int iProb in iProbability)
			{
				iTotalProbability += iProb;	
			}
			
			int iTarget = UnityEngine.Random.Range(0, iTotalProbability);
			int iIndex = 0;
			iTotalProbability = 0;
			
			// Walks the running total until it passes the target. With iTarget 2600 the totals are
			// 200 and then 2700, so iIndex stops at 1. Because iTarget is below the full sum,
			// iIndex ends between 0 and 7.
			foreach(int iProb in iProbability)
			{
				iTotalProbability += iProb;
				
				if(iTarget < iTotalProbability)
				{
					break;	
				}
				iIndex++;
			}
			
			Debug.Log("* Roulette, iTarget " + iTarget + ", Index " + iIndex);
			
			// Turns back 7 to 14 full circles (int Range excludes 15) and lands at iIndex * 45
			// offset by -22.5 to +16.5 degrees. That keeps the stop inside the 45-degree sector
			// Reward maps back to the same index.
			float fTargetAngle = -(360 * UnityEngine.Random.Range(7, 15)) + (iIndex * 45) + UnityEngine.Random.Range(0.0f, 39.0f) - 22.5f;
			float fRotateTime = UnityEngine.Random.Range(2.5f, 4.0f);
			
			LeanTween.rotateZ(RoulletteObject, fTargetAngle, fRotateTime).setEase(LeanTweenType.easeOutExpo); 
			
			for(int i = 0; i < RCount.Length; i++)
			{
				LeanTween.scale(RCount[i].gameObject, new Vector3(2, 2, 1), 0.2f).setLoopPingPong().setRepeat(2);
			}
			
			RCount[0].spriteId = RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount % 10 +"b");
			RCount[1].spriteId = RCount[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount / 10 +"b");
		
			// Audio stops half a second before the rotation tween ends, and Reward runs once the
			// full rotation time has passed.
			yield return new WaitForSeconds(fRotateTime - .5f);
			StopCoroutine("RoulletSpinAudioPlayer");
			yield return new WaitForSeconds(0.5f);
			
			Reward();
		
			yield return new WaitForSeconds(1.5f);
		
			// The flag clears only 1.5 s after Reward, so no new spin can start while the prize
			// effects play.
			spin = false;
		
			if(MonoSingleton<DataSave>.inst.RouletteCount <= 0)
			{
				SpinPlus.SetActive(true);
			}
		}
	}
		
	void BuySpinCount()
	{
		// An extra spin costs 5 rubies; with fewer, InAppBoardOn is called and nothing else
		// changes.
		if(MonoSingleton<DataSave>.inst.RubyNum() >= 5)
		{
			TDGAItem.OnPurchase("RouletteExtra1", 1, 5.0d);
			
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-5, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(5, 
				MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-5.0f), new Vector3(0, -5.0f, -5.0f));
			// The count is set to 1 rather than increased, and only the units digit sprite is
			// refreshed.
			MonoSingleton<DataSave>.inst.RouletteCount = 1;
			RCount[0].spriteId = RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount % 10 +"b");
			SpinPlus.SetActive(false);
		}
		else
		{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}
	}
	
	public void GetRoullet()
	{
		// Sets the count to 5 outright, refreshing only the units digit and hiding SpinPlus.
		MonoSingleton<DataSave>.inst.RouletteCount = 5;
		RCount[0].spriteId = RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount % 10 +"b");
		SpinPlus.SetActive(false);
	}

	void Reward()
	{
		// Unity reports the resting angle in 0 to 360; adding half a sector, truncating to int and
		// dividing by 45 gives the slot. For example, 350 degrees becomes 372.5 % 360 = 12.5,
		// truncated to 12, and 12 / 45 = 0, so slot 0.
		int iRetIndex = (int)((RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360) / 45;    
		
		// Slot prizes: 0 gives 1 ruby, 1 gives 1000 money, 3 gives 5000, 4 gives 5 rubies, 5 gives
		// 3000 and 6 gives 10 rubies. Slots 2 and 7 give nothing and play the bomb sound with a
		// poocloud effect instead of paper.
		if(iRetIndex < 1)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<RubyInfo>.inst.RubyChange(1, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(1,
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
			LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if(iRetIndex < 2)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			// CoinMoving is a coroutine, so it runs through StartCoroutine; the number of flying
			// coins (10, 30 or 20) grows with the money prize.
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, 
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
			LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if(iRetIndex < 3)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot(rouletteBomb);
			}
			LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("poocloud"),
            RoulletteObject.transform.position.sZ(-10), Quaternion.identity);
		}
		else if(iRetIndex < 4)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, 
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2.0f)));
			LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if(iRetIndex < 5)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<RubyInfo>.inst.RubyChange(5, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(5,
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2.0f));
			LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if(iRetIndex < 6)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, 
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2.0f)));
			LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if(iRetIndex < 7)
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot (rouletteStop);
			}
			
			MonoSingleton<RubyInfo>.inst.RubyChange(10, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(10,
				RoulletteObject.transform.position + new Vector3(0, 5.0f, -5.0f),
				MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2.0f));
			LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), 
			RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else
		{
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot(rouletteBomb);
			}
			LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("poocloud"),
			RoulletteObject.transform.position.sZ(-10), Quaternion.identity);
		}
	}
	

	void ItemAdd(int ItemIndex, int ItemValueCount)
	{
		// In the Store scene items go through CurrentITEM; anywhere else the "ITEM" plus index key
		// is raised directly in PlayerPrefs and the new total is passed to LormeroSocial.
		if(Application.loadedLevelName == "Store")
		{
			MonoSingleton<CurrentITEM>.inst.AddItem(ItemIndex, ItemValueCount);
		}
		else
		{
			PlayerPrefs.SetInt("ITEM" + ItemIndex, PlayerPrefs.GetInt("ITEM" + ItemIndex, 0) + ItemValueCount);
			LormeroSocial.instance.SetValue("ITEM" + ItemIndex, PlayerPrefs.GetInt("ITEM" + ItemIndex, 0).ToString(), LocalOrOnline._Both);
		}
	}
}
