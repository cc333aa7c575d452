/*
 * Shows the end-of-ranking reward screen and pays it out. When enabled, it reads the saved ranking
 * and high score from DataSave and draws them with per-digit sprites. It also shows either a ruby
 * or a gold reward that matches the ranking. BonusGetBtn then grants the score as money plus the
 * ranking reward, starts coroutines that count each display down to zero, and resets ranking and
 * score before saving. Every number is drawn digit by digit: index 0 of a sprite array is the ones
 * digit, index 1 the tens, and so on, with unused upper slots hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class RankingBonus : MonoBehaviour 
{
	public GameObject Gold;
	public tk2dSprite[] GoldCount;
	public GameObject GoldPin;
	public tk2dSprite[] GoldPinCount;
	public GameObject ruby;
	public tk2dSprite[] rubyCount;
	public GameObject BtnBonus;
	public tk2dSprite[] RankingNum;
	public tk2dSprite[] ScoreGold;
	public tk2dSprite RankText;
	public GameObject RankNum;
	/// <summary>
	/// Ones-digit position captured in Awake. OnEnable restores it on every showing because the
	/// single-digit case moves that sprite to its local origin.
	/// </summary>
	private Vector3 rankOnesPos;
	
	void Awake()
	{
		rankOnesPos = RankingNum[0].transform.localPosition;
	}
	
	void OnEnable()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			audio.Play();
		RankText.spriteId = RankText.GetSpriteIdByName("rank-b-cn");
		// The displayed rank is one-based, and three layouts follow. A value of 10 shows two
		// digits. A value of 11 (m_Ranking 10, the value left after a claim) hides the rank number
		// entirely. Anything else moves the ones sprite to its local origin and hides the tens
		// sprite. Example: m_Ranking 2 gives t_rank 3, drawn as a single digit at the origin.
		int t_rank = MonoSingleton<DataSave>.inst.m_Ranking + 1;
		RankNum.SetActive(true);
		RankingNum[1].gameObject.SetActive(true);
		RankingNum[0].transform.localPosition = rankOnesPos;
		if(t_rank == 10)
		{
			RankingNum[0].spriteId = RankingNum[0].GetSpriteIdByName("0g");
			RankingNum[1].spriteId = RankingNum[1].GetSpriteIdByName("1g");
		}
		else if(t_rank == 11)
		{
			RankNum.SetActive(false);
		}
		else
		{
			RankingNum[0].transform.localPosition = Vector3.zero;
			RankingNum[1].gameObject.SetActive(false);			
		}
			
		// This runs for every case, so the ones digit is always t_rank % 10. For rank 10 it
		// rewrites the same 0 set just above.
		RankingNum[0].spriteId = RankingNum[0].GetSpriteIdByName((t_rank % 10) + "g");
		BtnBonus.collider.enabled = true;
		// Every reward group starts hidden and every digit slot is reactivated, because the
		// countdown coroutines leave upper slots hidden from the previous showing. The switch
		// below then turns on one group and hides its unused slots.
		ruby.SetActive(false);
		GoldPin.SetActive(false);
		Gold.SetActive(false);
		for(int i = 0; i < rubyCount.Length; i++)
			rubyCount[i].gameObject.SetActive(true);
		for(int i = 0; i < GoldCount.Length; i++)
			GoldCount[i].gameObject.SetActive(true);
		for(int i = 0; i < GoldPinCount.Length; i++)
			GoldPinCount[i].gameObject.SetActive(true);
		for(int i = 0; i < ScoreGold.Length; i++)
			ScoreGold[i].gameObject.SetActive(true);
		// Hides score slots above the score's decimal length. Example: highScore 345 has length 3,
		// so slots 3 and 4 go off and slots 0 to 2 show 5, 4 and 3. The five assignments after
		// this index slots 0 to 4, so ScoreGold needs at least five entries.
		for(int i = MonoSingleton<DataSave>.inst.highScore.ToString().Length; i < ScoreGold.Length; i++)
			ScoreGold[i].gameObject.SetActive(false);
		
		ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName((MonoSingleton<DataSave>.inst.highScore % 10) + "y");
		ScoreGold[1].spriteId = ScoreGold[1].GetSpriteIdByName((MonoSingleton<DataSave>.inst.highScore / 10 % 10) + "y");
		ScoreGold[2].spriteId = ScoreGold[2].GetSpriteIdByName((MonoSingleton<DataSave>.inst.highScore / 100 % 10) + "y");
		ScoreGold[3].spriteId = ScoreGold[3].GetSpriteIdByName((MonoSingleton<DataSave>.inst.highScore / 1000 % 10) + "y");
		ScoreGold[4].spriteId = ScoreGold[4].GetSpriteIdByName((MonoSingleton<DataSave>.inst.highScore / 10000 % 10) + "y");
		// Reward preview per ranking: 0 to 2 show rubies (20, 10, 5), and 3 to 9 show gold (3000,
		// 2500, 2000, 1500, 1000, 800, 500). Digits are written ones first, so case 0 writes 0
		// then 2 to read 20. These amounts match what BonusGetBtn grants, so change both together.
		// Any other value, including 10, shows no reward group.
		switch(MonoSingleton<DataSave>.inst.m_Ranking)
		{
		case 0:
			ruby.SetActive(true);
			rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
			rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("2p");
			rubyCount[2].gameObject.SetActive(false);
			break;
		case 1:
			ruby.SetActive(true);
			rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
			rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("1p");
			rubyCount[2].gameObject.SetActive(false);
			break;
		case 2:
			ruby.SetActive(true);
			rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("5p");
			rubyCount[1].gameObject.SetActive(false);
			rubyCount[2].gameObject.SetActive(false);
			break;
		case 3:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("3y");
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 4:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("5y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("2y");
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 5:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("2y");
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 6:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("5y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("1y");
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 7:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("1y");
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 8:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("8y");
			GoldCount[3].gameObject.SetActive(false);
			GoldCount[4].gameObject.SetActive(false);
			break;
		case 9:
			Gold.SetActive(true);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("5y");
			GoldCount[3].gameObject.SetActive(false);
			GoldCount[4].gameObject.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Counts the ruby display down from RubyCount in steps of 2, waiting 0.5 / RubyCount seconds
	/// per step. Example: 20 waits 0.025 s per step for 10 steps. Upper slots are hidden before
	/// each wait and the digits are redrawn after it.
	/// </summary>
	IEnumerator RubyCountDown(int RubyCount)
	{
		float f_timer = 0.5f/(RubyCount);	
		while(RubyCount > 0)
		{
			RubyCount -=  2;
			if(RubyCount.ToString().Length <= 2 && rubyCount[2].gameObject.activeSelf)
				rubyCount[2].gameObject.SetActive(false);
			if(RubyCount.ToString().Length <= 1 && rubyCount[1].gameObject.activeSelf)
				rubyCount[1].gameObject.SetActive(false);
			yield return new WaitForSeconds(f_timer);		
			rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName((RubyCount % 10) + "p");
			rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName((RubyCount / 10 % 10) + "p");
			rubyCount[2].spriteId = rubyCount[2].GetSpriteIdByName((RubyCount / 100 % 10) + "p");
		}
		// Odd counts step below zero (5 goes 3, 1, -1). This block then hides the upper slots and
		// shows a single 0.
		if(RubyCount <= 0)
		{
			rubyCount[2].gameObject.SetActive(false);
			rubyCount[1].gameObject.SetActive(false);
			rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
		}
	}
	
	/// <summary>
	/// Counts a five-slot gold display down with the same hide, wait, redraw pattern as
	/// RubyCountDown. The delay is 0.5 / (MoneyCount * 0.02) below 10000 and 0.5 / (MoneyCount *
	/// 0.05) from 10000 up. The step is 500 when that delay is under 0.001 s, else 200.
	/// </summary>
	IEnumerator MoneyCountDown(int MoneyCount)
	{
		float f_timer = 0;
		if(MoneyCount < 10000)
			f_timer = 0.5f/(MoneyCount*0.02f);	
		else
			f_timer = 0.5f/(MoneyCount*0.05f);	
		while(MoneyCount > 0)
		{
			// Below 10000 the delay is at least 0.0025 s, so the step is always 200; for example,
			// 3000 waits about 0.0083 s per step for 15 steps. From 10000 up, only amounts above
			// 10000 push the delay under 0.001 s; for example, 20000 gives 0.0005 s and steps of
			// 500.
			if(f_timer < 0.001f)
				MoneyCount -=  500;
			else
				MoneyCount -=  200;
			if(MoneyCount.ToString().Length <= 4 && GoldCount[4].gameObject.activeSelf)
				GoldCount[4].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 3 && GoldCount[3].gameObject.activeSelf)
				GoldCount[3].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 2 && GoldCount[2].gameObject.activeSelf)
				GoldCount[2].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 1 && GoldCount[1].gameObject.activeSelf)
				GoldCount[1].gameObject.SetActive(false);
			yield return new WaitForSeconds(f_timer);	      	
			
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName((MoneyCount % 10) + "y");
			GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName((MoneyCount / 10 % 10) + "y");
			GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName((MoneyCount / 100 % 10) + "y");
			GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName((MoneyCount / 1000 % 10) + "y");
			GoldCount[4].spriteId = GoldCount[4].GetSpriteIdByName((MoneyCount / 10000 % 10) + "y");
		}
		// Amounts not divisible by the step finish here with a single 0 and the upper slots
		// hidden. Example: 2500 in steps of 200 ends at -100.
		if(MoneyCount <= 0)
		{
			GoldCount[4].gameObject.SetActive(false);
			GoldCount[3].gameObject.SetActive(false);
			GoldCount[2].gameObject.SetActive(false);
			GoldCount[1].gameObject.SetActive(false);
			GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
		}
	}
	
	/// <summary>
	/// Counts a two-slot display down by 1, waiting 0.5 / GoldPinNumber seconds per step, so the
	/// whole run takes about half a second. The tens slot is hidden once the count drops below 10.
	/// </summary>
	IEnumerator GoldPinCountDown(int GoldPinNumber)
	{
		float f_timer = 0.5f/(GoldPinNumber);
		while(GoldPinNumber > 0)
		{
			GoldPinNumber -= 1;
			if(GoldPinNumber.ToString().Length <= 1 && GoldPinCount[1].gameObject.activeSelf)
				GoldPinCount[1].gameObject.SetActive(false);
			yield return new WaitForSeconds(f_timer);		
			GoldPinCount[0].spriteId = rubyCount[0].GetSpriteIdByName((GoldPinNumber % 10) + "y");
			GoldPinCount[1].spriteId = rubyCount[1].GetSpriteIdByName((GoldPinNumber / 10 % 10) + "y");
		}
	}
	
	/// <summary>
	/// Same countdown as MoneyCountDown, applied to the high-score digits in ScoreGold. With a
	/// score of 0 the loop never runs and the final block leaves a single 0.
	/// </summary>
	IEnumerator ScoreMoneyCountDown(int MoneyCount)
	{
		float f_timer = 0;
		if(MoneyCount < 10000)
			f_timer = 0.5f/(MoneyCount*0.02f);	
		else
			f_timer = 0.5f/(MoneyCount*0.05f);	
		while(MoneyCount > 0)
		{
			if(f_timer < 0.001f)
				MoneyCount -=  500;
			else
				MoneyCount -=  200;
			if(MoneyCount.ToString().Length <= 4 && ScoreGold[4].gameObject.activeSelf)
				ScoreGold[4].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 3 && ScoreGold[3].gameObject.activeSelf)
				ScoreGold[3].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 2 && ScoreGold[2].gameObject.activeSelf)
				ScoreGold[2].gameObject.SetActive(false);
			if(MoneyCount.ToString().Length <= 1 && ScoreGold[1].gameObject.activeSelf)
				ScoreGold[1].gameObject.SetActive(false);
			yield return new WaitForSeconds(f_timer);	      	
			
			ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName((MoneyCount % 10) + "y");
			ScoreGold[1].spriteId = ScoreGold[1].GetSpriteIdByName((MoneyCount / 10 % 10) + "y");
			ScoreGold[2].spriteId = ScoreGold[2].GetSpriteIdByName((MoneyCount / 100 % 10) + "y");
			ScoreGold[3].spriteId = ScoreGold[3].GetSpriteIdByName((MoneyCount / 1000 % 10) + "y");
			ScoreGold[4].spriteId = ScoreGold[4].GetSpriteIdByName((MoneyCount / 10000 % 10) + "y");
		}
		if(MoneyCount <= 0)
		{
			ScoreGold[4].gameObject.SetActive(false);
			ScoreGold[3].gameObject.SetActive(false);
			ScoreGold[2].gameObject.SetActive(false);
			ScoreGold[1].gameObject.SetActive(false);
			ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName("0y");
		}
	}
	/// <summary>
	/// Claims the reward. Disabling the button's collider first stops a second press from granting
	/// again, and the ranking and score are reset only after every grant is issued. The score is
	/// always paid as money. The switch then adds the ranking reward: rubies for 0 to 2 and gold
	/// for 3 to 9, each with a flying-icon animation and a local countdown of the same amount.
	/// </summary>
	public void BonusGetBtn()
	{
		BtnBonus.collider.enabled = false;
		MonoSingleton<MoneyInfo>.inst.MoneyChange((int)MonoSingleton<DataSave>.inst.highScore);
		StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, ScoreGold[2].transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
		// highScore is passed by value, so resetting it at the end of this method does not change
		// the running countdown.
		StartCoroutine(ScoreMoneyCountDown(MonoSingleton<DataSave>.inst.highScore));
		switch(MonoSingleton<DataSave>.inst.m_Ranking)
		{
		case 0:
			MonoSingleton<RubyInfo>.inst.RubyChange(20, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(20, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));	
			StartCoroutine(RubyCountDown(20));
			break;
		case 1:
			MonoSingleton<RubyInfo>.inst.RubyChange(10, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(10, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
			StartCoroutine(RubyCountDown(10));
			break;
		case 2:
			MonoSingleton<RubyInfo>.inst.RubyChange(5, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(5, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
			StartCoroutine(RubyCountDown(5));
			break;
		case 3:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
			// Gold rewards animate one coin per 100 gold from 3000 down to 1000 (30 down to 10
			// coins), and 10 coins for 800 and 500.
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(3000));
			break;
		case 4:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(2500);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(25, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(2500));		
			break;
		case 5:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(2000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(2000));		
			break;
		case 6:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1500);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(1500));		
			break;
		case 7:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(1000));		
			break;
		case 8:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(800);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(800));		
			break;
		case 9:
			MonoSingleton<MoneyInfo>.inst.MoneyChange(500);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
			StartCoroutine(MoneyCountDown(500));		
			break;
		}
		// Clears the score and sets ranking to 10, then saves after all grants. Ranking 10 matches
		// no bonus case, so reopening the screen, or the game, shows no reward.
		MonoSingleton<DataSave>.inst.highScore = 0;
		MonoSingleton<DataSave>.inst.m_Ranking = 10;		
		MonoSingleton<DataSave>.inst.GameSave();
	}
	
	/// <summary>
	/// Performs the same reset and save as the end of BonusGetBtn, then waits 1.5 s before the
	/// coroutine ends.
	/// </summary>
	IEnumerator GetBonus()
	{
		MonoSingleton<DataSave>.inst.highScore = 0;
		MonoSingleton<DataSave>.inst.m_Ranking = 10;		
		MonoSingleton<DataSave>.inst.GameSave();
		yield return new WaitForSeconds(1.5f);
	}
}
