/*
 * Runs one stage's presentation and outcome. Start reads LevelManager to lay out up to four
 * mission slots, their target digits and the level number. DesCountUp1–4 count a collected piece
 * in DesCount1 at once and fly a pooled sprite into its slot, where ObjectOff redraws the
 * remaining digits. GameSuccess compares DesCount1 with MissionCount1 and with the box, ice, web
 * and treasure counts that GameType selects, sets isEnd, and starts FailBoardOn or SuccessBoardOn.
 * The result buttons buy moves, skip, sell or leave through StartLoading, and the spider, ghost,
 * hammer and mouse methods are chained tween callbacks that animate board events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public class GameManager1 : MonoSingleton<GameManager1>
{
	/// <summary>
	/// Result board for a lost stage. FailBoardOn activates it together with BlackBG. Btn_5Move
	/// first scales it to Vector3.forward, which takes its x and y scale to zero over 0.2 s, and
	/// then deactivates it.
	/// </summary>
	public GameObject FailBoard;
	public GameObject SuccessBoard;
	/// <summary>
	/// Hidden by SuccessBoardOn, together with SellBtn, when the current stage state is 2, so that
	/// result has no exit or sell choice.
	/// </summary>
	public GameObject ExitSuccessBtn;
	/// <summary>
	/// Drawn from CollectionData with StageLevel() in Start. It grows to scale one in EffAfter once
	/// the opening effect has shrunk away.
	/// </summary>
	public tk2dSprite miniDDung;
	public GameObject eff;
	public AudioClip bgm;
	public AudioClip failaudio;
	public AudioClip successadio;
	
	/// <summary>
	/// Source of MoveCount, the moves left. GameSuccess applies the final verdict when it reaches
	/// zero or below, and NoSellBtn, SuccessBoardOn and SellCloth read it for the star rating.
	/// </summary>
	public Moves m_moveCheck;
	/// <summary>
	/// Digit sprites for the level number, with the ones digit in index 0. Start fills up to three
	/// of them and enables the higher ones only when LevelNum needs them.
	/// </summary>
	public tk2dSprite[] level;
	
	public int DesCount;
	public int MissionCount;
	
	public GameObject missionCheck;
	public GameObject mMissionCount;
	public tk2dSprite DesMission;
	public tk2dSprite[] DesNum;
	/// <summary>
	/// Result-board sprite that SuccessBoardOn sets from CollectionData with StageLevel(), matching
	/// miniDDung.
	/// </summary>
	public tk2dSprite SDDUNG;
	public tk2dSprite RDDUNG;
	public GameObject Loading;
	public GameObject SellBtn;

	/// <summary>
	/// Template for the flying piece. It must carry a tk2dSprite, because ObjectEvent and
	/// ObjectEvent2 set spriteId on every copy taken from the pool.
	/// </summary>
	public GameObject pf_Object;
	/// <summary>
	/// Pool built in Start from pf_Object. ObjectEvent and ObjectEvent2 take nextFree from it for
	/// each flying piece, and the landing coroutines deactivate the piece instead of destroying it.
	/// </summary>
	private ObjectRecycler rc_Object;
	public Transform tRecyclerParents;
	
	/// <summary>
	/// Backdrop turned on behind the fail and success boards. Btn_5Move turns it off when play
	/// resumes.
	/// </summary>
	public GameObject BlackBG;
	public GameObject NoSellBoard;
	public GameObject ParticleObject;
	public GameObject NoMatchItem;

	/// <summary>
	/// Board manager. It supplies cell positions for the spider moves, the WinningConditions
	/// component for allowed moves and treasures, the canMove flag set in Start, and relayGame.
	/// </summary>
	public GameManager gm;

	/// <summary>
	/// Sprite collection that Start loads by a name built from the stage number. miniDDung, SDDUNG
	/// and RDDUNG all draw from it with StageLevel().
	/// </summary>
	private tk2dSpriteCollectionData CollectionData;
	private string CollectionName;
	
	/// <summary>
	/// Instantiated where a flying piece lands, by ObjectOff and ObjectOff2, just before the piece
	/// is deactivated.
	/// </summary>
	public GameObject MissionParticle;

	public AudioClip effclip;
	
	public AudioClip missionAudio;
	
	public GameObject NoSell;
	public GameObject LevelUpText;

	/// <summary>
	/// Level-number copy in the "p" sprite style. Start spaces its entries 1.75 apart from x 0,
	/// highest digit first, so two- and three-digit levels start at the same left edge.
	/// </summary>
	public tk2dSprite[] LevelText;
	public int LevelNum;
	
	/// <summary>
	/// Up to four slot roots. Start positions and enables them by MissionObjectNum, and each one is
	/// the landing point for pieces sent to that slot index.
	/// </summary>
	public GameObject[] MissionObject;
	public tk2dSprite DesMission01;
	public tk2dSprite[] DesMissionCount01;

	public tk2dSprite DesMission02;
	public tk2dSprite[] DesMissionCount02;

	public tk2dSprite DesMission03;
	public tk2dSprite[] DesMissionCount03;

	public tk2dSprite DesMission04;
	public tk2dSprite[] DesMissionCount04;

	/// <summary>
	/// Check mark per slot. ObjectOff and ObjectOff2 turn it on once DesCount1 reaches
	/// MissionCount1, and FailBoardOn reads these marks to decide whether the stage was won after
	/// all.
	/// </summary>
	public GameObject[] MissionCheck;
	/// <summary>
	/// Per slot, the number object pulsed to 1.5× when its remaining count changes. The landing
	/// coroutines force it back to scale one 0.1 s later.
	/// </summary>
	public GameObject[] MissionNumScaleObject;
	
	/// <summary>
	/// Goal pieces counted per slot at the moment DesCountUp1–4 are called, before the piece has
	/// flown. Awake replaces it with four zeros, and GameSuccess compares it with MissionCount1.
	/// </summary>
	public int[] DesCount1;
	/// <summary>
	/// Target per slot. It needs at least four entries, because Start reads indices 0 to 3 whatever
	/// the game type. GameSuccess and the landing coroutines compare DesCount1 against it.
	/// </summary>
	public int[] MissionCount1;
	
	/// <summary>
	/// Pieces per slot that have finished their flight, incremented only in ObjectOff. The number
	/// drawn in a slot is MissionCount1 minus this, so the digits trail DesCount1 by the pieces
	/// still in the air.
	/// </summary>
	private int[] CorrentCount1;

	public int[] CurrentCountNum = new int[4];
	public int[] MissionCountNum = new int[4];
	
	public GameObject mouse;
	public GameObject MouseEatEff;
	public GameObject MouseRunEff;
	/// <summary>
	/// Spider driven by SpiderOn and by the SpiderEvent chain. Its AudioSource is played at each
	/// drop and rise unless b_SBGX is set, and its children other than "spiderweb" are destroyed in
	/// SpiderEvent5.
	/// </summary>
	public GameObject Spider;
	/// <summary>
	/// Second spider, driven by the Spider2Event chain, which mirrors the first one's timings.
	/// </summary>
	public GameObject Spider2;

	/// <summary>
	/// Turned on in Start for the game types whose branch calls it, and always for level 208.
	/// Nothing in this class turns it off.
	/// </summary>
	public GameObject Bowl;
	
	/// <summary>
	/// Board indices, truncated to int, used as destinations. SpiderEvent4 sends Spider to the cell
	/// in Spider2Pos, and Spider2Event4 sends Spider2 to the cell in Spider1Pos.
	/// </summary>
	public Vector2 Spider1Pos;
	public Vector2 Spider2Pos;
	
	/// <summary>
	/// Pumpkin instance for ghost slot 0, held so CheeseEvent3 can destroy it after the ghost
	/// arrives. pf_Cheese1 to pf_Cheese4 do the same for Ghost[1] to Ghost[4].
	/// </summary>
	private GameObject pf_Cheese;
	private GameObject pf_Cheese1;
	private GameObject pf_Cheese2;
	private GameObject pf_Cheese3;
	private GameObject pf_Cheese4;
	
	/// <summary>
	/// Wreath instance for hammer slot 0, destroyed by ChristmasEvent3 after the swing.
	/// pf_Christmas1 to pf_Christmas4 serve hammer[1] to hammer[4].
	/// </summary>
	private GameObject pf_Christmas;
	private GameObject pf_Christmas1;
	private GameObject pf_Christmas2;
	private GameObject pf_Christmas3;
	private GameObject pf_Christmas4;
	
	/// <summary>
	/// Needs at least five entries, because CheeseEvent to Cheese4Event each use one index from 0
	/// to 4. The same holds for hammer with the five Christmas methods.
	/// </summary>
	public GameObject[] Ghost;
	public GameObject[] hammer;

	/// <summary>
	/// Cheese spawned by OriCheeseEvent and destroyed by OriCheeseEvent3 once the mouse has eaten.
	/// </summary>
	private GameObject pf_OriCheese;
	
	/// <summary>
	/// Set when an end board starts. While it is true, GameSuccess checks nothing, so each stage is
	/// decided once. Btn_5Move clears it to resume play.
	/// </summary>
	public bool isEnd;

	/// <summary>
	/// Remaining obstacle counts. This class only reads them: Start uses them to fill a slot's
	/// digits, and GameSuccess blocks success while the ones a game type uses are above zero.
	/// </summary>
	public int BoxPanelCount;
	public int IcePanelCount;
	public int WebPanelCount;
	public int DustPieceCount;

	/// <summary>
	/// Gold cost to skip, indexed by LevelManager.Stage() in FailNextBtn. It has 34 entries, so
	/// Stage() must stay below 34. For example, Stage() 5 costs 3000 gold and Stage() 14 costs
	/// 10000.
	/// </summary>
	public int[] SkipMoneyTable = new int[]{ 
		0, 
		1000, 1500, 2000, 2500, 3000, 5000, 5000, 5500, 6000, 6500,
		7000, 7500, 10000, 10000, 10500, 11000, 11500, 12000, 13000, 15000, 
		15000, 15500, 16000, 16500, 17000, 18000, 20000, 20000, 23000, 25000, 
		28000, 30000, 35000
	};

	/// <summary>
	/// Ruby amounts per stage index, 34 entries starting with 0. The ruby skip in FailNextBtn
	/// prices from _SkipRubyTable instead.
	/// </summary>
	public int[] SkipRubyTable = new int[]{ 
		0, 
		5, 5, 5, 5, 5, 5, 10, 10, 10, 10, 
		10, 10, 10, 20, 20, 20, 20, 20, 20, 20, 
		30, 30, 30, 30, 30, 30, 30, 40, 40, 40, 
		40, 40, 40
	};

	/// <summary>
	/// Ruby cost to skip, indexed by Stage() in FailNextBtn. It has no zero first entry, so stage 0
	/// costs 5. For example, Stage() 14 costs 15 rubies, and 28 to 33 cost 30.
	/// </summary>
	public int[] _SkipRubyTable = new int[]{ 
		5, 5, 5, 5, 5, 5, 5, 10, 10, 10, 
		10, 10, 10, 10, 15, 15, 15, 15, 15, 15, 
		15, 20, 20, 20, 20, 20, 20, 20, 30, 30, 
		30, 30, 30, 30
	};
	
	public Option GameOption;
	public tk2dSprite Fee;
	/// <summary>
	/// SuccessBoardOn calls CountDown on it just before paying out SelectMoney for a state-2 stage.
	/// </summary>
	public SellMoney SellCount;
	public GaugeManager Gauge;
	
	/// <summary>
	/// Drops Spider from y 25 onto the given point and lifts it away again. After the sound and the
	/// "down" clip, a 2 s easeOutBounce tween lands it 2 units above posY, and that tween's
	/// completion calls spiderOff. The z of 60 matches the depth the mouse uses.
	/// </summary>
	public void SpiderOn(float posX, float posY){
		Spider.SetActive(true);

		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			Spider.audio.Play();

		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		
		Spider.transform.position = new Vector3(posX, 25f, 60f);
		
		LeanTween.moveY(Spider, posY + 2f, 2f).setEase(LeanTweenType.easeOutBounce).setOnComplete(spiderOff);
	}
	
	/// <summary>
	/// Ends any spider tween, plays "up" and raises Spider back to y 25 over 1 s after a 0.4 s
	/// pause; SpiderEventEnd then hides it. FailBoardOn and SuccessBoardOn also call it to send the
	/// spider away when a result board comes up.
	/// </summary>
	private void spiderOff(){
		LeanTween.cancel(Spider);
		
		Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
		
		LeanTween.moveY(Spider, 25f, 1f).setDelay(0.4f).setOnComplete(SpiderEventEnd);
	}
	
	/// <summary>
	/// First step of the Spider chain. It cancels anything Spider was doing, drops it in 0.5 s onto
	/// SpiderPos plus 2 in y, and leaves it playing "up" through SpiderEvent2. Nothing in this
	/// chain moves it again until SpiderEvent3 or spiderOff is called.
	/// </summary>
	public void SpiderEvent(Vector2 SpiderPos){
		LeanTween.cancel(Spider);

		Spider.SetActive(true);

		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			Spider.audio.Play();

		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");

		Spider.transform.position = new Vector3(SpiderPos.x, 25f, 60f);

		LeanTween.moveY(Spider, SpiderPos.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setOnComplete(SpiderEvent2);
	}
	
	public void SpiderEvent2(){
		Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	
	/// <summary>
	/// Second stage of the Spider chain. It lowers Spider to y 16 over 0.5 s with its sound, and
	/// SpiderEvent4 then carries it across the board.
	/// </summary>
	public void SpiderEvent3(){
		LeanTween.moveY(Spider, 16f, 0.5f).setOnComplete(SpiderEvent4);

		if(!MonoSingleton<DataSave>.inst.b_SBGX)
			Spider.audio.Play();
	}

	/// <summary>
	/// Slides Spider sideways to the board cell named by Spider2Pos, whose float parts are
	/// truncated to int indices into gm.board; for example, (3.0, 5.0) reads board[3,5]. The bounce
	/// onto that cell, 2 units above it, is delayed 0.5 s so it follows the slide, and the Invoke
	/// plays the landing sound at that moment.
	/// </summary>
	private void SpiderEvent4(){
		LeanTween.moveX(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.x, 0.5f);

		// Invoke calls the method by its name string, so renaming Spider1Sound means changing
		// every Invoke that names it.
		Invoke("Spider1Sound", 0.5f);
		
		LeanTween.moveY(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(SpiderEvent5);
	}

	private void SpiderEvent5(){
		// Removes every child except the one named "spiderweb" when the count is anything but one.
		// Destroy takes effect at the end of the frame, so the children keep their indices while
		// the loop walks them.
		if (Spider.transform.childCount != 1)
		{
			for (int i = 0; i < Spider.transform.childCount; i++)
			{
				if (Spider.transform.GetChild(i).name != "spiderweb") Destroy(Spider.transform.GetChild(i).gameObject);
			}
		}
		// Plays "down" and rises to y 25 after 0.4 s. The Invoke times the sound to the start of
		// the rise, and SpiderEventEnd hides the spider when the tween completes.
		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		LeanTween.moveY(Spider, 25f, 0.5f).setDelay(0.4f).setOnComplete(SpiderEventEnd);

		Invoke("Spider1Sound", 0.4f);
	}
	
	private void SpiderEventEnd(){
		Spider.SetActive(false);
	}
	
	/// <summary>
	/// Spider2 version of SpiderEvent. The parameter hides the Spider2Pos field, so the drop uses
	/// the argument and not the field. Spider2 lands 2 units above it in 0.5 s and keeps playing
	/// "up" until Spider2Event3.
	/// </summary>
	public void Spider2Event(Vector2 Spider2Pos){
		Spider2.SetActive(true);

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			Spider2.audio.Play();

		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		
		Spider2.transform.position = new Vector3(Spider2Pos.x, 25f, 60f);
		
		LeanTween.moveY(Spider2, Spider2Pos.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setOnComplete(Spider2Event2);
	}
	
	public void Spider2Event2(){
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	
	/// <summary>
	/// Lowers Spider2 to y 16 with its sound. Spider2Event4 then moves it to the cell stored in
	/// Spider1Pos.
	/// </summary>
	public void Spider2Event3(){
		LeanTween.moveY(Spider2, 16f, 0.5f).setOnComplete(Spider2Event4);

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			Spider2.audio.Play();	
	}
	
	/// <summary>
	/// Same slide-then-bounce timing as SpiderEvent4: 0.5 s across, then a 0.5 s bounce delayed by
	/// 0.5 s, with the Invoke sound at the start of the bounce.
	/// </summary>
	private void Spider2Event4(){
		LeanTween.moveX(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.x, 0.5f);

		Invoke("Spider2Sound", 0.5f);
		LeanTween.moveY(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(Spider2Event5);
	}
	
	/// <summary>
	/// Same child cleanup and exit as SpiderEvent5, applied to Spider2; Spider2EventEnd hides it
	/// after the rise.
	/// </summary>
	private void Spider2Event5(){

		if (Spider2.transform.childCount != 1)
		{
			for (int i = 0; i < Spider2.transform.childCount; i++)
			{
				if (Spider2.transform.GetChild(i).name != "spiderweb") Destroy(Spider2.transform.GetChild(i).gameObject);
			}
		}
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		LeanTween.moveY(Spider2, 25f, 0.5f).setDelay(0.4f).setOnComplete(Spider2EventEnd);

		Invoke("Spider2Sound", 0.4f);
	}
	
	/// <summary>
	/// Invoke target reached only through its name string. It reads b_SBGX when it fires, not when
	/// it was scheduled.
	/// </summary>
	private void Spider1Sound(){
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			Spider.audio.Play();
	}
	
	private void Spider2Sound(){
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			Spider2.audio.Play();
	}
	
	private void Spider2EventEnd(){
		Spider2.SetActive(false);
	}
	
	/// <summary>
	/// Ghost slot 0. It spawns a Pumpkin from Resources at the given point, then flies Ghost[0] in
	/// from x 25 at a random height to just beside it. After the 1 s path, CheeseEvent2,
	/// CheeseEvent3 and CheeseEventEnd pause, destroy the pumpkin and send the ghost off to the
	/// left. The pumpkin's and the ghost's audio play unless b_SBGX is set.
	/// </summary>
	public void CheeseEvent(float posX, float posY){
		Ghost[0].SetActive(true);
		pf_Cheese = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Cheese.audio.Play();
			Ghost[0].audio.Play();
		}

		// Integer Random.Range leaves out the upper bound, so the start height is a whole number
		// from -15 to 14.
		int RandomYPos = Random.Range(-15, 15);
		
		Ghost[0].transform.position = new Vector3(25f, RandomYPos, 56.5f);
		
		// The four points go to LeanTween.moveLocal as a path ending at posX + 1.3, posY + 0.7.
		// For example, with posX 0, posY 0 and RandomYPos 6, the middle points are (7.9, 1.77) and
		// (9.3, 5.3), and the end is (1.3, 0.7).
		LeanTween.moveLocal(Ghost[0],  new Vector3[]{Ghost[0].transform.position,new Vector3((25f - (posX + 1.3f)) / 3f, (RandomYPos - (posY + 0.7f)) / 3f, 56.5f), new Vector3(posX + 9.3f, RandomYPos - (posY + 0.7f), 56.5f), new Vector3(posX + 1.3f, posY + 0.7f, 56.5f)}, 1f).setOnComplete(CheeseEvent2);
	}
	
	/// <summary>
	/// Stops the ghost at the pumpkin. The next step is started by its name string, so CheeseEvent3
	/// must keep exactly that name.
	/// </summary>
	private void CheeseEvent2(){
		LeanTween.cancel(Ghost[0]);
		StartCoroutine("CheeseEvent3");
	}
	
	/// <summary>
	/// Leaves the ghost over the pumpkin for 0.5 s, destroys the pumpkin, and then moves the ghost
	/// to local x -25 in 1 s before CheeseEventEnd hides it.
	/// </summary>
	private IEnumerator CheeseEvent3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese);
		LeanTween.moveLocalX(Ghost[0], -25f, 1f).setOnComplete(CheeseEventEnd);
	}
	
	private void CheeseEventEnd(){
		Ghost[0].SetActive(false);
	}
	
	/// <summary>
	/// Same chain as CheeseEvent, for Ghost[1] and pf_Cheese1. It differs only in depth 57.5, a
	/// divisor of 4 for the first middle point and an x offset of 2.3 for the second, so ghosts
	/// running at the same time take different curves and depths.
	/// </summary>
	public void Cheese1Event(float posX, float posY){
		Ghost[1].SetActive(true);
		pf_Cheese1 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Cheese1.audio.Play();
			Ghost[1].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		Ghost[1].transform.position = new Vector3(25f, RandomYPos, 57.5f);

		LeanTween.moveLocal(Ghost[1],  new Vector3[]{Ghost[1].transform.position, new Vector3((25f - (posX + 1.3f)) / 4f, (RandomYPos - (posY + 0.7f)) / 4f, 57.5f), new Vector3(posX + 2.3f, RandomYPos - (posY + 0.7f), 57.5f), new Vector3(posX + 1.3f, posY + 0.7f, 57.5f)}, 1f).setOnComplete(Cheese1Event2);
	}
	
	private void Cheese1Event2(){
		LeanTween.cancel(Ghost[1]);
		StartCoroutine("Cheese1Event3");
	}
	
	private IEnumerator Cheese1Event3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese1);
		LeanTween.moveLocalX(Ghost[1], -25f, 1f).setOnComplete(Cheese1EventEnd);
	}
	
	private void Cheese1EventEnd(){
		Ghost[1].SetActive(false);
	}
	
	/// <summary>
	/// Ghost[2] variant of CheeseEvent: depth 57, divisor 2, second-point offset 5.3, using
	/// pf_Cheese2 and the Cheese2Event2/3 chain.
	/// </summary>
	public void Cheese2Event(float posX, float posY){
		Ghost[2].SetActive(true);
		pf_Cheese2 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Cheese2.audio.Play();
			Ghost[2].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		Ghost[2].transform.position = new Vector3(25f, RandomYPos, 57f);

		LeanTween.moveLocal(Ghost[2],  new Vector3[]{Ghost[2].transform.position, new Vector3((25f - (posX + 1.3f)) / 2f, (RandomYPos - (posY + 0.7f)) / 2f, 57f), new Vector3(posX + 5.3f, RandomYPos - (posY + 0.7f), 57f), new Vector3(posX + 1.3f, posY + 0.7f, 57f)}, 1f).setOnComplete(Cheese2Event2);
	}
	
	private void Cheese2Event2(){
		LeanTween.cancel(Ghost[2]);
		StartCoroutine("Cheese2Event3");
	}
	
	private IEnumerator Cheese2Event3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese2);
		LeanTween.moveLocalX(Ghost[2], -25f, 1f).setOnComplete(Cheese2EventEnd);
	}
	
	private void Cheese2EventEnd(){
		Ghost[2].SetActive(false);
	}
	
	/// <summary>
	/// Ghost[3] variant of CheeseEvent: depth 58, divisor 3, second-point offset 4.3, using
	/// pf_Cheese3.
	/// </summary>
	public void Cheese3Event(float posX, float posY){
		Ghost[3].SetActive(true);
		pf_Cheese3 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Cheese3.audio.Play();
			Ghost[3].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		Ghost[3].transform.position = new Vector3(25f, RandomYPos, 58f);
		
		LeanTween.moveLocal(Ghost[3],  new Vector3[]{Ghost[3].transform.position, new Vector3((25f - (posX + 1.3f)) / 3f, (RandomYPos - (posY + 0.7f)) / 3f, 58f), new Vector3(posX + 4.3f, RandomYPos - (posY + 0.7f), 58f), new Vector3(posX + 1.3f, posY + 0.7f, 58f)}, 1f).setOnComplete(Cheese3Event2);
	}
	
	private void Cheese3Event2(){
		LeanTween.cancel(Ghost[3]);
		StartCoroutine("Cheese3Event3");
	}
	
	private IEnumerator Cheese3Event3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese3);
		LeanTween.moveLocalX(Ghost[3], -25f, 1f).setOnComplete(Cheese3EventEnd);
	}
	
	private void Cheese3EventEnd(){
		Ghost[3].SetActive(false);
	}
	
	/// <summary>
	/// Ghost[4] variant of CheeseEvent: depth 56, divisor 2, second-point offset 7.3, using
	/// pf_Cheese4.
	/// </summary>
	public void Cheese4Event(float posX, float posY){
		Ghost[4].SetActive(true);
		pf_Cheese4 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Cheese4.audio.Play();
			Ghost[4].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		Ghost[4].transform.position = new Vector3(25f, RandomYPos, 56f);
		
		LeanTween.moveLocal(Ghost[4],  new Vector3[]{Ghost[4].transform.position, new Vector3((25f - (posX + 1.3f)) / 2f, (RandomYPos - (posY + 0.7f)) / 2f, 56f), new Vector3(posX + 7.3f, RandomYPos - (posY + 0.7f), 56f), new Vector3(posX + 1.3f, posY + 0.7f, 56f)}, 1f).setOnComplete(Cheese4Event2);
	}
	
	private void Cheese4Event2(){
		LeanTween.cancel(Ghost[4]);
		StartCoroutine("Cheese4Event3");
	}
	
	private IEnumerator Cheese4Event3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese4);
		LeanTween.moveLocalX(Ghost[4], -25f, 1f).setOnComplete(Cheese4EventEnd);
	}
	
	private void Cheese4EventEnd(){
		Ghost[4].SetActive(false);
	}
	
	/// <summary>
	/// Hammer slot 0. It spawns a wreath from Resources and flies hammer[0] in from x 25 along the
	/// same kind of path as the ghost, ending at posX + 3.3, posY - 0.3. ChristmasEvent2 and
	/// ChristmasEvent3 then swing it, destroy the wreath and send it away.
	/// </summary>
	public void ChristmasEvent(float posX, float posY){
		hammer[0].SetActive(true);
		pf_Christmas = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Christmas.audio.Play();
			hammer[0].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		hammer[0].transform.position = new Vector3(25f, RandomYPos, 56.5f);
		
		// Spins the hammer 720° about z over the same 1 s as the flight, so it turns twice on the
		// way in.
		LeanTween.rotateAround(hammer[0], Vector3.forward, 720f, 1f);
		
		LeanTween.moveLocal(hammer[0],  new Vector3[]{hammer[0].transform.position, new Vector3((25f - (posX + 1.3f)) / 3f, (RandomYPos - (posY + 0.7f)) / 3f, 56.5f), new Vector3(posX + 9.3f, RandomYPos - (posY + 0.7f), 56.5f), new Vector3(posX + 3.3f, posY - 0.3f, 56.5f)}, 1f).setOnComplete(ChristmasEvent2);
	}
	
	/// <summary>
	/// Cancels both the spin and the path, then zeroes the rotation so the swing in ChristmasEvent3
	/// starts upright and not from wherever the cancel left it.
	/// </summary>
	private void ChristmasEvent2(){
		LeanTween.cancel(hammer[0]);
		hammer[0].transform.localRotation = Quaternion.identity;
		StartCoroutine("ChristmasEvent3");
	}
	
	private IEnumerator ChristmasEvent3(){
		// Swings the hammer to -120° about z over 0.3 s in ping-pong with a loop count of 2. The
		// sound plays 0.3 s in, and 0.2 s later the wreath is destroyed and the hammer leaves for
		// local x -25.
		LeanTween.rotateZ(hammer[0], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		
		yield return new WaitForSeconds(0.3f);
		
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			hammer[0].audio.Play();

		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas);
		LeanTween.moveLocalX(hammer[0], -25f, 1f).setOnComplete(ChristmasEventEnd);
	}
	
	private void ChristmasEventEnd(){
		hammer[0].SetActive(false);
	}
	
	/// <summary>
	/// hammer[1] variant of ChristmasEvent: depth 57.5, divisor 4, second-point offset 2.3, using
	/// pf_Christmas1 and the Christmas1Event2/3 chain.
	/// </summary>
	public void Christmas1Event(float posX, float posY){
		hammer[1].SetActive(true);
		pf_Christmas1 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Christmas1.audio.Play();
			hammer[1].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		hammer[1].transform.position = new Vector3(25f, RandomYPos, 57.5f);
		
		LeanTween.rotateAround(hammer[1], Vector3.forward, 720f, 1f);
		
		LeanTween.moveLocal(hammer[1],  new Vector3[]{hammer[1].transform.position, new Vector3((25f - (posX + 1.3f)) / 4f, (RandomYPos - (posY + 0.7f)) / 4f, 57.5f), new Vector3(posX + 2.3f, RandomYPos - (posY + 0.7f), 57.5f), new Vector3(posX + 3.3f, posY - 0.3f, 57.5f)}, 1f).setOnComplete(Christmas1Event2);
	}
	
	private void Christmas1Event2(){
		LeanTween.cancel(hammer[1]);
		hammer[1].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas1Event3");
	}
	
	private IEnumerator Christmas1Event3(){
		LeanTween.rotateZ(hammer[1], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		
		yield return new WaitForSeconds(0.3f);
		
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			hammer[1].audio.Play();

		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas1);
		LeanTween.moveLocalX(hammer[1], -25f, 1f).setOnComplete(Christmas1EventEnd);
	}
	
	private void Christmas1EventEnd(){
		hammer[1].SetActive(false);
	}
	
	/// <summary>
	/// hammer[2] variant: depth 57, divisor 2, second-point offset 5.3, using pf_Christmas2.
	/// </summary>
	public void Christmas2Event(float posX, float posY){
		hammer[2].SetActive(true);
		pf_Christmas2 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Christmas2.audio.Play();
			hammer[2].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		hammer[2].transform.position = new Vector3(25f, RandomYPos, 57f);
		
		LeanTween.rotateAround(hammer[2], Vector3.forward, 720f, 1f);
		
		LeanTween.moveLocal(hammer[2],  new Vector3[]{hammer[2].transform.position, new Vector3((25f - (posX + 1.3f)) / 2f, (RandomYPos - (posY + 0.7f)) / 2f, 57f), new Vector3(posX + 5.3f, RandomYPos - (posY + 0.7f), 57f), new Vector3(posX + 3.3f, posY - 0.3f, 57f)}, 1f).setOnComplete(Christmas2Event2);
	}
	
	private void Christmas2Event2(){
		LeanTween.cancel(hammer[2]);
		hammer[2].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas2Event3");
	}
	
	private IEnumerator Christmas2Event3(){
		LeanTween.rotateZ(hammer[2], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		
		yield return new WaitForSeconds(0.3f);
		
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			hammer[2].audio.Play();

		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas2);
		LeanTween.moveLocalX(hammer[2], -25f, 1f).setOnComplete(Christmas2EventEnd);
	}
	
	private void Christmas2EventEnd(){
		hammer[2].SetActive(false);
	}
	
	/// <summary>
	/// hammer[3] variant: depth 58, divisor 3, second-point offset 4.3, using pf_Christmas3.
	/// </summary>
	public void Christmas3Event(float posX, float posY){
		hammer[3].SetActive(true);
		pf_Christmas3 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Christmas3.audio.Play();
			hammer[3].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		hammer[3].transform.position = new Vector3(25f, RandomYPos, 58f);
		
		LeanTween.rotateAround(hammer[3], Vector3.forward, 720f, 1f);
		
		LeanTween.moveLocal(hammer[3],  new Vector3[]{hammer[3].transform.position, new Vector3((25f - (posX + 1.3f)) / 3f, (RandomYPos - (posY + 0.7f)) / 3f, 58f), new Vector3(posX + 4.3f, RandomYPos - (posY + 0.7f), 58f), new Vector3(posX + 3.3f, posY - 0.3f, 58f)}, 1f).setOnComplete(Christmas3Event2);
	}
	
	private void Christmas3Event2(){
		LeanTween.cancel(hammer[3]);
		hammer[3].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas3Event3");
	}
	
	private IEnumerator Christmas3Event3(){
		LeanTween.rotateZ(hammer[3], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		
		yield return new WaitForSeconds(0.3f);
		
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			hammer[3].audio.Play();

		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas3);
		LeanTween.moveLocalX(hammer[3], -25f, 1f).setOnComplete(Christmas3EventEnd);
	}
	
	private void Christmas3EventEnd(){
		hammer[3].SetActive(false);
	}
	
	/// <summary>
	/// hammer[4] variant: depth 56, divisor 2, second-point offset 7.3, using pf_Christmas4.
	/// </summary>
	public void Christmas4Event(float posX, float posY){
		hammer[4].SetActive(true);
		pf_Christmas4 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_Christmas4.audio.Play();
			hammer[4].audio.Play();
		}

		int RandomYPos = Random.Range(-15, 15);
		
		hammer[4].transform.position = new Vector3(25f, RandomYPos, 56f);
		
		LeanTween.rotateAround(hammer[4], Vector3.forward, 720f, 1f);
		
		LeanTween.moveLocal(hammer[4],  new Vector3[]{hammer[4].transform.position, new Vector3((25f - (posX + 1.3f)) / 2f, (RandomYPos - (posY + 0.7f)) / 2f, 56f), new Vector3(posX + 7.3f, RandomYPos - (posY + 0.7f), 56f), new Vector3(posX + 3.3f, posY - 0.3f, 56f)}, 1f).setOnComplete(Christmas4Event2);
	}
	
	private void Christmas4Event2(){
		LeanTween.cancel(hammer[4]);
		hammer[4].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas4Event3");
	}
	
	private IEnumerator Christmas4Event3(){
		LeanTween.rotateZ(hammer[4], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		
		yield return new WaitForSeconds(0.3f);
		
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			hammer[4].audio.Play();

		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas4);
		LeanTween.moveLocalX(hammer[4], -25f, 1f).setOnComplete(Christmas4EventEnd);
	}
	
	private void Christmas4EventEnd(){
		hammer[4].SetActive(false);
	}
	
	/// <summary>
	/// Spawns a Cheese from Resources and runs the mouse in from x 25 at posY + 0.7 to posX + 1.3
	/// over 1 s. OriCheeseEvent2 switches it to eating with MouseEatEff. After 0.5 s,
	/// OriCheeseEvent3 destroys the cheese and runs the mouse off to -25 with MouseRunEff, and
	/// OriCheeseEventEnd hides it.
	/// </summary>
	public void OriCheeseEvent(float posX, float posY){
		mouse.SetActive(true);
		pf_OriCheese = Instantiate(Resources.Load("Cheese"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;

		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
		{
			pf_OriCheese.audio.Play();
			mouse.audio.Play();
		}

		mouse.transform.position = new Vector3(25f, posY + 0.7f, 60f);
		
		LeanTween.moveLocalX(mouse, posX + 1.3f, 1f).setOnComplete(OriCheeseEvent2);
	}
	
	/// <summary>
	/// Cancels the run tween before the eat clip, so the mouse stays on the cheese during the 0.5 s
	/// pause. The run effect is swapped for the eat effect.
	/// </summary>
	private void OriCheeseEvent2(){
		LeanTween.cancel(mouse);
		
		MouseRunEff.SetActive(false);
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Eat");
		MouseEatEff.SetActive(true);

		StartCoroutine("OriCheeseEvent3");
	}
	
	private IEnumerator OriCheeseEvent3(){
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_OriCheese);
		
		MouseEatEff.SetActive(false);
		
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
		
		MouseRunEff.SetActive(true);
		
		LeanTween.moveLocalX(mouse, -25f, 1f).setOnComplete(OriCheeseEventEnd);
	}
	
	private void OriCheeseEventEnd(){
		mouse.SetActive(false);
	}

	/// <summary>
	/// Sends the mouse across at posY + 1 from x 25 to -25 in 2 s with no cheese. mouseOff then
	/// stops its sound and hides it.
	/// </summary>
	public void mouseOn(float posY){
		mouse.SetActive(true);

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			mouse.audio.Play();

		mouse.transform.position = new Vector3(25f, posY + 1f, 60f);
		LeanTween.moveLocalX(mouse, -25f, 2f).setOnComplete(mouseOff);
	}
	

	/// <summary>
	/// Also called by FailBoardOn and SuccessBoardOn, so a mouse still running when a result board
	/// appears is stopped and hidden at once.
	/// </summary>
	private void mouseOff(){
		LeanTween.cancel(mouse);
		mouse.audio.Stop();
		mouse.SetActive(false);
	}
	
	/// <summary>
	/// Puts Time.timeScale back to 1 for the new scene and gives the stage fresh four-slot counters
	/// before Start or any piece event runs.
	/// </summary>
	void Awake()
	{
		Time.timeScale = 1;
		CorrentCount1 = new int[4];
		// Replaces any DesCount1 set in the Inspector, so every slot starts at zero. MissionCount1
		// is left as assigned.
		DesCount1 = new int[4];
	}

	/// <summary>
	/// Builds the stage UI once per scene. It loads the stage's sprite collection, creates the
	/// piece pool, sets the button sprites, lays out the mission slots and writes each slot's
	/// target digits for the current GameType. It then draws the level number, reports the start
	/// and runs the opening effect before setting gm.canMove.
	/// </summary>
	void Start()
	{
		// SELLINFOTEXT on the success board is hidden once stage "1-0" has any non-zero state. If
		// FindChild finds no such child, nothing is hidden.
		if (MonoSingleton<DataSave>.inst.GetStageState("1-0") != 0)
		{
			if (SuccessBoard.transform.FindChild("SELLINFOTEXT")!= null)
			{
				SuccessBoard.transform.FindChild("SELLINFOTEXT").gameObject.SetActive(false);
			}
		}

		// Collection names carry the one-based stage number padded to two digits: Stage() 4 loads
		// "DDUNG05" and Stage() 9 loads "DDUNG10". A missing collection leaves CollectionData
		// null, and the later SetSprite calls receive that null.
		if (MonoSingleton<LevelManager>.inst.Stage() < 9)
		{
			CollectionName = "DDUNG0" + (MonoSingleton<LevelManager>.inst.Stage() + 1);
		}
		else
		{
			CollectionName = "DDUNG" + (MonoSingleton<LevelManager>.inst.Stage() + 1);
		}
		CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;

		// Six is passed as the pool's count argument. Every flying piece comes from this pool, so
		// Start must have run before any DesCountUp or DesEventCount call.
		rc_Object = new ObjectRecycler(pf_Object, 6, tRecyclerParents);

		// The Fee, replay and play sprites are picked by the names BraroRa.Lang.GetFileName
		// returns for these keys.
		Fee.spriteId = Fee.GetSpriteIdByName(BraroRa.Lang.GetFileName("use-dee"));
		replaySprite.spriteId = replaySprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("replay", string.Empty));
		playSprite.spriteId = playSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("start", string.Empty));

		// Positions the visible slots by MissionObjectNum: one slot sits at x -1; two at -3 and 1;
		// three at -4.5, -1.2 and 2.1; four at -4.7, -2.2, 0.3 and 2.8. Slots beyond the count are
		// disabled, slot 0 is never toggled here, and any other count leaves the scene layout as
		// it is.
		if (MonoSingleton<LevelManager>.inst.MissionObjectNum == 1)
		{
			MissionObject[0].transform.localPosition = new Vector3( -1f, 0.1f, -21f);
			for (int i = 1; i < 4;i++)
			{
				MissionObject[i].SetActive(false);
			}
		}
		else if (MonoSingleton<LevelManager>.inst.MissionObjectNum == 2)
		{
			MissionObject[0].transform.localPosition = new Vector3( -3f, 0.1f, -21f);
			MissionObject[1].transform.localPosition = new Vector3( 1f, 0.1f, -21f);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(false);
			MissionObject[3].SetActive(false);
		}
		else if (MonoSingleton<LevelManager>.inst.MissionObjectNum == 3)
		{
			MissionObject[0].transform.localPosition = new Vector3(-4.5f, 0.1f, -21f);
			MissionObject[1].transform.localPosition = new Vector3(-1.2f, 0.1f, -21f);
			MissionObject[2].transform.localPosition = new Vector3( 2.1f, 0.1f, -21f);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(true);
			MissionObject[3].SetActive(false);
		}
		else if (MonoSingleton<LevelManager>.inst.MissionObjectNum == 4)
		{
			MissionObject[0].transform.localPosition = new Vector3(-4.7f, 0.1f, -21f);
			MissionObject[1].transform.localPosition = new Vector3(-2.2f, 0.1f, -21f);
			MissionObject[2].transform.localPosition = new Vector3( 0.3f, 0.1f, -21f);
			MissionObject[3].transform.localPosition = new Vector3( 2.8f, 0.1f, -21f);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(true);
			MissionObject[3].SetActive(true);
		}
		
		// Writes two digit sprites per slot, ones first. Most slots show MissionCount1, while a
		// slot that holds a panel goal shows the current BoxPanelCount, IcePanelCount or
		// WebPanelCount instead. A GameType not named in this chain leaves every digit as the
		// scene set it.
		if (MonoSingleton<LevelManager>.inst.GameType == "GetTypeGame")
		{
			// Digits are sprite names: a MissionCount1[0] of 23 gives "3g" for the ones and "2g"
			// for the tens.
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");

			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OB")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");

			// In OB, slot 1 shows the number of boxes still on the board, not a MissionCount1
			// entry.
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOB")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");

			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "SSBDS")
		{
			// Game types whose branch calls Bowl.SetActive turn the bowl on at start; the other
			// types leave it as the scene has it.
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOOB")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OI")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "SISS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOI")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "SSIDS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOOI")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OBI")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");

			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "SBIDSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OW" || MonoSingleton<LevelManager>.inst.GameType == "SW")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOOW")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
		}	
		else if (MonoSingleton<LevelManager>.inst.GameType == "SSOW")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "OWB")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}	
		else if (MonoSingleton<LevelManager>.inst.GameType == "SWB" || MonoSingleton<LevelManager>.inst.GameType == "SWBS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}		
		else if (MonoSingleton<LevelManager>.inst.GameType == "SWBSD")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}					
		else if (MonoSingleton<LevelManager>.inst.GameType == "SSSD")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}		
		else if (MonoSingleton<LevelManager>.inst.GameType == "OBWT")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOWB")
		{
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "SOWB")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
		}		
		else if (MonoSingleton<LevelManager>.inst.GameType == "OTT" || MonoSingleton<LevelManager>.inst.GameType == "OTTSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
		}		
		else if (MonoSingleton<LevelManager>.inst.GameType == "OTTSSD")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}							
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOTT" || MonoSingleton<LevelManager>.inst.GameType == "OOOT" || MonoSingleton<LevelManager>.inst.GameType == "SSTT" || MonoSingleton<LevelManager>.inst.GameType == "SSST")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}		
		else if (MonoSingleton<LevelManager>.inst.GameType == "SSTD" || MonoSingleton<LevelManager>.inst.GameType == "SSTDS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}							
		else if (MonoSingleton<LevelManager>.inst.GameType == "OBT" || MonoSingleton<LevelManager>.inst.GameType == "SBTSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "SBTSSD")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOBT" || MonoSingleton<LevelManager>.inst.GameType == "SSBTS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}							
		else if (MonoSingleton<LevelManager>.inst.GameType == "OIT" || MonoSingleton<LevelManager>.inst.GameType == "SITSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");

			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
		}					
		else if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
		}					
		else if (MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
		}					
		else if (MonoSingleton<LevelManager>.inst.GameType == "OITW")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
			
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "OOIT" || MonoSingleton<LevelManager>.inst.GameType == "SSITS" || MonoSingleton<LevelManager>.inst.GameType == "SSITSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}						
		else if (MonoSingleton<LevelManager>.inst.GameType == "OBIT" || MonoSingleton<LevelManager>.inst.GameType == "SBITSSS")
		{
			Bowl.SetActive(true);
			DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
			DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
			
			DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
			DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
			
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
			DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");

			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
			DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
		}
		
		// The tens digit shows only for targets of 10 or more. The test reads MissionCount1 for
		// each slot, including slots whose digits were filled from a panel count above.
		if (MissionCount1[0] < 10)
			DesMissionCount01[1].gameObject.SetActive(false);
		else
			DesMissionCount01[1].gameObject.SetActive(true);

		if (MissionCount1[1] < 10)
			DesMissionCount02[1].gameObject.SetActive(false);
		else
			DesMissionCount02[1].gameObject.SetActive(true);

		if (MissionCount1[2] < 10)
			DesMissionCount03[1].gameObject.SetActive(false);
		else
			DesMissionCount03[1].gameObject.SetActive(true);

		if (MissionCount1[3] < 10)
			DesMissionCount04[1].gameObject.SetActive(false);
		else
			DesMissionCount04[1].gameObject.SetActive(true);

		// StageLevel() picks the sprite within the stage's collection. miniDDung then waits for
		// EffAfter to scale it to one.
		miniDDung.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());

		LevelNum = MonoSingleton<LevelManager>.inst.Level();

		Debug.Log("* Game Stage Start : " + LevelNum);

		// The stage-begin event fires only when this is the next uncleared level, ClearLevel + 1;
		// replays of cleared levels send nothing.
		if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel + 1)
			MonoSingleton<TalkingDataMgr>.inst.SendStageBegin(LevelNum);

		// CurPlayLevel is stored in PlayerPrefs and through LormeroSocial. FailBoardOn and
		// SuccessBoardOn both reset it to 0, so a non-zero value marks a started stage whose
		// result board has not run.
		PlayerPrefs.SetInt("CurPlayLevel", LevelNum);
		LormeroSocial.instance.SetValue("CurPlayLevel", LevelNum.ToString(), LocalOrOnline._Both);

		// Fills the level digits from the highest down. For example, LevelNum 157 draws "1g", "5g"
		// and "7g" in level[2], level[1] and level[0], and "1p", "5p" and "7p" at x 0, 1.75 and
		// 3.5. Levels of 1000 and above show only their last three digits, because of the % 10.
		if (LevelNum >= 100)
		{
			level[2].gameObject.SetActive(true);
			level[1].gameObject.SetActive(true);
			
			level[2].spriteId = level[2].GetSpriteIdByName(LevelNum / 100 % 10 + "g");
			level[1].spriteId = level[1].GetSpriteIdByName(LevelNum / 10 % 10 + "g");		
			level[0].spriteId = level[0].GetSpriteIdByName(LevelNum % 10 + "g");
			
			LevelText[2].gameObject.SetActive(true);
			LevelText[1].gameObject.SetActive(true);

			LevelText[2].transform.localPosition = new Vector3( 0, 0, 0);
			LevelText[1].transform.localPosition = new Vector3( 1.75f, 0, 0);
			LevelText[0].transform.localPosition = new Vector3( 3.5f, 0, 0);
		
			LevelText[2].spriteId = LevelText[2].GetSpriteIdByName(LevelNum / 100 % 10 + "p");
			LevelText[1].spriteId = LevelText[1].GetSpriteIdByName(LevelNum / 10 % 10 + "p");		
			LevelText[0].spriteId = LevelText[0].GetSpriteIdByName(LevelNum % 10 + "p");
		}
		else if (LevelNum >= 10)
		{
			level[1].gameObject.SetActive(true);
			
			level[1].spriteId = level[1].GetSpriteIdByName(LevelNum / 10 % 10 + "g");		
			level[0].spriteId = level[0].GetSpriteIdByName(LevelNum % 10 + "g");		
			
			LevelText[1].gameObject.SetActive(true);

			LevelText[1].transform.localPosition = new Vector3( 0, 0, 0);
			LevelText[0].transform.localPosition = new Vector3( 1.75f, 0, 0);
		
			LevelText[1].spriteId = LevelText[1].GetSpriteIdByName(LevelNum / 10 % 10 + "p");		
			LevelText[0].spriteId = LevelText[0].GetSpriteIdByName(LevelNum % 10 + "p");
		}
		else
		{	
			level[0].spriteId = level[0].GetSpriteIdByName(LevelNum % 10 + "g");
			
			LevelText[0].transform.localPosition = new Vector3( 0, 0, 0);
		
			LevelText[0].spriteId = LevelText[0].GetSpriteIdByName(LevelNum % 10 + "p");
		}

		// Level 208 gets the bowl whatever its GameType.
		if (LevelNum == 208)
		{
			Bowl.SetActive(true);
		}
			
		// Opening effect: eff spins -720° over 1.5 s, then shrinks to zero over 0.5 s. EffAfter
		// grows miniDDung when the shrink completes, about 2 s after Start.
		LeanTween.rotateZ(eff, -720f, 1.5f);
		
		LeanTween.scale(eff, Vector2.zero, 0.5f).setDelay(1.5f).setOnComplete(EffAfter).setEase(LeanTweenType.easeInElastic);

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.PlayOneShot(effclip);

		// gm.canMove is set at the end of setup, while the opening effect is still playing.
		gm.canMove = true;
		
		// Levels 2 to 4 load the TutoItem tutorial while the previous level's stage state is 0.
		// For LevelNum 3, the key read is "1-2".
		if (LevelNum >= 2 && LevelNum <= 4)
		{
			if (MonoSingleton<DataSave>.inst.GetStageState( string.Format("1-{0}", LevelNum - 1) ) == 0)
			{
				 TutoManager = Instantiate(Resources.Load("TutoItem")) as GameObject;
			}
		}
	}

	/// <summary>
	/// Completion callback of the shrink tween in Start. It bounces miniDDung up to scale one over
	/// 0.5 s.
	/// </summary>
	private void EffAfter()
	{
		LeanTween.scale(miniDDung.gameObject, Vector2.one, 0.5f).setEase(LeanTweenType.easeOutBounce);
	}
	
	/// <summary>
	/// Swaps the success board for the no-sell board. It is ignored while DataSave.b_BuyShopping is
	/// set, and Btn_NoSellBoard_Exit restores the same three objects in reverse.
	/// </summary>
	public void Btn_Exit()
	{
		if (MonoSingleton<DataSave>.inst.b_BuyShopping)
		{
			return;
		}
		
		SuccessBoard.SetActive(false);
		LevelUpText.SetActive(false);
		NoSellBoard.SetActive(true);
	}

	public void Btn_NoSellBoard_Exit()
	{
		NoSellBoard.SetActive(false);
		LevelUpText.SetActive(true);
		SuccessBoard.SetActive(true);
	}
	
	/// <summary>
	/// Continue offer for 10 rubies. With enough rubies it waits 0.5 s, collapses FailBoard,
	/// charges and animates 10 rubies, and waits 0.5 s more. It then restores the normal pose and
	/// the looping bgm and resumes the stage with five more allowed moves. Without enough rubies it
	/// opens the in-app board at once.
	/// </summary>
	private IEnumerator Btn_5Move()
	{
		if (MonoSingleton<DataSave>.inst.RubyNum() >= 10)
		{
			yield return new WaitForSeconds(0.5f);
			// Vector3.forward used as a scale is (0, 0, 1), so FailBoard flattens to zero width
			// and height over 0.2 s before it is deactivated below.
			LeanTween.scale(FailBoard, Vector3.forward, 0.2f);

			TDGAItem.OnPurchase("InGame5Move", 1, 10);
			MonoSingleton<RubyInfo>.inst.FastRubyChange(-10, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.transform.position, new Vector3(0, -12f, -31f));
			yield return new WaitForSeconds(0.5f);
			MonoSingleton<DDungAnim>.inst.DNomal();
			audio.clip = bgm;
			audio.loop = true;
			audio.Play();

			// Must be cleared before play resumes. While isEnd is true, GameSuccess returns false
			// without checking, so the new moves could never end the stage.
			isEnd = false;
			BlackBG.SetActive(false);
			m_moveCheck.MovePlus();
			FailBoard.SetActive(false);
			
			// The five moves are added to WinningConditions.allowedMoves, while
			// m_moveCheck.MovePlus is called separately just above. RelayGame and gm.relayGame
			// then run in that order.
			gm.GetComponent<WinningConditions>().allowedMoves += 5;
			gm.GetComponent<WinningConditions>().RelayGame();
			gm.relayGame();
		}
		else
		{
			// The in-app board opens without the 0.5 s wait and without touching isEnd, so the
			// fail board stays up.
			MonoSingleton<DataSave>.inst.InAppBoardOn();
		}
	}
	
	/// <summary>
	/// Hides a ruby object after Delay seconds. It stops the object's tweens and resets its
	/// rotation first, so the next use starts upright.
	/// </summary>
	private IEnumerator RubyOff(GameObject Ruby, float Delay){
		yield return new WaitForSeconds(Delay);
		LeanTween.cancel(Ruby);
		Ruby.transform.localRotation = Quaternion.identity;
		Ruby.SetActive(false);
	}
	
	/// <summary>
	/// Sends one collected piece to mission slot DesObjectNum, which must be 0 to 3. It takes a
	/// free pooled object, gives it spriteID, and tweens it from the piece position to the slot
	/// over NideTime seconds. ObjectOff then lands it, updates the slot's digits and deactivates
	/// it.
	/// </summary>
	public void ObjectEvent(int spriteID, int DesObjectNum, Vector3 pos, float delay)
	{
		GameObject go = rc_Object.nextFree.gameObject;

		go.GetComponent<tk2dSprite>().spriteId = spriteID;

		// Moves the piece 6 units along -z from the board position before it starts flying.
		go.transform.position = pos + Vector3.back * 6f;

		// Flight time. With delay 1, which every DesCountUp and DesEventCount passes, the random
		// factor of 0.2 to 0.4 gives 0.5 to 0.7 s, so pieces from one match arrive at slightly
		// different times.
		float NideTime = 0.3f + delay * Random.Range(0.2f, 0.4f);

		Vector3 vSP = go.transform.position;

		Vector3 vEP = MissionObject[DesObjectNum].transform.position;

		float fXpos = UnityEngine.Random.Range(-5.0f, 5.0f);

		// Both middle points sit at the slot's x plus a random shift of up to ±5, then half that
		// shift. Their y is set to a third, then a half, of vEP.y - vSP.y as an absolute value,
		// and their z is the slot's z minus 15. setOrientToPath(false) keeps the sprite from
		// rotating along the path.
		LeanTween.move(go, new Vector3[] { vSP, new Vector3(vEP.x + fXpos, (vEP.y - vSP.y) / 3, vEP.z - 15f), new Vector3(vEP.x + fXpos / 2, (vEP.y - vSP.y) / 2, vEP.z - 15f), vEP.pZ(-15f)}, NideTime).setOrientToPath(false); 


		// The coroutine gets the same NideTime, so its landing work lines up with the end of the
		// tween.
		StartCoroutine(ObjectOff(go, NideTime, DesObjectNum));
	}
	
	/// <summary>
	/// Lands a piece 0.05 s after its tween should end and counts it in CorrentCount1. If DesCount1
	/// has reached the target, the slot's digits hide and its check mark shows; otherwise the
	/// digits redraw MissionCount1 - CorrentCount1 and pulse. After the sound, the particle and the
	/// deactivation, it waits 0.1 s, stops the pulses, applies the check again if the target was
	/// met meanwhile, and resets both scales.
	/// </summary>
	private IEnumerator ObjectOff(GameObject target, float delaytime, int DesObjectNum){
		yield return new WaitForSeconds(delaytime + 0.05f);

		CorrentCount1[DesObjectNum]++;

		switch(DesObjectNum){
			case 0:
				// Starts a 1.2× ping-pong pulse on the slot icon unless the slot's MissionObject
				// is itself tweening. The pulse loops until the cancel after the 0.1 s wait.
				if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission01.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
				// DesCount1 is compared here, not CorrentCount1, so the check mark can appear
				// while other pieces for this slot are still flying.
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount01[0].gameObject.SetActive(false);
					DesMissionCount01[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}else{
					// Hides the tens digit once the remaining count drops below 10. This coroutine
					// never shows it again.
					if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount01[1].gameObject.activeSelf)
						DesMissionCount01[1].gameObject.SetActive(false);

					// For example, a target of 12 with 3 landed leaves 9, drawn as "9g" with the
					// tens "0g" already hidden; 25 with 3 landed leaves 22, drawn "2g" and "2g".
					// The / 10 % 10 keeps the tens sprite to a single digit.
					DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) % 10 + "g");
					DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) / 10 % 10 + "g");

					// Pulses the number 1.5× in ping-pong with a repeat of 2.
					LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
				}
				break;
			case 1:
				if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission02.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount02[0].gameObject.SetActive(false);
					DesMissionCount02[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}else{
					if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount02[1].gameObject.activeSelf)
						DesMissionCount02[1].gameObject.SetActive(false);

					DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) % 10 + "g");
					DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) / 10 % 10 + "g");

					LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
				}
				break;
			case 2:
				if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission03.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount03[0].gameObject.SetActive(false);
					DesMissionCount03[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}else{
					if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount03[1].gameObject.activeSelf)
						DesMissionCount03[1].gameObject.SetActive(false);

					DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) % 10 + "g");
					DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) / 10 % 10 + "g");

					LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
				}
				break;
			case 3:
				if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission04.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount04[0].gameObject.SetActive(false);
					DesMissionCount04[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}else{
					if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount04[1].gameObject.activeSelf)
						DesMissionCount04[1].gameObject.SetActive(false);

					DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) % 10 + "g");
					DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) / 10 % 10 + "g");

					LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
				}
				break;
		}
		
		// Each landing plays missionAudio through PlayOneShot, so several landings close together
		// overlap.
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.PlayOneShot(missionAudio);

		// The burst appears where the piece ended up. The piece's tweens are then cancelled and it
		// is deactivated so the pool can hand it out again.
		Instantiate(MissionParticle, target.transform.position, Quaternion.identity);
		LeanTween.cancel(target);
		target.SetActive(false);
		// The second pass runs 0.1 s later. More pieces may have been counted by then, so the
		// target check is repeated before the scales are reset.
		yield return new WaitForSeconds(0.1f);

		switch(DesObjectNum){
			case 0:
				if(LeanTween.isTweening(DesMission01.gameObject)) LeanTween.cancel(DesMission01.gameObject);
				if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount01[0].gameObject.SetActive(false);
					DesMissionCount01[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}
				// Scales are forced back to one after the cancels, because a cancelled ping-pong
				// can stop in the middle of a pulse.
				DesMission01.transform.localScale = Vector3.one;
				MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
				break;
			case 1:
				if(LeanTween.isTweening(DesMission02.gameObject)) LeanTween.cancel(DesMission02.gameObject);
				if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount02[0].gameObject.SetActive(false);
					DesMissionCount02[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}
				DesMission02.transform.localScale = Vector3.one;
				MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
				break;
			case 2:
				if(LeanTween.isTweening(DesMission03.gameObject)) LeanTween.cancel(DesMission03.gameObject);
				if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount03[0].gameObject.SetActive(false);
					DesMissionCount03[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}
				DesMission03.transform.localScale = Vector3.one;
				MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
				break;
			case 3:
				if(LeanTween.isTweening(DesMission04.gameObject)) LeanTween.cancel(DesMission04.gameObject);
				if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
				if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
					DesMissionCount04[0].gameObject.SetActive(false);
					DesMissionCount04[1].gameObject.SetActive(false);
					MissionCheck[DesObjectNum].SetActive(true);
				}
				DesMission04.transform.localScale = Vector3.one;
				MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
				break;
		}
	}
	
	/// <summary>
	/// Same flight as ObjectEvent, but it ends in ObjectOff2, which leaves CorrentCount1 unchanged.
	/// DesEventCount uses it for pieces whose slot counter this path does not increment.
	/// </summary>
	public void ObjectEvent2(int spriteID, int DesObjectNum, Vector3 pos, float delay)
	{
		GameObject go = rc_Object.nextFree.gameObject;

		go.GetComponent<tk2dSprite>().spriteId = spriteID;

		go.transform.position = pos + Vector3.back * 6f;

		float NideTime = 0.3f + delay * Random.Range(0.2f, 0.4f);

		Vector3 vSP = go.transform.position;

		Vector3 vEP = MissionObject[DesObjectNum].transform.position;
		
		float fXpos = UnityEngine.Random.Range(-5.0f, 5.0f); 
		
		LeanTween.move(go, new Vector3[] { vSP, new Vector3(vEP.x + fXpos, (vEP.y - vSP.y) / 3, vEP.z - 15f), new Vector3(vEP.x + fXpos / 2, (vEP.y - vSP.y) / 2, vEP.z - 15f), vEP.pZ(-15f)}, NideTime).setOrientToPath(false); 

		StartCoroutine(ObjectOff2(go, NideTime, DesObjectNum));
	}
	
	private IEnumerator ObjectOff2(GameObject target, float delaytime, int DesObjectNum){
	// Waits exactly delaytime, without the 0.05 s margin that ObjectOff adds.
	yield return new WaitForSeconds(delaytime);
		switch(DesObjectNum){
		case 0:
			if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission01.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount01[0].gameObject.SetActive(false);
				DesMissionCount01[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}else{
				// This branch changes only the tens digit's visibility and the pulse. The ones
				// digit is redrawn below, and only for the listed game types.
				if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount01[1].gameObject.activeSelf)
					DesMissionCount01[1].gameObject.SetActive(false);

				LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
			}
			break;
		case 1:
			if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission02.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount02[0].gameObject.SetActive(false);
				DesMissionCount02[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}else{
				if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount02[1].gameObject.activeSelf)
					DesMissionCount02[1].gameObject.SetActive(false);

				LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
			}
			break;
		case 2:
			if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission03.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount03[0].gameObject.SetActive(false);
				DesMissionCount03[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}else{
				if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount03[1].gameObject.activeSelf)
					DesMissionCount03[1].gameObject.SetActive(false);

				LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
			}
			break;
		case 3:
			if (!LeanTween.isTweening(MissionObject[DesObjectNum])) LeanTween.scale(DesMission04.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount04[0].gameObject.SetActive(false);
				DesMissionCount04[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}else{
				if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 && DesMissionCount04[1].gameObject.activeSelf)
					DesMissionCount04[1].gameObject.SetActive(false);

				LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong().setRepeat(2);
			}
			break;
		}

		// For these game types, slot 3's ones digit is redrawn as MissionCount1[3] - DesCount1[3]
		// in a single sprite name; for example, 4 - 1 gives "3g". SIDSS and SIDWSS do the same for
		// slot 2, and other types keep the digits as they were.
		if(MonoSingleton<LevelManager>.inst.GameType == "SSTD" || MonoSingleton<LevelManager>.inst.GameType == "SSSD" || MonoSingleton<LevelManager>.inst.GameType == "SSTDS" || MonoSingleton<LevelManager>.inst.GameType == "SSBDS" || MonoSingleton<LevelManager>.inst.GameType == "SBIDSS" || MonoSingleton<LevelManager>.inst.GameType == "OTTSSD" || MonoSingleton<LevelManager>.inst.GameType == "SBTSSD" || MonoSingleton<LevelManager>.inst.GameType == "SSIDS" || MonoSingleton<LevelManager>.inst.GameType == "SWBSD")
		{
			DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName((MissionCount1[3] - DesCount1[3]) + "g");
		}
		else if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS" || MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
		{
			DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName((MissionCount1[2] - DesCount1[2]) + "g");
		}
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.PlayOneShot(missionAudio);

		Instantiate(MissionParticle, target.transform.position, Quaternion.identity);
		LeanTween.cancel(target);
		target.SetActive(false);
		yield return new WaitForSeconds(0.1f);

		switch(DesObjectNum){
		case 0:
			if(LeanTween.isTweening(DesMission01.gameObject)) LeanTween.cancel(DesMission01.gameObject);
			if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount01[0].gameObject.SetActive(false);
				DesMissionCount01[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}
			DesMission01.transform.localScale = Vector3.one;
			MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
			break;
		case 1:
			if(LeanTween.isTweening(DesMission02.gameObject)) LeanTween.cancel(DesMission02.gameObject);
			if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount02[0].gameObject.SetActive(false);
				DesMissionCount02[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}
			DesMission02.transform.localScale = Vector3.one;
			MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
			break;
		case 2:
			if(LeanTween.isTweening(DesMission03.gameObject)) LeanTween.cancel(DesMission03.gameObject);
			if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount03[0].gameObject.SetActive(false);
				DesMissionCount03[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}
			DesMission03.transform.localScale = Vector3.one;
			MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
			break;
		case 3:
			if(LeanTween.isTweening(DesMission04.gameObject)) LeanTween.cancel(DesMission04.gameObject);
			if(LeanTween.isTweening(MissionNumScaleObject[DesObjectNum])) LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
			if(DesCount1[DesObjectNum] >=MissionCount1[DesObjectNum]){
				DesMissionCount04[0].gameObject.SetActive(false);
				DesMissionCount04[1].gameObject.SetActive(false);
				MissionCheck[DesObjectNum].SetActive(true);
			}
			DesMission04.transform.localScale = Vector3.one;
			MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
			break;
		}
	}

	/// <summary>
	/// Counts a slot-0 piece immediately in DesCount1[0], so GameSuccess sees it before the flight
	/// ends. It starts the DDungAnim DGood reaction by name and launches the flying piece.
	/// DesCountUp2 to DesCountUp4 do the same for slots 1 to 3.
	/// </summary>
	public void DesCountUp1(int spriteNumber, Vector3 piecePos){
		MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");
		DesCount1[0]++;

		ObjectEvent(spriteNumber, 0, piecePos, 1f);
	}

	public void DesCountUp2(int spriteNumber, Vector3 piecePos){
		MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");

		DesCount1[1]++;

		ObjectEvent(spriteNumber, 1, piecePos, 1f);
	}
	
	public void DesCountUp3(int spriteNumber, Vector3 piecePos){
		MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");

		DesCount1[2]++;

		ObjectEvent(spriteNumber, 2, piecePos, 1f);
	}

	public void DesCountUp4(int spriteNumber, Vector3 piecePos){
		MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");

		DesCount1[3]++;

		ObjectEvent(spriteNumber, 3, piecePos, 1f);
	}

	/// <summary>
	/// Flies a piece to slot PosNum through ObjectEvent2 with the same DGood reaction, but changes
	/// no counter here.
	/// </summary>
	public void DesEventCount(int spriteNumber, int PosNum, Vector3 piecePos){
		MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");

		ObjectEvent2(spriteNumber, PosNum, piecePos, 1f);
	}
	
	/// <summary>
	/// Ends the stage as lost without checking any goals. FailBoardOn may still switch to the
	/// success board if every visible check mark is on after its 1 s wait.
	/// </summary>
	public void GameOver(){
		isEnd = true;
			MonoSingleton<CurrentITEM>.inst.EventOff();
		StartCoroutine("FailBoardOn");
	}
	
	/// <summary>
	/// Checks the win and loss rules for the current GameType and starts at most one result board
	/// per stage, guarded by isEnd. With moves left, success starts as soon as every goal of the
	/// type is met. Once MoveCount is 0 or less, any unmet goal starts FailBoardOn, and otherwise
	/// SuccessBoardOn starts. Each branch that starts a board calls CurrentITEM.EventOff first.
	/// </summary>
	public bool GameSuccess(){
		if(!isEnd){
			// GetTypeGame checks all four slots and no panels. At zero moves, EventOff runs before
			// the checks; the first slot below its target starts the fail board, and otherwise the
			// success board starts unless it is already showing.
			if(MonoSingleton<LevelManager>.inst.GameType == "GetTypeGame")
			{
				if (m_moveCheck.MoveCount <= 0)
				{
					MonoSingleton<CurrentITEM>.inst.EventOff();
					if(DesCount1[0] < MissionCount1[0]){
						isEnd = true;
						StartCoroutine("FailBoardOn");
						return true;
					}
					else if(DesCount1[1] < MissionCount1[1]){
						isEnd = true;
						StartCoroutine("FailBoardOn");
						return true;
					}
					else if(DesCount1[2] < MissionCount1[2]){
						isEnd = true;
						StartCoroutine("FailBoardOn");
						return true;
					}
					else if(DesCount1[3] < MissionCount1[3]){
						isEnd = true;
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						// If the success board is already up, no second coroutine starts, but the
						// method still returns true.
						if(!SuccessBoard.activeSelf){
							isEnd = true;
								StartCoroutine("SuccessBoardOn");
						}
						return true;
					}
				}
				else if(DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2] && DesCount1[3] >= MissionCount1[3]){
					// With moves remaining, all four slots at or above target end the stage early
					// as won. For example, targets 10, 8, 0, 0 with counts 10, 9, 0, 0 succeed
					// even with moves left.
					if(!SuccessBoard.activeSelf){
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
					}
					return true;
				}
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OB")
			{
				// OB checks slot 0 and the boxes. An early win needs BoxPanelCount to be exactly
				// 0, while at zero moves any count above 0 fails. For example, MoveCount 0 with
				// BoxPanelCount 1 and slot 0 complete still fails.
				if (m_moveCheck.MoveCount <= 0)
				{
					if(BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]){
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
								StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if(!SuccessBoard.activeSelf && BoxPanelCount == 0 && DesCount1[0] >= MissionCount1[0]){
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOB")
			{
				// OOB checks slots 0 and 1 plus the boxes, which must be at 0 or below.
				if (m_moveCheck.MoveCount <= 0)
				{
					if(BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if(!SuccessBoard.activeSelf && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1])
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SSBDS")
			{	
				// SSBDS checks slots 0, 1 and 3 plus the boxes. Slot 2 is not part of this rule.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if(!SuccessBoard.activeSelf && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[3] >= MissionCount1[3])
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOOB")
			{
				// OOOB checks slots 0 to 2 plus the boxes; the early win again needs exactly 0
				// boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[2] < MissionCount1[2])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && BoxPanelCount == 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OI" || MonoSingleton<LevelManager>.inst.GameType == "SISS")
			{
				// OI and SISS check slot 0 plus the ice.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SIDSS")
			{
				// SIDSS checks slots 0 and 2 plus the ice.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[2] < MissionCount1[2])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[2] >= MissionCount1[2]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
			{
				// SIDWSS checks slots 0 and 2 plus both the ice and the web panels.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[2] < MissionCount1[2] || WebPanelCount > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[2] >= MissionCount1[2] && WebPanelCount <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOI")
			{
				// OOI checks slots 0 and 1 plus the ice.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SSIDS")
			{
				// SSIDS checks slots 0, 1 and 3 plus the ice.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOOI")
			{
				// OOOI checks slots 0 to 2 plus the ice.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[2] < MissionCount1[2])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OBI")
			{
				// OBI checks slot 0 plus both the ice and the boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SBIDSS")
			{
				// SBIDSS checks slots 0 and 3 plus the ice and the boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(IcePanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OW" || MonoSingleton<LevelManager>.inst.GameType == "SW")
			{
				// OW and SW check slot 0 plus the web panels.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || DesCount1[0] < MissionCount1[0])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && DesCount1[0] >= MissionCount1[0]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOOW" || MonoSingleton<LevelManager>.inst.GameType == "SSOW")
			{
				// OOOW and SSOW check slots 0 to 2 plus the web panels.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[2] < MissionCount1[2])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OWB" || MonoSingleton<LevelManager>.inst.GameType == "SWB" || MonoSingleton<LevelManager>.inst.GameType == "SWBS")
			{
				// OWB, SWB and SWBS check slot 0 plus the web panels and the boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "SWBSD")
			{
				// SWBSD checks slots 0 and 3 plus the web panels and the boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]|| DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OBWT")
			{
				// Treasures still missing are WinningConditions' numOfTreasures[0] minus
				// treasuresCollected[0]. For example, 3 to find with 1 collected gives 2, which
				// blocks success. OBWT also needs slot 0, no web panels and no boxes.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OITW")
			{
				// OITW needs slot 0, no web, no ice and no treasure of kind 0 left, with t
				// computed as in OBWT.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOWB" || MonoSingleton<LevelManager>.inst.GameType == "SOWB")
			{
				// OOWB and SOWB check slots 0 and 1 plus the web panels and the boxes.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 &&DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OTT" || MonoSingleton<LevelManager>.inst.GameType == "OTTSS")
			{
				// Two treasure kinds, indices 0 and 1, must both be fully collected. OTT and OTTSS
				// add only slot 0.
				int t1 = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];
				int t2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] - gm.GetComponent<WinningConditions>().treasuresCollected[1];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || t1 > 0 || t2 > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && t1 <= 0 && t2 <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}		
			else if(MonoSingleton<LevelManager>.inst.GameType == "OTTSSD")
			{
				// OTTSSD checks both treasure kinds plus slots 0 and 3.
				int t1 = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];
				int t2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] - gm.GetComponent<WinningConditions>().treasuresCollected[1];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || t1 > 0 || t2 > 0 || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && t1 <= 0 && t2 <= 0 && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}	
			else if(MonoSingleton<LevelManager>.inst.GameType == "SSTD" || MonoSingleton<LevelManager>.inst.GameType == "SSTDS")
			{
				// SSTD and SSTDS check slots 0, 1 and 3 plus treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || t > 0 || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && t <= 0 && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOTT" || MonoSingleton<LevelManager>.inst.GameType == "SSTT")
			{
				// OOTT and SSTT check slots 0 and 1 plus both treasure kinds.
				int t1 = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];
				int t2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] - gm.GetComponent<WinningConditions>().treasuresCollected[1];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || t1 > 0 || t2 > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if(!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && t1 <= 0 && t2 <= 0)
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOOT" || MonoSingleton<LevelManager>.inst.GameType == "SSST")
			{
				// OOOT and SSST check slots 0 to 2 plus treasure kind 0.
				int t1 = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[2] < MissionCount1[2] || t1 > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2] && t1 <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "SSSD")
			{
				// SSSD checks all four slots and no panels or treasures. Unlike GetTypeGame,
				// EventOff runs only in the branch that starts a board.
				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || DesCount1[2] < MissionCount1[2] || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2] && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}
			else if(MonoSingleton<LevelManager>.inst.GameType == "OBT" || MonoSingleton<LevelManager>.inst.GameType == "SBTSS")
			{
				// OBT and SBTSS check slot 0, the boxes and treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || BoxPanelCount > 0 || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && BoxPanelCount <= 0 && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}		
			else if(MonoSingleton<LevelManager>.inst.GameType == "SBTSSD")
			{
				// SBTSSD adds slot 3 to the OBT rule.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || BoxPanelCount > 0 || t > 0 || DesCount1[3] < MissionCount1[3])
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && BoxPanelCount <= 0 && t <= 0 && DesCount1[3] >= MissionCount1[3]) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}						
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOBT" || MonoSingleton<LevelManager>.inst.GameType == "SSBTS")
			{
				// OOBT and SSBTS check slots 0 and 1, the boxes and treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || BoxPanelCount > 0 || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && BoxPanelCount <= 0 && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "OIT" || MonoSingleton<LevelManager>.inst.GameType == "SITSS")
			{
				// OIT and SITSS check slot 0, the ice and treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || IcePanelCount > 0 || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && IcePanelCount <= 0 && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "OOIT" || MonoSingleton<LevelManager>.inst.GameType == "SSITS" || MonoSingleton<LevelManager>.inst.GameType == "SSITSS")
			{
				// OOIT, SSITS and SSITSS check slots 0 and 1, the ice and treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] || IcePanelCount > 0 || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1] && IcePanelCount <= 0 && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}			
			else if(MonoSingleton<LevelManager>.inst.GameType == "OBIT" || MonoSingleton<LevelManager>.inst.GameType == "SBITSSS")
			{
				// OBIT and SBITSSS check slot 0, the boxes, the ice and treasure kind 0.
				int t = gm.GetComponent<WinningConditions>().numOfTreasures[0] - gm.GetComponent<WinningConditions>().treasuresCollected[0];

				if(m_moveCheck.MoveCount <= 0)
				{
					if(DesCount1[0] < MissionCount1[0] || BoxPanelCount > 0 || IcePanelCount > 0 || t > 0)
					{
						isEnd = true;
						MonoSingleton<CurrentITEM>.inst.EventOff();
						StartCoroutine("FailBoardOn");
						return true;
					}
					else {
						if(!SuccessBoard.activeSelf){
							isEnd = true;
							MonoSingleton<CurrentITEM>.inst.EventOff();
							StartCoroutine("SuccessBoardOn");
							return true;
						}
					}
				}
				else if( (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && BoxPanelCount <= 0 && IcePanelCount <= 0 && t <= 0) )
				{
					isEnd = true;
					MonoSingleton<CurrentITEM>.inst.EventOff();
					StartCoroutine("SuccessBoardOn");
					return true;
				}	
			}	
		}
		// Reached when isEnd is set, when no rule fired, or when GameType matches no branch. A
		// type with no branch here never ends the stage through this method.
		return false;
	}

	/// <summary>
	/// Leaves the stage. It saves DataSave, shows Loading, runs a garbage collection, waits 1 s and
	/// loads Scene asynchronously. Callers start it by name, passing the scene name as the string
	/// argument.
	/// </summary>
	private IEnumerator StartLoading(string Scene)
	{
		MonoSingleton<DataSave>.inst.GameSave();
		Loading.SetActive(true);
		
		System.GC.Collect();
		
		yield return new WaitForSeconds(1f);

		// Kept in the async field; the coroutine yields on the operation until the load finishes.
		async = Application.LoadLevelAsync(Scene);
		yield return async;

	}

	private AsyncOperation async;

	/// <summary>
	/// Blocks repeat taps on the navigation buttons. BtnBack, FailBack, NoSellBtn and a paid
	/// FailNextBtn set it and then load the Store scene. Nothing in this class sets it back to
	/// false.
	/// </summary>
	public bool DontTouch;

	/// <summary>
	/// Finishes a won stage and returns to the Store. A stage still in state 0 first advances
	/// ClearLevel by one, so only the first completion counts. The state is then set to 2, saved to
	/// PlayerPrefs and the server, and the Store loads after 0.1 s. SuccessBoardOn starts it after
	/// the money payout.
	/// </summary>
	public IEnumerator BtnBack(){
		if (DontTouch)
			yield break;
		
		DontTouch = true;
		
		Time.timeScale = 1;

		if (MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) == 0)
		{
			int Clear = MonoSingleton<DataSave>.inst.ClearLevel + 1;
			MonoSingleton<DataSave>.inst.SetClearLevel(Clear);

		}
		// PlayerPrefs.Save writes the local data before LormeroDataMan uploads it. Both happen
		// before the 0.1 s wait and the Store load.
		MonoSingleton<DataSave>.inst.SetStageState(MonoSingleton<DataSave>.inst.MissionContents, 2);
		PlayerPrefs.Save();
		
		LormeroDataMan.instance.SaveToServer();
		
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("StartLoading", "Store");
	}
	
	/// <summary>
	/// Button entry that starts FailBack by name.
	/// </summary>
	public void BtnFailX(){
		StartCoroutine("FailBack");
	}
	
	/// <summary>
	/// Leaves a lost stage for the Store without changing ClearLevel, stage state or stars.
	/// </summary>
	public IEnumerator FailBack(){
		if (DontTouch)
			yield break;
		
		DontTouch = true;
		Time.timeScale = 1;

		yield return new WaitForSeconds(0.1f);

		StartCoroutine("StartLoading", "Store");
	}
	
	/// <summary>
	/// Button entry that starts NoSellBtn by name.
	/// </summary>
	public void NoSellXBtn(){
		StartCoroutine("NoSellBtn");
	}
	
	/// <summary>
	/// Skips a lost stage for rubies or gold, priced by Stage() from _SkipRubyTable or
	/// SkipMoneyTable; for example, Stage() 14 costs 15 rubies or 10000 gold. When affordable, it
	/// advances ClearLevel, sets stage state 1, adds a zero-star record, updates the ranking,
	/// charges, saves and loads the Store. When short, it opens the matching popup and DontTouch
	/// stays false. Any other SelectPay does nothing.
	/// </summary>
	public IEnumerator FailNextBtn(string SelectPay){

		if (DontTouch)
			yield break;
		
		if (SelectPay == "Ruby")
		{
			int needRuby = _SkipRubyTable[MonoSingleton<LevelManager>.inst.Stage()];

			if (MonoSingleton<DataSave>.inst.RubyNum() >= needRuby)
			{
				DontTouch = true;
				
				// Unlike BtnBack, ClearLevel advances here without checking the stage's earlier
				// state.
				int Clear = MonoSingleton<DataSave>.inst.ClearLevel + 1;
				MonoSingleton<DataSave>.inst.SetClearLevel(Clear);
				
				MonoSingleton<DataSave>.inst.SetStageState(MonoSingleton<DataSave>.inst.MissionContents, 1);
				// A zero-star entry is added through StarAddData(0) whenever GetStarInfoCount() is
				// at most LevelNum.
				if (MonoSingleton<DataSave>.inst.GetStarInfoCount() <= LevelNum)
				{
					MonoSingleton<DataSave>.inst.StarAddData(0);
				}
				
				if (LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
				{
					int Score = MonoSingleton<DataSave>.inst.AllStarCheck();
					LormeroRanking.instance.SetScore(Score, 0);
				}

				// FastRubyChange deducts the cost, and RubyMove animates that many rubies from the
				// ruby display toward a fixed point. TDGAItem.OnPurchase logs the skip with the
				// same amount.
				MonoSingleton<RubyInfo>.inst.FastRubyChange(-needRuby, false);
				MonoSingleton<RubyInfo>.inst.RubyMove(needRuby, MonoSingleton<RubyInfo>.inst.transform.position, new Vector3(5f, -3.82f, -3f));
				TDGAItem.OnPurchase("SkipStage", 1, needRuby);

				PlayerPrefs.Save();
				
				LormeroDataMan.instance.SaveToServer();
				
				yield return new WaitForSeconds(0.1f);
				StartCoroutine("StartLoading", "Store");
			}
			else
			{
				// Short of rubies: InAppBoardOn opens, and nothing is charged or saved.
				MonoSingleton<DataSave>.inst.InAppBoardOn();	
			}
		}
		else if (SelectPay == "Gold")
		{
			int needGold = SkipMoneyTable[MonoSingleton<LevelManager>.inst.Stage()];

			if (MonoSingleton<DataSave>.inst.MoneyNum() >= needGold)
			{
				DontTouch = true;
				int Clear = MonoSingleton<DataSave>.inst.ClearLevel + 1;
				MonoSingleton<DataSave>.inst.SetClearLevel(Clear);
				
				MonoSingleton<DataSave>.inst.SetStageState(MonoSingleton<DataSave>.inst.MissionContents, 1);
				if (MonoSingleton<DataSave>.inst.GetStarInfoCount() <= LevelNum)
				{
					MonoSingleton<DataSave>.inst.StarAddData(0);
				}
				
				if (LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
				{
					int Score = MonoSingleton<DataSave>.inst.AllStarCheck();
					LormeroRanking.instance.SetScore(Score, 0);
				}

				MonoSingleton<MoneyInfo>.inst.MoneyChange(-needGold);
				
				// The coin animation always uses 10 coins, whatever the gold price.
				StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, MonoSingleton<MoneyInfo>.inst.transform.position, new Vector3(5f, -3.82f, -3f)));
				
				PlayerPrefs.Save();
				LormeroDataMan.instance.SaveToServer();
				
				yield return new WaitForSeconds(0.1f);
				StartCoroutine("StartLoading", "Store");
			}
			else
			{
				// Short of gold: GoldPopUp opens, and nothing is charged or saved.
				MonoSingleton<DataSave>.inst.GoldPopUp();
			}
		}
	}
	
	/// <summary>
	/// Keeps the win without selling. It advances ClearLevel unless the stage is already in state
	/// 1, sets state 1, rates the stars from the moves left, updates the ranking and saves before
	/// loading the Store.
	/// </summary>
	public IEnumerator NoSellBtn(){
		if (DontTouch)
			yield break;
		
		DontTouch = true;
		if (MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) != 1)
		{
			int Clear = MonoSingleton<DataSave>.inst.ClearLevel + 1;
			MonoSingleton<DataSave>.inst.SetClearLevel(Clear);
	
		}
		MonoSingleton<DataSave>.inst.SetStageState(MonoSingleton<DataSave>.inst.MissionContents, 1);


		// Star rating from moves left: 6 or more give 3 stars, 3 to 5 give 2, and fewer give 1.
		// For example, 4 moves left earn 2 stars. SuccessBoardOn and SellCloth use the same
		// thresholds.
		int i_StarCount = 0;
		int i_Moves = m_moveCheck.MoveCount;

		if (i_Moves >= 6)
		{
			i_StarCount = 3;
		}
		else if (i_Moves >= 3)
		{
			i_StarCount = 2;
		}
		else
		{
			i_StarCount = 1;
		}

		// When a record exists for this level, at index LevelNum - 1, it is only ever raised;
		// otherwise StarAddData adds one. For example, a stored 3 stays 3 after a 1-star replay.
		if (MonoSingleton<DataSave>.inst.GetStarInfoCount() >= LevelNum)
		{
			if (MonoSingleton<DataSave>.inst.GetStarCount(LevelNum -1) < i_StarCount)
			{
				MonoSingleton<DataSave>.inst.SetStarCount(LevelNum -1, i_StarCount);
			}
		}
		else
		{
			MonoSingleton<DataSave>.inst.StarAddData(i_StarCount);
		}

		// The ranking score is the star total from AllStarCheck. It is sent only while the Lormero
		// login has succeeded.
		if (LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
		{
			int Score = MonoSingleton<DataSave>.inst.AllStarCheck();
			LormeroRanking.instance.SetScore(Score, 0);
		}

		PlayerPrefs.Save();
		LormeroDataMan.instance.SaveToServer();
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("StartLoading", "Store");
	}
	
	/// <summary>
	/// Replays the stage, adding one to m_AdOnCount on every call, including calls that end in the
	/// gold popup. Level 1 reloads GameScene for free. Any other level costs DataSave.BuyCloth
	/// gold, animates 15 coins away, waits 0.4 s and loads a scene. When gold is short, the popup
	/// opens and Time.timeScale is left unchanged.
	/// </summary>
	private IEnumerator BtnRe(){
		MonoSingleton<DataSave>.inst.m_AdOnCount++;
		
		if (MonoSingleton<LevelManager>.inst.Level() == 1){
			Time.timeScale = 1;
			yield return new WaitForSeconds(0.2f);
			StartCoroutine("StartLoading", "GameScene");
		}
		else{
			if (MonoSingleton<DataSave>.inst.BuyCloth <= MonoSingleton<DataSave>.inst.MoneyNum()){
				Time.timeScale = 1;
				
				MonoSingleton<MoneyInfo>.inst.MoneyChange(-MonoSingleton<DataSave>.inst.BuyCloth);
				StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 50f, new Vector3(-0.2f, -18f, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 50f)));
				yield return new WaitForSeconds(0.4f);
				// The split is by Level(): 273 and above load GameScene2, and lower levels load
				// GameScene.
				if (MonoSingleton<LevelManager>.inst.Level() >= 273)
				{
					StartCoroutine("StartLoading", "GameScene2");
				}
				else
				{
					StartCoroutine("StartLoading", "GameScene");
				}
			}
			else{
				MonoSingleton<DataSave>.inst.GoldPopUp();
			}
		}
	}
	
	/// <summary>
	/// Forwards a move to the Moves component's MoveChange.
	/// </summary>
	public void MoveCheck(){
		m_moveCheck.MoveChange();
	}
	
	/// <summary>
	/// Shows the loss after a 1 s pause. Before the pause, it logs the fail for the next uncleared
	/// level, clears CurPlayLevel, counts a retry, hides DDungReplay, stops the mouse and sends the
	/// spider up. After the pause, if every visible slot's check mark is on, it starts
	/// SuccessBoardOn instead, since pieces landing in that second can complete the goals.
	/// Otherwise it plays the fail clip and shows the boards.
	/// </summary>
	private IEnumerator FailBoardOn(){

		Debug.Log("* Game Stage Fail : " + LevelNum);
		
		if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel + 1)
			MonoSingleton<TalkingDataMgr>.inst.SendStageFail(LevelNum);
	
		PlayerPrefs.SetInt("CurPlayLevel", 0);
		LormeroSocial.instance.SetValue("CurPlayLevel", "0", LocalOrOnline._Both);

		// iRetryCount_ counts fails on the next uncleared level only. SuccessBoardOn sends it in
		// its log and then resets it to 0.
		if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel + 1)
			MonoSingleton<DataSave>.inst.iRetryCount_++;
		
		DDungReplay.SetActive(false);
		
		mouseOff();
		spiderOff();
		yield return new WaitForSeconds(1);

		// Only the first MissionObjectNum check marks are consulted. Any other value skips this
		// test, and the fail board always shows.
		switch(MonoSingleton<LevelManager>.inst.MissionObjectNum)
		{
			case 1:
				if(MissionCheck[0].activeSelf)
					{
						StartCoroutine("SuccessBoardOn");
						yield break;
					}
				break;
			case 2:
				if(MissionCheck[0].activeSelf && MissionCheck[1].activeSelf)
					{
						StartCoroutine("SuccessBoardOn");
						yield break;
					}
				break;
			case 3:
				if(MissionCheck[0].activeSelf && MissionCheck[1].activeSelf && MissionCheck[2].activeSelf)
					{
						StartCoroutine("SuccessBoardOn");
						yield break;
					}
				break;
			case 4:
				if(MissionCheck[0].activeSelf && MissionCheck[1].activeSelf && MissionCheck[2].activeSelf && MissionCheck[3].activeSelf)
					{
						StartCoroutine("SuccessBoardOn");
						yield break;
					}
				break;
		}

		MonoSingleton<CurrentITEM>.inst.EventOff();
		
		MonoSingleton<DDungAnim>.inst.DFail();
		
		audio.clip = failaudio;
		audio.loop = false;
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.Play();
		
		BlackBG.SetActive(true);
		FailBoard.SetActive(true);

		// The NEXT button is found by its path under "Result Board-Failed". FailBoard was
		// activated just before this, which GameObject.Find needs, because it finds only active
		// objects. The button is hidden unless the stage state is 0.
		if (GameObject.Find("Result Board-Failed/NEXTBtn") != null)
		{
			GameObject FailNextBtnObject = null;
			FailNextBtnObject = GameObject.Find("Result Board-Failed/NEXTBtn");

			if (MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) != 0)
			{
				FailNextBtnObject.SetActive(false);
			}
		}

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			FailBoard.audio.Play();
		
		// Waits the fail clip's full length before bgm returns. The restart depends on b_BGX,
		// while the other sounds here depend on b_SBGX.
		yield return new WaitForSeconds(failaudio.length);
		
		audio.clip = bgm;
		audio.loop= true;

		if (!MonoSingleton<DataSave>.inst.b_BGX) 
			audio.Play();
	}
	
	/// <summary>
	/// Shows the win. It clears CurPlayLevel, logs the next uncleared level with its retry count,
	/// sets doll event points, and stops the mouse and spider. A state-2 stage also loses its sell
	/// and exit buttons and gets its stars recorded. After 1 s it shows SuccessBoard with paper
	/// effects and the success clip, then restores bgm. A state-2 stage is then paid SelectMoney
	/// and sent to the Store through BtnBack.
	/// </summary>
	private IEnumerator SuccessBoardOn(){
		Debug.Log("* Game Stage Success : " + LevelNum);

		PlayerPrefs.SetInt("CurPlayLevel", 0);
		LormeroSocial.instance.SetValue("CurPlayLevel", "0", LocalOrOnline._Both);

		// iHelpQuestTodayCount_ goes up by one per win while it is below 10, so it stops at 10.
		if (MonoSingleton<DataSave>.inst.iHelpQuestTodayCount_ < 10)
			MonoSingleton<DataSave>.inst.iHelpQuestTodayCount_++;
		
		if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel + 1)
		{
			Hashtable cJson = new Hashtable();

			// The log carries LogType, the device's unique identifier, the level and the retry
			// count, and is sent through BraroRa.Utils.SendLog.
			cJson.Add("LogType", "StageRetry");
			cJson.Add("UDID", SystemInfo.deviceUniqueIdentifier);
			cJson.Add("Level", LevelNum);
			cJson.Add("Retry", MonoSingleton<DataSave>.inst.iRetryCount_);
			BraroRa.Utils.SendLog(cJson);

			MonoSingleton<TalkingDataMgr>.inst.SendLevel(LevelNum);
			MonoSingleton<TalkingDataMgr>.inst.SendStageSuccess(LevelNum);

			MonoSingleton<DataSave>.inst.iRetryCount_ = 0;
		}

		// Doll event points grow by 5 per hundred levels: levels 1 to 100 give 5, 101 to 200 give
		// 10, and 250 gives 15. A stage whose state is not 0 gets half, rounded up, so 5 becomes
		// 3, 10 becomes 5 and 15 becomes 8.
		MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = ((LevelNum - 1) / 100 + 1) * 5;

		if (MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) != 0)
		{
			MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = (MonoSingleton<DataSave>.inst.iGainDollEventPoint_ + 1) / 2;
		}
		
		DDungReplay.SetActive(false);
		mouseOff();
		spiderOff();

		// A stage already in state 2, which BtnBack writes, gets no sell choice. Its sell and exit
		// buttons are removed and its star record is updated right away with the shared
		// thresholds.
		if(MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) == 2){
			SellBtn.SetActive(false);
			
			ExitSuccessBtn.SetActive(false);
			
			int i_StarCount = 0;
			int i_Moves = m_moveCheck.MoveCount;

			if (i_Moves >= 6)
			{
				i_StarCount = 3;
			}
			else if (i_Moves >= 3)
			{
				i_StarCount = 2;
			}
			else
			{
				i_StarCount = 1;
			}

			if (MonoSingleton<DataSave>.inst.GetStarInfoCount() >= LevelNum)
			{
				if (MonoSingleton<DataSave>.inst.GetStarCount(LevelNum -1) < i_StarCount)
				{
					MonoSingleton<DataSave>.inst.SetStarCount(LevelNum -1, i_StarCount);
				}
			}
			else
			{
				MonoSingleton<DataSave>.inst.StarAddData(i_StarCount);
			}

			if (LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
			{
				int Score = MonoSingleton<DataSave>.inst.AllStarCheck();
				LormeroRanking.instance.SetScore(Score, 0);
			}
		}
		
		print(string.Format("Current clear level {0}", MonoSingleton<DataSave>.inst.ClearLevel));
		
		yield return new WaitForSeconds(1f);

		MonoSingleton<CurrentITEM>.inst.EventOff();
		// Hides whichever of DesNum[0] or DesNum[1] is active, checking index 0 first and hiding
		// at most one.
		if(DesNum[0].gameObject.activeSelf){
			DesNum[0].gameObject.SetActive(false);
		}else if(DesNum[1].gameObject.activeSelf){
			DesNum[1].gameObject.SetActive(false);
		}
		MonoSingleton<DDungAnim>.inst.DSuccess();
		
		audio.clip = successadio;
		audio.loop = false;
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.Play();

		BlackBG.SetActive(true);
		
		SDDUNG.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());
		SuccessBoard.SetActive(true);
		LevelUpText.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		// Three paper effects from Resources appear 0.2, 0.6 and 1.0 s after the board opens,
		// placed at offsets from SuccessBoard's position.
		Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sZ(-10f), Quaternion.identity);
		yield return new WaitForSeconds(0.4f);
		Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sXZ(2f, -10f), Quaternion.identity);
		yield return new WaitForSeconds(0.4f);
		Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sXYZ(-1.5f, 2f, -10f), Quaternion.identity);

		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			SuccessBoard.audio.Play();

		// Waits one second less than the success clip before bgm comes back, and as with the fail
		// board the restart depends on b_BGX.
		yield return new WaitForSeconds(successadio.length - 1);
		
		audio.clip = bgm;
		audio.loop= true;
		if (!MonoSingleton<DataSave>.inst.b_BGX) 
			audio.Play();


		// SellBtn was hidden above for state 2, so this branch runs for every state-2 stage. The
		// sell count counts down, SelectMoney is added with a 15-coin animation, and after 1 s
		// BtnBack saves and leaves.
		if (MonoSingleton<DataSave>.inst.GetStageState(MonoSingleton<DataSave>.inst.MissionContents) == 2 && !SellBtn.activeSelf){
			SellCount.CountDown();
			MonoSingleton<MoneyInfo>.inst.MoneyChange(MonoSingleton<DataSave>.inst.SelectMoney);
				
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, new Vector3(-0.2f, -10f, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 50f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 50f));
			yield return new WaitForSeconds(1);
			
			StartCoroutine("BtnBack");
		}
	}
	
	/// <summary>
	/// Sell choice on the success board, ignored while b_BuyShopping is set. It records stars with
	/// the same move thresholds as NoSellBtn, updates the ranking, hides the particle and level-up
	/// text, and hands the sale to DataSave.ClothSell. It does not change ClearLevel or the stage
	/// state itself.
	/// </summary>
	private void SellCloth(){
		if (MonoSingleton<DataSave>.inst.b_BuyShopping)
		{
			return;
		}
		
		int i_StarCount = 0;
		int i_Moves = m_moveCheck.MoveCount;

		if (i_Moves >= 6)
		{
			i_StarCount = 3;
		}
		else if (i_Moves >= 3)
		{
			i_StarCount = 2;
		}
		else
		{
			i_StarCount = 1;
		}

		if (MonoSingleton<DataSave>.inst.GetStarInfoCount() >= LevelNum)
		{
			if (MonoSingleton<DataSave>.inst.GetStarCount(LevelNum -1) < i_StarCount)
			{
				MonoSingleton<DataSave>.inst.SetStarCount(LevelNum -1, i_StarCount);
			}
		}
		else
		{
			MonoSingleton<DataSave>.inst.StarAddData(i_StarCount);
		}

		if (LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Success)
		{
			int Score = MonoSingleton<DataSave>.inst.AllStarCheck();
			LormeroRanking.instance.SetScore(Score, 0);
		}
		ParticleObject.SetActive(false);
		LevelUpText.SetActive(false);
		
		MonoSingleton<DataSave>.inst.ClothSell();
	}

	public AudioClip BtnClickClip;
	public AudioClip TextAudioClip;

	/// <summary>
	/// Plays the click clip once through PlayOneShot, on top of whatever the main AudioSource is
	/// playing, unless b_SBGX is set.
	/// </summary>
	public void BtnClick(){
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.PlayOneShot(BtnClickClip);
	}
	
	/// <summary>
	/// Same one-shot pattern for TextAudioClip, also silent while b_SBGX is set.
	/// </summary>
	public void TextAudio(){
		if (!MonoSingleton<DataSave>.inst.b_SBGX) 
			audio.PlayOneShot(TextAudioClip);

	}

	/// <summary>
	/// Shows the reset panel with the stage's sprite on RDDUNG. ResetBoardOff hides the same two
	/// objects.
	/// </summary>
	private void ResetBoardOn(){
		RDDUNG.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());
	
		Reset.gameObject.SetActive(true);
		ResetBack.SetActive(true);
	}
	
	public void ResetBoardOff(){
		ResetBack.SetActive(false);
		Reset.gameObject.SetActive(false);

	}
	
	/// <summary>
	/// Hidden by both result coroutines before their 1 s pause.
	/// </summary>
	public GameObject DDungReplay;
	public GameObject Reset;
	public GameObject ResetBack;
	
	/// <summary>
	/// replaySprite and playSprite get the sprites named by BraroRa.Lang.GetFileName in Start.
	/// </summary>
	public tk2dSprite replaySprite;
	public tk2dSprite playSprite;

	/// <summary>
	/// Plays the click sound and shows the MainObject child of the object named "SKIP".
	/// GameObject.Find must locate an active object with that name, or the FindChild call fails.
	/// </summary>
	private void SkipEvent()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	
		GameObject.Find("SKIP").transform.FindChild("MainObject").gameObject.SetActive(true);
	}

	/// <summary>
	/// Holds the TutoItem instance that Start creates on levels 2 to 4 when the previous stage
	/// state is 0. Otherwise it keeps whatever value it was given in the Inspector.
	/// </summary>
	public GameObject TutoManager;
}
