/*
 * Restores one stage page's saved unlock progress on enable and slides the content toward the next
 * locked level.
 */
using UnityEngine;

public class StageManager : MonoBehaviour {
	public int LevelManager;
	public int LevelCount;
	public ContentsScipts[] Level;
    public GameObject gContents;
    private string StageName;

	void OnEnable(){
        // Each page keeps its own count under a key built from LevelManager; a missing key means
        // no level is unlocked yet.
        StageName = "StageManager" + LevelManager;
		LevelCount = PlayerPrefs.GetInt(StageName, 0);
		
		for(int i = 0; i < LevelCount; i++){
			Level[i].GrayCoin.SetActive(false);
		}
		// Level must hold at least LevelCount entries, and only the first still-locked level shows
		// its buy button.
		if(LevelCount < Level.Length){
			Level[LevelCount].GrayCoin.SetActive(false);
			Level[LevelCount].BuyBtn.SetActive(true);
			Level[LevelCount].Money.SetActive(true);
		}		
		// Scrolls seven units per full row of four levels, e.g. 9 levels gives 9/4*7-7 = 7; fewer
		// than 8 levels clamp to 0.
		int iY = LevelCount / 4 * 7 - 7;
		
		if(iY <= 0)
			iY = 0;
		if(iY >= 92)
			iY = 92;
        
		LeanTween.moveLocalY(gContents, iY, 1.5f).setEase(LeanTweenType.easeSpring);
	}
}
