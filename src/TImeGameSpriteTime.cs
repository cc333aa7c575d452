/*
 * Counts down DataSave's TimeGameTimer in seconds as six digit sprites named by digit plus g, then
 * hides RewardTime, resets sprites and calls TimeGameManager.TimeEnd; pausing the app stops the
 * count and resuming restarts it from TimeGameTimer.
 */
using UnityEngine;
using System.Collections;

public class TImeGameSpriteTime : MonoBehaviour {

	
	public tk2dSprite[] Timer;
	public tk2dTextMesh RewardTime;

	
	void Start () {
		
	}

	public void OnEnable()
	{
		RewardTime.font = MonoSingleton<DataSave>.inst.TextFontData;
		
		StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.TimeGameTimer);
	}

	public void StopTimer()
	{
		StopCoroutine("FontTimer");
	}

	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0)
		{
			RewardTime.gameObject.SetActive(true);
			m_iTime--;
			// Timer[0] holds seconds units and Timer[5] the highest digit; 754 gives 4,3,2,1,0,0,
			// read as 00:12:34. Timer[5] takes %10, unlike the other tens digits.
			Timer[0].spriteId = Timer[0].GetSpriteIdByName((m_iTime%10)+"g");
			Timer[1].spriteId = Timer[1].GetSpriteIdByName((m_iTime/10%6)+"g");
			Timer[2].spriteId = Timer[2].GetSpriteIdByName((m_iTime/60%10)+"g");
			Timer[3].spriteId = Timer[3].GetSpriteIdByName((m_iTime/600%6)+"g");
			Timer[4].spriteId = Timer[4].GetSpriteIdByName((m_iTime/3600%10)+"g");
			Timer[5].spriteId = Timer[5].GetSpriteIdByName((m_iTime/36000%10)+"g");
			
			yield return new WaitForSeconds(1f);
		}
		RewardTime.gameObject.SetActive(false);
		// Only Timer[0] to Timer[3] are reset to 0g here.
		Timer[0].spriteId = Timer[0].GetSpriteIdByName("0g");
		Timer[1].spriteId = Timer[1].GetSpriteIdByName("0g");
		Timer[2].spriteId = Timer[2].GetSpriteIdByName("0g");
		Timer[3].spriteId = Timer[3].GetSpriteIdByName("0g");
		
		MonoSingleton<TimeGameManager>.inst.TimeEnd();
	}
	
	void OnApplicationPause(bool pause){
				
		if(pause)
		{
			StopCoroutine("FontTimer");
		}
		else
		{
			
			StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.TimeGameTimer);
		}
	 }
}
