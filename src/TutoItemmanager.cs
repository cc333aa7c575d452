/*
 * Runs the first item tutorial. On enable it bounces a pointing hand, drops in a text board with
 * the first prompt in the language from DataSave, moves the item highlight and lights the slot for
 * the current level. The SelectItem coroutine then shows the second prompt, hides the hand, raises
 * the board and starts the tutorial item event for the same slot. Levels 2, 3 and 4 map to slots
 * 0, 1 and 3.
 */
using UnityEngine;
using System.Collections;

public class TutoItemmanager : MonoBehaviour {

	public GameObject BlackBG;
	public Transform ItemSelectObject;
	
	public GameObject TextBoard;
	public tk2dTextMesh ItemTutoText1;
	public tk2dTextMesh ItemTutoText2;
	private tk2dFontData TextFontData;	

	public GameObject Hand;
	
	int LevelNum;
	/// <summary>
	/// The hand's ping-pong tween has no end, so it is stopped here.
	/// </summary>
	void OnDisable(){
		LeanTween.cancel (Hand);
	}
	// Use this for initialization
	void OnEnable () {
		
		Hand.SetActive (true);
		Hand.transform.localPosition = Hand.transform.localPosition.sY (1f);
		LeanTween.moveLocalY (Hand, 1.5f, 0.4f).setLoopPingPong ().setEase (LeanTweenType.easeOutSine);
		MonoSingleton<GameManager1>.inst.TextAudio ();
		LeanTween.moveLocalY (TextBoard, 0f, 0.5f).setEase (LeanTweenType.easeOutBounce);
		LeanTween.scaleX (ItemTutoText1.gameObject, 1f, 0.2f);
		
		TextFontData = MonoSingleton<DataSave>.inst.TextFontData;
		
		ItemTutoText1.font = TextFontData;
		ItemTutoText2.font = TextFontData;
		
		// A language code other than these four leaves the text unchanged; only English also
		// tightens the line spacing.
		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
			case "cn":
				ItemTutoText1.SetText("因第一次光临 就教你怎样使用道具\n请点击画面下方 闪烁的盒子");

	            break;
			
			case "kor":
				ItemTutoText1.SetText("처음 왔으니,\n아이템 사용법을 알려드릴게요.\n화면 아래 반짝이는 네모상자를\n선택하세요.");
				
				break;
			
			case "jpn":
				ItemTutoText1.SetText("初めてなので、\nアイテムの使用法に説明します。\n画面下の光っている四角いボックスを\nタップしてください。");
				
				break;
			
			case "eng":
					ItemTutoText1.LineSpacing = -0.5f;
					ItemTutoText1.SetText("You are first time here,\nlet me know you hot to use item.\nClick the splendid square box\nbottom of the screen.");

	            break;

		}
		
		// The text mesh is rebuilt only on Commit; SetText alone does not change what is drawn.
		ItemTutoText1.Commit();
		LevelNum = MonoSingleton<LevelManager>.inst.Level();
		// Levels other than 2, 3 and 4 leave the highlight where it is.
		if (LevelNum == 2)
		ItemSelectObject.localPosition = ItemSelectObject.localPosition.sX (-9.45f);
		
		else if (LevelNum == 3)
			ItemSelectObject.localPosition = ItemSelectObject.localPosition.sX (-6.75f);
		
		else if (LevelNum == 4)
			ItemSelectObject.localPosition = ItemSelectObject.localPosition.sX (-1.35f);
		
		// Lights the slot that the highlight moved to: slot 0 for level 2, 1 for level 3 and 3 for
		// level 4; levels below 2 give a negative index.
		MonoSingleton<CurrentITEM>.inst.Select_Item [LevelNum == 4 ? 3 : LevelNum - 2].GetComponent<tk2dSprite> ().color = Color.white;
	}

	/// <summary>
	/// The second prompt stays for 2.5 s, and the board then takes 0.5 s to slide up before the
	/// item event starts.
	/// </summary>
	IEnumerator SelectItem(){
		
		MonoSingleton<GameManager1>.inst.BtnClick ();
		ItemTutoText1.gameObject.SetActive (false);
		LeanTween.scaleX (ItemTutoText2.gameObject, 1f, 0.2f);
		MonoSingleton<GameManager1>.inst.TextAudio ();

		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
			case "cn":
				ItemTutoText2.SetText("然后点击想消除的毛线团\n这次是免费使用噢");
				
				break;
			
			case "kor":
				ItemTutoText2.SetText("자, 그런 다음 원하는 위치를\n선택해서 실뭉치들을 없애보세요.~\n참고로 이번은 공짜랍니다.");
				
				break;
			
			case "jpn":
				ItemTutoText2.SetText("それでは次に、\n好きな位置をタップして\nかせ糸を消してみてください。~\n今回は無料ですよ。");
				
				break;
			
			case "eng":
				ItemTutoText2.LineSpacing = -0.5f;
				ItemTutoText2.SetText("Then, \nremove balls of string\non your favour place.\nWell ~ This time is free.");

				break;
		}
		ItemTutoText2.Commit();
		Hand.SetActive (false);
		yield return new WaitForSeconds (2.5f);
		LeanTween.moveLocalY (TextBoard, 25f, 0.5f);
		yield return new WaitForSeconds (0.5f);
		// Uses the same level-to-slot mapping as the highlight, so the event fires on the slot
		// that was lit.
		if (LevelNum == 2)
			MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOn (0);
		
		else if (LevelNum == 3)
			MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOn (1);
		
		else if (LevelNum == 4)
				MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOn (3);

	}
}
