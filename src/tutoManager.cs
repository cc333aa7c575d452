/*
 * Runs a one-pass, click-driven tutorial: OnEnable localizes eleven message texts, shows the first
 * step and slides the text board in, and each later call to the Next coroutine works out the
 * current step from which step object or message is active, hides it and shows the following one.
 * Steps also call into StoreManager, MissionBoardManager, RubyInfo, MoneyInfo and DataSave to open
 * shops and stages, hand out rubies and money, and set purchase values. The b_Click flag, cleared
 * by ClickOn when each message's scale tween finishes, makes Next ignore calls while a step is
 * still animating. The final step destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tutoManager : MonoBehaviour {

	/// <summary>
	/// Start point for the ruby and coin animations in later steps.
	/// </summary>
	public Transform Madam;
	public GameObject TextBoard;

	/// <summary>
	/// Next tests Tutomap1 to Tutomap5 in order and acts on the first active one; Tutomap6 to
	/// Tutomap9 are shown and hidden by steps but never tested.
	/// </summary>
	public GameObject Tutomap1;
	public GameObject Tutomap2;
	public GameObject Tutomap3;
	public GameObject Tutomap4;
	public GameObject Tutomap5;
	public GameObject Tutomap6;
	public GameObject Tutomap7;
	public GameObject Tutomap8;
	public GameObject Tutomap9;
	/// <summary>
	/// Dark overlay shown alongside TutoText7 and TutoText9.
	/// </summary>
	public GameObject TutomapDark;

	/// <summary>
	/// One message per step; from the sixth step on, Next decides the step by which of these is
	/// active.
	/// </summary>
	public tk2dTextMesh TutoText1;
	public tk2dTextMesh TutoText2;
	public tk2dTextMesh TutoText3;
	public tk2dTextMesh TutoText4;
	public tk2dTextMesh TutoText5;
	public tk2dTextMesh TutoText6;
	public tk2dTextMesh TutoText7;
	public tk2dTextMesh TutoText8;
	public tk2dTextMesh TutoText9;
	public tk2dTextMesh TutoText10;
	public tk2dTextMesh TutoText11;

	/// <summary>
	/// Next-button sprite, switched to the cn, kor, jpn or eng art.
	/// </summary>
	public tk2dSprite nextSprite;

	public GameObject BtnNext;

	/// <summary>
	/// Set when Next starts a step and cleared by ClickOn when that step's scale tween completes;
	/// while set, Next returns at once.
	/// </summary>
	private bool b_Click = false;
	public GameObject FixObject;
	public GameObject Dust;
	/// <summary>
	/// fixaudio plays entries 0 and 1, so it needs at least two clips.
	/// </summary>
	public AudioClip[] fixaudioclip;
	/// <summary>
	/// Pointer moved to each tap target and bounced with a ping-pong tween; steps cancel its tween
	/// before moving it.
	/// </summary>
	public GameObject Arrow;

	/// <summary>
	/// Plays two clips 0.3 s apart unless DataSave.b_SBGX is true, the same flag that silences the
	/// board sound.
	/// </summary>
	IEnumerator fixaudio()
	{
		if(MonoSingleton<DataSave>.inst.b_SBGX == true)
			yield break;
		
		audio.PlayOneShot(fixaudioclip[0]);
		yield return new WaitForSeconds(0.3f);
		
		audio.PlayOneShot(fixaudioclip[1]);


	}
	/// <summary>
	/// Applies DataSave's font to every message, fills them for the current language, commits them,
	/// then starts step one.
	/// </summary>
	void OnEnable()
	{
		TutoText1.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText2.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText3.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText4.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText5.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText6.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText7.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText8.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText9.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText10.font = MonoSingleton<DataSave>.inst.TextFontData;
		TutoText11.font = MonoSingleton<DataSave>.inst.TextFontData;
	
		// Only cn, kor, jpn and eng are handled; any other LanguageData leaves the texts and next
		// sprite as they are in the scene.
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			nextSprite.spriteId = nextSprite.GetSpriteIdByName("next-cn");
			// The cn branch writes to a SysFontText on each text's Base/TEXT child instead of
			// calling SetText, and skips any text lacking that child.
			if(TutoText1.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText1.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "这里就是“服装学院”了,\n从这进入学院，开始制作衣服。";
			}
			if(TutoText2.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText2.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "这里是“特色小游戏”，有空的时候,\n不妨体验一回，奖励很丰富哦~！";
			}
			if(TutoText3.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText3.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "这里是“世界排行榜”前10名会有特殊奖励！\n\t相信你一定会上榜的，哈哈！";
			}
			if(TutoText4.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText4.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "这是“服装商店”，在这里出售衣服！\n先为你“免费开启”3个服装商店！\n衣服出售需要时间，你要耐心等待~\n使用“红宝石”可以“立即出售”";
			}
			if(TutoText5.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText5.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "用手指点这里";
			}
			if(TutoText6.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText6.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "用手指点这里";
			}
			if(TutoText7.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText7.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "10个小关是1个大关,\n大关要用“金币”或“红宝石”解锁才能玩,\n第1个大关，免费给你一些红宝石吧";
			}
			if(TutoText8.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText8.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "用手指点“购买”按钮；\n\t消耗“1红宝石”开启第1大关";
			}
			if(TutoText9.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText9.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "每个小关都有不同的时装,\n必须成功过关才能获得时装,\n想玩小关,必须要有“金币”,\n第1个小关,\n免费给你一些金币";
			}
			if(TutoText10.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText10.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "用手指点这里";
			}
			if(TutoText11.transform.FindChild("Base/TEXT") != null)
			{
				SysFontText mAI = TutoText11.transform.FindChild("Base/TEXT").GetComponent<SysFontText>();
				mAI.Text = "用手指点这里";
			}
			break;
		case "kor":
			nextSprite.spriteId = nextSprite.GetSpriteIdByName("next-kor");
			TutoText1.SetText("이곳은 우리가 앞으로 옷을\n만들어야 할 곳이랍니다.");
			TutoText2.SetText("이곳은 잠시 쉬면서\n머니도 얻고, 루비도 얻을 수 있어요.");
			TutoText3.SetText("이곳은 랭킹 게임을 하는 곳이랍니다.");
			TutoText4.SetText("이곳은 만든 옷을 파는 곳이랍니다.");
			TutoText5.SetText("손가락이 가리키는 곳을 눌러보세요.");
			TutoText6.SetText("손가락이 가리키는 곳을 눌러보세요.");
			TutoText7.SetText("스테이지를 열기 위해선 루비가 필요해요,\n처음이니 루비를 드릴게요.");
			TutoText8.SetText("손가락이 가리키는 곳을 눌러보세요.");
			TutoText9.SetText("옷을 만들기 위해선 골드가 필요해요,\n처음이니 골드를 드릴게요.");
			TutoText10.SetText("손가락이 가리키는 곳을 눌러보세요.");
			TutoText11.SetText("손가락이 가리키는 곳을 눌러보세요.");
			break;
		case "jpn":
			nextSprite.spriteId = nextSprite.GetSpriteIdByName("next-jpn");
			TutoText1.SetText("ここは、これから私たちが作ら\nないといけない衣装がある場所よ。");
			TutoText2.SetText("ここでは少し休みながら\n金を取るとゲームを完了した後\nにルビーができる。");
			TutoText3.SetText("ここはファッショショーができるの～");
			TutoText4.SetText("ここは作った服を売るところよ～!!!");
			TutoText5.SetText("指差しの位置を押してみて。");
			TutoText6.SetText("指差しの位置を押してみて。");
			TutoText7.SetText("ステージを開くためにはルビーが必要なの。\n初めてだからルビーをあげるね。");
			TutoText8.SetText("指差しの位置を押してみて。");
			TutoText9.SetText("服を作るためにはゴールドが必要なの。\n初めてだからゴールドをあげるわ。");
			TutoText10.SetText("指差しの位置を押してみて。");
			TutoText11.SetText("指差しの位置を押してみて。");
			break;
		case "eng":
			// English alone tightens line spacing on several texts and moves TutoText4 before
			// setting text.
			TutoText1.LineSpacing = -0.2f;
			TutoText2.LineSpacing = -0.2f;
			TutoText3.LineSpacing = -0.2f;
			TutoText4.Spacing = -0.01f;
			TutoText7.LineSpacing = -0.2f;
			TutoText9.LineSpacing = -0.2f;
			TutoText4.transform.localPosition = new Vector3(-6,2.6f,-5f);
			nextSprite.spriteId = nextSprite.GetSpriteIdByName("next-eng");
			TutoText1.SetText("This room is for dress storage\nwhere we will make clothes.");
			TutoText2.SetText("You can earn money and ruby \nafter completing game \nwhile you rest.");
			TutoText3.SetText("This is the place for ranking game.");
			TutoText4.SetText("This is the place to sell clothes.");
			TutoText5.SetText("Click where the finger points.");
			TutoText6.SetText("Click where the finger points.");
			TutoText7.SetText("Ruby is necessary to open the stage.\nYou are first here so I will give you\nfree ruby.");
			TutoText8.SetText("Click where the finger points.");
			TutoText9.SetText("Gold is necessary to make clothes.\nYou are first here so I will give you\nfree gold.");
			TutoText10.SetText("Click where the finger points.");
			TutoText11.SetText("Click where the finger points.");
			break;
		}
		TutoText1.Commit ();
		TutoText2.Commit ();
		TutoText3.Commit ();
		TutoText4.Commit ();
		TutoText5.Commit ();
		TutoText6.Commit ();
		TutoText7.Commit ();
		TutoText8.Commit ();
		TutoText9.Commit ();
		TutoText10.Commit ();
		TutoText11.Commit ();

		Tutomap1.SetActive(true);
		// Step one: the board slides to y -2 after 0.5 s, and the next button appears through
		// BtnOn when TutoText1's scale tween ends, about 1.2 s in (1 s delay plus 0.2 s).
		LeanTween.moveLocalY(TextBoard, -2f, 0.5f).setEase(LeanTweenType.easeInSine).setDelay(0.5f);
		if(MonoSingleton<DataSave>.inst.b_SBGX == false)
			audio.PlayDelayed(0.5f);
		LeanTween.scaleX(TutoText1.gameObject,1f,0.2f).setDelay(1f).setOnComplete(BtnOn);
		

	}
	void BtnOn()
	{
		BtnNext.SetActive(true);
	}
	/// <summary>
	/// Tween callback that lets the next call through by clearing b_Click.
	/// </summary>
	void ClickOn()
	{
		b_Click = false;
	}
	void BoardSound()
	{
		if(MonoSingleton<DataSave>.inst.b_SBGX == false)
			audio.Play ();
	}
	/// <summary>
	/// Advances one step per accepted call. Branches are tested in order and at most one runs; most
	/// hide the current marker and text, place the board off screen and tween it in, and show the
	/// next text with a scale tween whose completion calls ClickOn.
	/// </summary>
	IEnumerator Next()
	{
		// Rejects calls that arrive before the previous step's tween has finished.
		if(b_Click == true)
			yield break;

		b_Click = true;

		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		if(Tutomap1.activeSelf == true)
		{
			TutoText1.gameObject.SetActive(false);
			Tutomap1.SetActive(false);
			Tutomap2.SetActive(true);
			TutoText2.gameObject.SetActive(true);

			// Placed far left at x -35, then slid to x 0 in 0.3 s.
			TextBoard.transform.localPosition = new Vector3(-35,-5,-1);
			LeanTween.moveLocalX(TextBoard, 0, 0.3f).setEase(LeanTweenType.easeInSine);
			BoardSound();
			LeanTween.scaleX(TutoText2.gameObject,1f,0.2f).setOnComplete(ClickOn).setDelay(0.3f);

		}
		else if(Tutomap2.activeSelf == true)
		{
			// Steps two and three drop the board in from y 25 to y 6.
			TextBoard.transform.localPosition = new Vector3(0,25,-1);
			LeanTween.moveLocalY(TextBoard, 6, 0.3f).setEase(LeanTweenType.easeInSine);
			BoardSound();
			TutoText2.gameObject.SetActive(false);
			Tutomap2.SetActive(false);
			Tutomap3.SetActive(true);
			TutoText3.gameObject.SetActive(true);

			LeanTween.scaleX(TutoText3.gameObject,1f,0.2f).setOnComplete(ClickOn).setDelay(0.3f);

		}
		else if(Tutomap3.activeSelf == true)
		{
			TextBoard.transform.localPosition = new Vector3(0,25,-1);
			LeanTween.moveLocalY(TextBoard, 6, 0.3f).setEase(LeanTweenType.easeInSine);
			BoardSound();
			TutoText3.gameObject.SetActive(false);
			Tutomap3.SetActive(false);
			Tutomap4.SetActive(true);
			TutoText4.gameObject.SetActive(true);

			LeanTween.scaleX(TutoText4.gameObject,1f,0.2f).setOnComplete(ClickOn).setDelay(0.3f);
			
		}
		else if(Tutomap4.activeSelf == true)
		{
			
			// Step four opens the first three shops and calls SetShopOpenCount(2,4), then waits 8
			// s; b_Click stays true throughout, so calls during the wait are ignored.
			BoardSound();
			TutoText4.gameObject.SetActive(false);
			Tutomap4.SetActive(false);

			// Shops 0 and 1 use tutorial open routines and shop 2 the regular one; all three run
			// as coroutines on StoreManager rather than on this object.
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[0].TutoOpenShop());
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[1].TutoOpenShop2());
			
			MonoSingleton<StoreManager>.inst.StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[2].OpenShop());
			MonoSingleton<DataSave>.inst.SetShopOpenCount(2,4);
			TextBoard.transform.localPosition = new Vector3(0,-25,-1);
			yield return new WaitForSeconds(8f);
			LeanTween.moveLocalY(TextBoard, -12, 0.3f).setEase(LeanTweenType.easeInSine);
			Tutomap5.SetActive(true);
			TutoText5.gameObject.SetActive(true);
			BtnNext.SetActive(false);

			Arrow.SetActive(true);
			LeanTween.scaleX(TutoText5.gameObject,1f,0.2f).setOnComplete(ClickOn);

			LeanTween.move(Arrow,new Vector3(-2,4.5f,-11f), 0.5f).setLoopPingPong();
			
		}
		else if(Tutomap5.activeSelf == true)
		{
		
			BoardSound();
			TextBoard.transform.localPosition = new Vector3(0,-25,-1);
			LeanTween.moveLocalY(TextBoard, -4, 0.3f).setEase(LeanTweenType.easeInSine);
			// The arrow's ping-pong tween is cancelled before the arrow is repositioned for the
			// mission board target.
			LeanTween.cancel(Arrow);
			Tutomap5.SetActive(false);
			TutoText5.gameObject.SetActive(false);
			MonoSingleton<StoreManager>.inst.MissionBoard.SetActive(true);

			Arrow.transform.position = new Vector3(2,-16,-11);
			Arrow.SetActive(true);
			Tutomap6.SetActive(true);
			TutoText6.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText6.gameObject,1f,0.2f).setOnComplete(ClickOn);

			LeanTween.move(Arrow,new Vector3(3,-17,-11f), 0.5f).setLoopPingPong();
			TextBoard.transform.localPosition = new Vector3(0,25,-1);
		}
		else if(TutoText6.gameObject.activeSelf == true)
		{
			
			BoardSound();
			Tutomap6.SetActive(false);
			TutoText6.gameObject.SetActive(false);
			LeanTween.moveLocalY(TextBoard, 7.4f, 0.3f).setEase(LeanTweenType.easeInSine);
			// Calls StageOpenPopup with 5, then shows the dark overlay with TutoText7 and brings
			// the next button back.
			MonoSingleton<MissionBoardManager>.inst.StageOpenPopup(5);

			BtnNext.SetActive(true);
			LeanTween.cancel(Arrow);
			Arrow.SetActive(false);
			TutoText7.gameObject.SetActive(true);
			
			TutomapDark.SetActive(true);
			LeanTween.scaleX(TutoText7.gameObject,1f,0.2f).setOnComplete(ClickOn);
			
		}
		else if(TutoText7.gameObject.activeSelf == true)
		{
			BoardSound();
			TextBoard.transform.localPosition = new Vector3(0,25,-1);
			TutomapDark.SetActive(false);
			Tutomap7.SetActive(true);
			TutoText7.gameObject.SetActive(false);
			BtnNext.SetActive(false);
			
			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			TutoText8.gameObject.SetActive(true);
			// Passes 11 to FastRubyChange and RubyMove, the latter animating from near Madam's
			// position to RubyObject's.
			MonoSingleton<RubyInfo>.inst.FastRubyChange(11,false);
			MonoSingleton<RubyInfo>.inst.RubyMove(11,Madam.position.pZ(-10), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(Madam.position.z-10));

			LeanTween.cancel(Arrow);
			Arrow.SetActive(true);
			Arrow.transform.position = new Vector3(-3,-7,-11);
			
			LeanTween.move(Arrow,new Vector3(-1,-9,-11f), 0.5f).setLoopPingPong();
			
			LeanTween.scaleX(TutoText8.gameObject,1f,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, 7.4f, 0.3f).setEase(LeanTweenType.easeInSine);
			
		}
		else if(TutoText8.gameObject.activeSelf == true)
		{
			BoardSound();
			
			Tutomap7.SetActive(false);

			LeanTween.cancel(Arrow);
			Arrow.SetActive(false);
			// Tuto_StageOpen runs, then after a 1 s pause TutoText9 and the dark overlay appear;
			// b_Click stays set during that pause.
			MonoSingleton<MissionBoardManager>.inst.Tuto_StageOpen();
			BtnNext.SetActive(true);
			
			TextBoard.transform.localPosition = new Vector3(0,-25,-1);
			
			TutoText8.gameObject.SetActive(false);
			yield return new WaitForSeconds(1f);
			
			TutoText9.gameObject.SetActive(true);
			TutomapDark.SetActive(true);
			LeanTween.scaleX(TutoText9.gameObject,1f,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, -5, 0.3f).setEase(LeanTweenType.easeInSine);
			
		}
		else if(TutoText9.gameObject.activeSelf == true)
		{
			BoardSound();
			// Tutomap7 was already hidden by the previous step, so this call changes nothing.
			Tutomap7.SetActive(false);
			TutomapDark.SetActive(false);
			Tutomap8.SetActive(true);

			// Adds 3000 through MoneyChange and starts CoinMoving with 30 on this object, from
			// Madam to CoinObject.
			MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30,Madam.position.pZ(-10), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(Madam.position.z-10)));


			Arrow.SetActive(true);
			Arrow.transform.position = new Vector3(-3,5.4f,-11);
			
			LeanTween.move(Arrow,new Vector3(-2,4.4f,-11f), 0.5f).setLoopPingPong();


			TutoText9.gameObject.SetActive(false);
			TutoText10.gameObject.SetActive(true);
			LeanTween.scaleX(TutoText10.gameObject,1f,0.2f).setOnComplete(ClickOn);
			LeanTween.moveLocalY(TextBoard, -5, 0.3f).setEase(LeanTweenType.easeInSine);
			BtnNext.SetActive(false);
			
		}
		else if(TutoText10.gameObject.activeSelf == true)
		{
			TextBoard.transform.localPosition = new Vector3(0,25,-1);
			LeanTween.moveLocalY(TextBoard, 12, 0.3f).setEase(LeanTweenType.easeInSine);
			Tutomap8.SetActive(false);
			
			BoardSound();
			BtnNext.SetActive(false);

			// Hides every child of MissionBuyBoard's TextBoard before TutoMissionBoardOn shows the
			// board for this step.
			for(int i = 0 ; i < MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform.FindChild("TextBoard").childCount ; i++)
				MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform.FindChild("TextBoard").GetChild(i).gameObject.SetActive(false);

			MonoSingleton<StoreManager>.inst.TutoMissionBoardOn();

			TutoText10.gameObject.SetActive(false);
			TutoText11.gameObject.SetActive(true);
			LeanTween.cancel(Arrow);
			Arrow.SetActive(true);
			// This step places the arrow by localPosition, unlike earlier steps that set its world
			// position.
			Arrow.transform.localPosition = new Vector3(2.5f,-16.5f,-3.5f);		
			LeanTween.moveLocal(Arrow,new Vector3(4.5f,-18.5f,-3.5f),0.5f).setLoopPingPong();

			LeanTween.scaleX(TutoText11.gameObject,1f,0.2f).setOnComplete(ClickOn);

			Tutomap9.SetActive(true);
			// A StarBoard is loaded from Resources, stored on StoreManager and parented under
			// MissionBuyBoard at half scale.
			MonoSingleton<StoreManager>.inst.StarBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
			MonoSingleton<StoreManager>.inst.StarBoard.transform.parent = MonoSingleton<StoreManager>.inst.MissionBuyBoard.transform;
			MonoSingleton<StoreManager>.inst.StarBoard.transform.localScale = new Vector3(0.5f,0.5f,1f);
			MonoSingleton<StoreManager>.inst.StarBoard.transform.localPosition = Vector3.zero.sYZ(-5,-2);
		
			// This object is pushed to local z 16 and its collider switched off, so physics hits
			// no longer land on it.
			transform.localPosition = transform.localPosition.sZ(16);
			collider.enabled = false;
		}
		else if(TutoText11.gameObject.activeSelf == true)
		{
			Tutomap9.SetActive(false);
			BoardSound();
			
			// Final step: stores the purchase values, adds 1000 money with 10 flying coins, then
			// destroys this GameObject, ending the tutorial; b_Click is not cleared because
			// nothing is left to advance.
			MonoSingleton<DataSave>.inst.BuyCloth = 1000;
			MonoSingleton<DataSave>.inst.SelectMoney = 2000;
			MonoSingleton<DataSave>.inst.SelectTime = 120;
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10,Madam.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.sZ(Madam.position.z)));
			Destroy(this.gameObject);
		}
	}


}
