/*
 * Runs a single-instance notice board panel. On enable it picks the update, event and service
 * header sprites for the current DataSave language by adding a language suffix. Exiting clears
 * StoreManager.postOn and destroys the panel. The three news methods each open a fixed board page
 * in the external browser.
 */
using UnityEngine;

public class postManager : MonoSingleton<postManager> {

	public tk2dSprite UpdateSprite;
	public tk2dSprite EventSprite;
	public tk2dSprite ServiceSprite;


	void OnEnable() {

		// For a language other than cn, kor, jpn or eng, the sprites keep the ids set in the
		// scene.
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn" :	
			UpdateSprite.spriteId 	= UpdateSprite.GetSpriteIdByName("UP-INFOR-CN");
			EventSprite.spriteId 	= EventSprite.GetSpriteIdByName("EVN-INFOR-CN");
			ServiceSprite.spriteId 	= ServiceSprite.GetSpriteIdByName("SER-INFOR-CN");
			break;
		case "kor" :	
			UpdateSprite.spriteId 	= UpdateSprite.GetSpriteIdByName("UP-INFOR-KOR");
			EventSprite.spriteId 	= EventSprite.GetSpriteIdByName("EVN-INFOR-KOR");
			ServiceSprite.spriteId 	= ServiceSprite.GetSpriteIdByName("SER-INFOR-KOR");
			break;
		case "jpn" :	
			UpdateSprite.spriteId 	= UpdateSprite.GetSpriteIdByName("UP-INFOR-JPN");
			EventSprite.spriteId 	= EventSprite.GetSpriteIdByName("EVN-INFOR-JPN");
			ServiceSprite.spriteId 	= ServiceSprite.GetSpriteIdByName("SER-INFOR-JPN");
			break;
		case "eng" :	
			UpdateSprite.spriteId 	= UpdateSprite.GetSpriteIdByName("UP-INFOR-ENG");
			EventSprite.spriteId 	= EventSprite.GetSpriteIdByName("EVN-INFOR-ENG");
			ServiceSprite.spriteId 	= ServiceSprite.GetSpriteIdByName("SER-INFOR-ENG");
			break;
		}
			
	}	

	//게시판-나가기.
	public void BtnExit()
	{
		// The flag is cleared before Destroy so that StoreManager no longer treats the board as
		// open.
		MonoSingleton<StoreManager>.inst.postOn = false;
		Destroy(this.gameObject);
	}
		
	/// <summary>
	/// This opens the event page of the board with Application.OpenURL, which leaves the game.
	/// </summary>
	void EventNews()
	{
		// 오픈 URL
		Application.OpenURL("http://studio-news.example/board#!services/ca4p");
	
	}
	
	void UpdateNews()
	{
		// 오픈 URL
		Application.OpenURL("http://studio-news.example/board#!about/c20r9");
	
	}

	void ServiceNews()
	{
		// 오픈 URL
		Application.OpenURL("http://studio-news.example/board#!projects/c1vw1");
	
	}
	
}
