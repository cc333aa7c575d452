/*
 * Shows a level's mission panel: the level number, up to four goal slots, each with a character
 * sprite and a two-digit target, and each slot's current progress. Awake runs once and copies the
 * targets and sprite choices from the LevelManager singleton into the m_iMissionNum fields. Unity
 * calls Awake before the first OnEnable, so those targets are in place when progress is first
 * compared. Each OnEnable reads LevelManager's GameType string to choose, slot by slot, where
 * progress comes from in GameManager1. It writes that progress into the m_iDestroyNum fields,
 * swaps a met slot's board for its success image, and redraws the progress digits.
 */
using UnityEngine;

public class MissionTest : MonoBehaviour {

	public tk2dTextMesh LvText;
	
	//Mission Number
	public GameObject[] MissionObject;
	
	//Board
	public GameObject[] MissionBoard;
	//Success
	public GameObject[] MissionSuccess;
	
	//1칸 미션
	public tk2dSprite mission1;
	/// <summary>
	/// Progress for the first slot, written by OnEnable. Every GameType branch writes it, but an
	/// unlisted GameType leaves it at whatever it held before, including a value set in the scene.
	/// </summary>
	public int m_iDestroyNum1;
	/// <summary>
	/// Target for the first slot, copied from MissionMatchCount[0] in Awake and compared with
	/// m_iDestroyNum1 on each OnEnable; Awake never reloads it after the first call.
	/// </summary>
	public int m_iMissionNum1;
	/// <summary>
	/// Progress digit sprites: element 0 shows the ones digit and element 1 the tens digit, which
	/// is switched off while progress is below 10. Both elements must be assigned, because OnEnable
	/// writes to both.
	/// </summary>
	public tk2dSprite[] DestroyNum1;
	/// <summary>
	/// Target digit sprites with the same two-element layout as DestroyNum1, but their names are
	/// looked up with a "b" suffix instead of "g".
	/// </summary>
	public tk2dSprite[] GoalNum1;

	//2칸 미션
	public tk2dSprite mission2;
	/// <summary>
	/// Same roles as the first slot's fields, for the second slot; the third and fourth slots
	/// repeat the pattern with indexes 2 and 3 of the LevelManager and GameManager1 arrays.
	/// </summary>
	public int m_iDestroyNum2;
	public int m_iMissionNum2;
	public tk2dSprite[] DestroyNum2;
	public tk2dSprite[] GoalNum2;
	
	//3칸 미션
	public tk2dSprite mission3;
	public int m_iDestroyNum3;
	public int m_iMissionNum3;
	public tk2dSprite[] DestroyNum3;
	public tk2dSprite[] GoalNum3;
	
	//4칸 미션
	public tk2dSprite mission4;
	public int m_iDestroyNum4;
	public int m_iMissionNum4;
	public tk2dSprite[] DestroyNum4;
	public tk2dSprite[] GoalNum4;
	
	//미션스프라이트넘버
	int[] SpriteNum = {18,6,0,12,9,15,3,21, 38,40,27,42,46,60};
	
	void Start () {
	
	}
	
