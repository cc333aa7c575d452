/*
 * Drives one walking model on the runway. Start picks a random target piece type and shows the
 * required count. Walking animates the walk and times the mission board. MissionCountDown is
 * called for each collected item and counts down toward a clear. When the count hits zero,
 * MissionClear hides the board, refreshes the roulette through ModelWalking.inst and sends the
 * model off quickly. Either walk tween ends in WalkingPlus, which reports back to
 * ModelWalking.inst.
 */
using UnityEngine;
using System.Collections;

public class Model : MonoBehaviour {
	public GameObject MissionBoard;
	public int MissionCount;
	int ObjectNum;
	
	public tk2dSprite MissionObject;
	public tk2dSprite[] MissionNumSprite;
	
	public tk2dSpriteAnimator Eye;
	public tk2dSpriteAnimator mouth;
	
	public GameObject Head;
	public GameObject ModelObject;
	
	public AudioClip missionAudio;

	void Start () {
		MissionCount = 6;
		
		// Int Range excludes the upper bound, so ObjectNum runs from 0 to NumOfActiveType - 1;
		// MissionCountDown matches items against this index.
		ObjectNum = UnityEngine.Random.Range(0, ModelWalking.inst.RGameSystem.NumOfActiveType);
		MissionObject.spriteId = ModelWalking.inst.RGameSystem.pieceTypes[0].skin[ObjectNum].GetComponent<tk2dSprite>().spriteId;
		
		// Digit sprites are named by the digit followed by "g"; a count of 6 gives "6g" for the
		// units place.
		MissionNumSprite[0].spriteId = MissionNumSprite[0].GetSpriteIdByName(MissionCount % 10  + "g");
		
		// The tens digit is shown only for counts of 10 or more, so with the fixed start of 6 it
		// is hidden.
		if(MissionCount >= 10)
		{
			MissionNumSprite[1].gameObject.SetActive(true);
			MissionNumSprite[1].spriteId = MissionNumSprite[1].GetSpriteIdByName(MissionCount / 10  + "g");
		}
		else
		{
			MissionNumSprite[1].gameObject.SetActive(false);
		}
	}
	
	IEnumerator MissionClear()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			audio.Play();
		}
		
        LeanTween.rotateZ(Head, - 4, 0.3f).setLoopPingPong();
		mouth.renderer.enabled = true;
		mouth.Play();
		
		Instantiate(Resources.Load("paper"), MissionObject.transform.position.sZ(50), Quaternion.identity);
		yield return new WaitForSeconds(0.2f);
		
		MissionBoard.SetActive(false);
		
		ModelWalking.inst.ReflashRoulette();
		
		// Cancels tweens on the model's own object, including the 20-second walk started in
		// Walking, so WalkingPlus fires once, from the faster 1.5-second exit below.
		LeanTween.cancel(gameObject);
		LeanTween.moveX(this.gameObject, -20, 1.5f).setOnComplete(WalkingPlus);
	}
	
	void WalkingPlus()
	{
		ModelWalking.inst.WalkingModelCount++;
        ModelWalking.inst.RunwayEnd();
    }
	
	IEnumerator EyeEvent()
	{
		while(true)
		{
			Eye.renderer.enabled = true;
			// Int Range gives 0, 1 or 2, so "Eye" plays one time in three and "Eye2" two times in
			// three.
			if(UnityEngine.Random.Range(0, 3 ) > 1)
			{
				Eye.Play("Eye");
			}
			else
			{
				Eye.Play("Eye2");
			}
			yield return new WaitForSeconds(0.6f);
			Eye.renderer.enabled = false;
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 3.0f));
		}
	}
	
	public bool MissionCountDown(int item)
	{
		// Items are ignored while the board is hidden, both before Walking shows it and after
		// MissionClear or Walking hides it.
		if(MissionBoard.activeSelf == false){ return false; }
		
		if(ObjectNum == item)
		{
			MissionCount--;
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				audio.PlayOneShot(missionAudio);
			}
			
			LeanTween.scale(MissionObject.gameObject, Vector3.one * 0.8f, 0.1f).setRepeat(2).setLoopPingPong();
			
			Instantiate(ModelWalking.inst.pf_RunwayParticle,
			MissionObject.transform.position + 
			new Vector3(UnityEngine.Random.Range(-3.0f, 3.0f),
			UnityEngine.Random.Range(-2.0f, 1.0f), -1), Quaternion.identity);
			
			if(MissionCount > 0)
			{
				if(MissionCount >= 10)
				{
					MissionNumSprite[1].gameObject.SetActive(true);
					MissionNumSprite[1].spriteId = MissionNumSprite[1].GetSpriteIdByName(MissionCount / 10  + "g");
				}
				else
				{
					MissionNumSprite[1].gameObject.SetActive(false);
				}
				MissionNumSprite[0].spriteId = MissionNumSprite[0].GetSpriteIdByName(MissionCount % 10 + "g");
			}
			else if(MissionCount == 0)
			{
				// Only the step that lands exactly on zero counts a clear and starts MissionClear.
				ModelWalking.inst.ClearModelCount++;
				StartCoroutine(MissionClear());
			}
			return true;
		}
		return false;
	}

	public IEnumerator Walking () {
		StartCoroutine("EyeEvent");
        LeanTween.moveLocalY(Head, -0.7f, 0.6f).setLoopPingPong();
        LeanTween.moveX(gameObject, -20, 20).setOnComplete(WalkingPlus);
        LeanTween.moveLocalY(ModelObject, -0.7f, 0.3f).setLoopPingPong();
		
		yield return new WaitForSeconds(2.5f);
		
		// Over the 20-second walk the board appears at 2.5 s, is mirrored with its label moved at
		// 12.5 s, and hides at 17 s.
		MissionBoard.SetActive(true);
		
		yield return new WaitForSeconds(10.0f);
		
		MissionBoard.GetComponent<tk2dSprite>().scale = new Vector3(-1, 1, 1);
		MissionBoard.transform.FindChild("Mission").transform.localPosition = new Vector3(7, 0, 0);
		
		yield return new WaitForSeconds(4.5f);
		
		MissionBoard.SetActive(false);
	}
	
}