	/// <summary>
	/// Level data is read only here, so the goal digits and character sprites reflect the level as
	/// it stood when this component woke. Later showings refresh only the progress side, in
	/// OnEnable.
	/// </summary>
	void Awake()
	{		
		//레벨숫자
		Extensions.SetText(LvText, MonoSingleton<LevelManager>.inst.Level().ToString());
		//미션 갯수에 따라 미션 이미지 생성
		switch(MonoSingleton<LevelManager>.inst.MissionObjectNum)
		{
		// MissionObjectNum sets how many slots, counted from the first, are visible. A value
		// outside 1 to 4 matches no case and leaves every slot in the active state it had in the
		// scene.
		case 1 : 
			MissionObject[0].SetActive(true);
			MissionObject[1].SetActive(false);
			MissionObject[2].SetActive(false);
			MissionObject[3].SetActive(false);
			break;
		case 2 : 
			MissionObject[0].SetActive(true);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(false);
			MissionObject[3].SetActive(false);
			break;
		case 3 : 
			MissionObject[0].SetActive(true);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(true);
			MissionObject[3].SetActive(false);
			break;
		case 4 : 
			MissionObject[0].SetActive(true);
			MissionObject[1].SetActive(true);
			MissionObject[2].SetActive(true);
			MissionObject[3].SetActive(true);
			break;
		}
		
		//매칭 카운트 별로 목표값 생성
		m_iMissionNum1 = MonoSingleton<LevelManager>.inst.MissionMatchCount[0];
		// All four targets are copied whatever MissionObjectNum is, so MissionMatchCount needs at
		// least four entries even for a one-slot level.
		m_iMissionNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1];
		m_iMissionNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2];
		m_iMissionNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3];
		
		//매칭 캐릭터 별로 목표값의 캐릭터 이미지 생성
		mission1.spriteId =  SpriteNum[MonoSingleton<LevelManager>.inst.MissionMatchSprite[0]];
		mission2.spriteId =  SpriteNum[MonoSingleton<LevelManager>.inst.MissionMatchSprite[1]];
		mission3.spriteId =  SpriteNum[MonoSingleton<LevelManager>.inst.MissionMatchSprite[2]];
		mission4.spriteId =  SpriteNum[MonoSingleton<LevelManager>.inst.MissionMatchSprite[3]];
		

			// Names are a digit followed by "b": a target of 27 gives "7b" for element 0 from 27 %
			// 10 and "2b" for element 1 from 27 / 10.
			GoalNum1[0].spriteId = GoalNum1[0].GetSpriteIdByName(
				(m_iMissionNum1 % 10).ToString() + "b");
			GoalNum1[1].spriteId = GoalNum1[1].GetSpriteIdByName(
				(m_iMissionNum1 / 10).ToString() + "b");
			
			GoalNum2[0].spriteId = GoalNum2[0].GetSpriteIdByName(
				(m_iMissionNum2 % 10).ToString() + "b");
			GoalNum2[1].spriteId = GoalNum2[1].GetSpriteIdByName(
				(m_iMissionNum2 / 10).ToString() + "b");
			
			GoalNum3[0].spriteId = GoalNum3[0].GetSpriteIdByName(
				(m_iMissionNum3 % 10).ToString() + "b");
			GoalNum3[1].spriteId = GoalNum3[1].GetSpriteIdByName(
				(m_iMissionNum3 / 10).ToString() + "b");
			
			GoalNum4[0].spriteId = GoalNum4[0].GetSpriteIdByName(
				(m_iMissionNum4 % 10).ToString() + "b");
			GoalNum4[1].spriteId = GoalNum4[1].GetSpriteIdByName(
				(m_iMissionNum4 / 10).ToString() + "b");
			
			// The tens sprite is switched off below 10, so a target of 7 shows only "7b" and no
			// leading "0b". It is switched back on explicitly at 10 or more, so the scene's
			// starting state does not matter.
			if(m_iMissionNum1 < 10)
				GoalNum1[1].gameObject.SetActive(false);
			else
				GoalNum1[1].gameObject.SetActive(true);
			
			if(m_iMissionNum2 < 10)
				GoalNum2[1].gameObject.SetActive(false);
			else
				GoalNum2[1].gameObject.SetActive(true);
			
			if(m_iMissionNum3 < 10)
				GoalNum3[1].gameObject.SetActive(false);
			else
				GoalNum3[1].gameObject.SetActive(true);
			
			if(m_iMissionNum4 < 10)
				GoalNum4[1].gameObject.SetActive(false);
			else
				GoalNum4[1].gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Unity calls this every time the panel is enabled, so progress is read again from
	/// GameManager1 on each showing rather than tracked here between showings.
	/// </summary>
	void OnEnable()
	{		
		//미션달성시
		if(MonoSingleton<LevelManager>.inst.GameType == "GetTypeGame")
		{
			// DesCount1 entries are used as they are for slots whose goal is a plain count,
			// indexed by the slot position.
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OB")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			// Panel goals measure progress as target minus the panels still left. With a target of
			// 12 and BoxPanelCount 5, progress reads 7 and the slot is not met. With 0 boxes left
			// it reads 12, equal to the target, so the slot counts as met.
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOB")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SSBDS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOOB")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OI" || MonoSingleton<LevelManager>.inst.GameType == "SISS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			// Ice slots use the same target-minus-remaining rule, through IcePanelCount. The OI
			// and SISS types share this branch.
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.IcePanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SIDSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			// Web panels follow the same rule through WebPanelCount. In this type the second slot
			// subtracts ice and the fourth subtracts web, so a panel counter is tied to a slot
			// only by the GameType branch.
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.WebPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOI")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SSIDS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOOI")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.IcePanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OBI")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			// A single type can subtract two different panel counts: here the second slot is
			// measured against boxes and the third against ice, each from its own
			// MissionMatchCount entry.
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SBIDSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SBID")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OW" || MonoSingleton<LevelManager>.inst.GameType == "SW")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.WebPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOOW" || MonoSingleton<LevelManager>.inst.GameType == "SSOW")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.WebPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OWB" || MonoSingleton<LevelManager>.inst.GameType == "SWB" || MonoSingleton<LevelManager>.inst.GameType == "SWBS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.WebPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SWBSD")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.WebPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOWB" || MonoSingleton<LevelManager>.inst.GameType == "SOWB")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.WebPanelCount;
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OTT" || MonoSingleton<LevelManager>.inst.GameType == "OTTSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			// Treasure progress comes from the WinningConditions component on GameManager1's gm
			// object, fetched with GetComponent on every read. treasuresCollected[0] and [1] feed
			// two consecutive slots here.
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OTTSSD")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1];
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOTT" || MonoSingleton<LevelManager>.inst.GameType == "SSTT")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[1];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SSTD" || MonoSingleton<LevelManager>.inst.GameType == "SSTDW" || MonoSingleton<LevelManager>.inst.GameType == "SSTDS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			// In these types the fourth slot goes back to DesCount1[3] after one treasure slot.
			// Which counter feeds which slot is set only by the branch, not by the slot number.
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOOT" || MonoSingleton<LevelManager>.inst.GameType == "SSST")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SSSD")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.DesCount1[2];
			// The only branch in which all four slots read DesCount1 directly, with no panel or
			// treasure source.
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OBT" || MonoSingleton<LevelManager>.inst.GameType == "SBTSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "SBTSSD")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.DesCount1[3];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOBT" || MonoSingleton<LevelManager>.inst.GameType == "SSBTS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OIT" || MonoSingleton<LevelManager>.inst.GameType == "SITSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OITW")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum3 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
			m_iDestroyNum4 = MonoSingleton<LevelManager>.inst.MissionMatchCount[3] - MonoSingleton<GameManager1>.inst.WebPanelCount;
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OOIT" || MonoSingleton<LevelManager>.inst.GameType == "SSITS" || MonoSingleton<LevelManager>.inst.GameType == "SSITSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<GameManager1>.inst.DesCount1[1];
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OBIT" || MonoSingleton<LevelManager>.inst.GameType == "SBITSSS")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			// The second slot subtracts boxes, the third subtracts ice, and the fourth takes the
			// first treasure count, so three kinds of source mix in one panel.
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.IcePanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		if(MonoSingleton<LevelManager>.inst.GameType == "OBWT")
		{
			m_iDestroyNum1 = MonoSingleton<GameManager1>.inst.DesCount1[0];
			m_iDestroyNum2 = MonoSingleton<LevelManager>.inst.MissionMatchCount[1] - MonoSingleton<GameManager1>.inst.BoxPanelCount;
			m_iDestroyNum3 = MonoSingleton<LevelManager>.inst.MissionMatchCount[2] - MonoSingleton<GameManager1>.inst.WebPanelCount;
			m_iDestroyNum4 = MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().treasuresCollected[0];
		}
		
		//기물의 조각 별로 획득수와 미션(목표치)수를 대비하여 이미지 On/Off 하기
		//달성됐을시 미션 이미지 Off 미션성공 이미지 On
		if(m_iDestroyNum1 >= m_iMissionNum1)
		{
			// A met slot's board is switched off and its success image on. Nothing in this method
			// switches them back, so once the success image is shown it stays on even if a later
			// OnEnable reads lower progress.
			MissionBoard[0].SetActive(false);
			MissionSuccess[0].SetActive(true);
		}
		if(m_iDestroyNum2 >= m_iMissionNum2)
		{
			MissionBoard[1].SetActive(false);
			MissionSuccess[1].SetActive(true);
		}
		if(m_iDestroyNum3 >= m_iMissionNum3)
		{
			MissionBoard[2].SetActive(false);
			MissionSuccess[2].SetActive(true);
		}
		if(m_iDestroyNum4 >= m_iMissionNum4)
		{
			MissionBoard[3].SetActive(false);
			MissionSuccess[3].SetActive(true);
		}
		
		//1의 자리수를 이미지에 넣기
		if(m_iDestroyNum1 < 10)
			DestroyNum1[1].gameObject.SetActive(false);
		else
			DestroyNum1[1].gameObject.SetActive(true);
		
		// Progress digits use the "g" sprite set: 13 gives "3g" on element 0 from 13 % 10 and "1g"
		// on element 1 from 13 / 10.
		DestroyNum1[0].spriteId = DestroyNum1[0].GetSpriteIdByName(
			(m_iDestroyNum1 % 10).ToString() + "g");
		DestroyNum1[1].spriteId = DestroyNum1[1].GetSpriteIdByName(
			(m_iDestroyNum1 / 10).ToString() + "g");
		
		if(m_iDestroyNum2 < 10)
			DestroyNum2[1].gameObject.SetActive(false);
		else
			DestroyNum2[1].gameObject.SetActive(true);
		
		DestroyNum2[0].spriteId = DestroyNum2[0].GetSpriteIdByName(
			(m_iDestroyNum2 % 10).ToString() + "g");
		DestroyNum2[1].spriteId = DestroyNum2[1].GetSpriteIdByName(
			(m_iDestroyNum2 / 10).ToString() + "g");
		
		// The third slot's digits are redrawn even when the GameType branch did not write
		// m_iDestroyNum3, in which case the value it already held is shown.
		if(m_iDestroyNum3 < 10)
			DestroyNum3[1].gameObject.SetActive(false);
		else
			DestroyNum3[1].gameObject.SetActive(true);
		
		DestroyNum3[0].spriteId = DestroyNum3[0].GetSpriteIdByName(
			(m_iDestroyNum3 % 10).ToString() + "g");
		DestroyNum3[1].spriteId = DestroyNum3[1].GetSpriteIdByName(
			(m_iDestroyNum3 / 10).ToString() + "g");
		
		if(m_iDestroyNum4 < 10)
			DestroyNum4[1].gameObject.SetActive(false);
		else
			DestroyNum4[1].gameObject.SetActive(true);
		
		DestroyNum4[0].spriteId = DestroyNum4[0].GetSpriteIdByName(
			(m_iDestroyNum4 % 10).ToString() + "g");
		// All four slots are redrawn whatever MissionObjectNum is, so hidden slots still need both
		// elements of their DestroyNum arrays assigned, or these writes fail at run time.
		DestroyNum4[1].spriteId = DestroyNum4[1].GetSpriteIdByName(
			(m_iDestroyNum4 / 10).ToString() + "g");
	}
}
