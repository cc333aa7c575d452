/*
 * Counts down the moves left and shows them as two digit sprites: ones in CountSprite[0] and tens
 * in CountSprite[1], each named by its digit plus "g". MoveChange spends a move, pulses the digits
 * and starts a warning sequence when the count reaches 5; MovePlus sets the count back to 5.
 */
using UnityEngine;
using System.Collections;

public class Moves : MonoBehaviour {

	public int MoveCount = 0;
	public tk2dSprite[] CountSprite;

	public AudioClip Move5;
	public GameObject EventBack;
	public GameObject DDUNGEVENT;
	// Use this for initialization
	void Start () {
		// For a MoveCount of 23, the sprites become "3g" and "2g".
		CountSprite[0].spriteId = CountSprite[0].GetSpriteIdByName(MoveCount % 10 + "g");
		CountSprite[1].spriteId = CountSprite[1].GetSpriteIdByName(MoveCount / 10 + "g");
	}

	public int MoveChange(){
		// At 0 the count stays 0, yet the digits still pulse and 0 is returned.
		if (MoveCount > 0) {
			MoveCount--;
			CountSprite[0].spriteId = CountSprite[0].GetSpriteIdByName(MoveCount % 10 + "g");
			CountSprite[1].spriteId = CountSprite[1].GetSpriteIdByName(MoveCount / 10 + "g");
		}
		// The tens digit is hidden once the count drops below 10, and nothing in this class shows
		// it again.
		if (MoveCount<10 && CountSprite [1].gameObject.activeSelf) 
			CountSprite [1].gameObject.SetActive (false);

		// If a pulse is still running, the new one waits 0.2 s so the two do not overlap.
		if (!LeanTween.isTweening(CountSprite[0].gameObject))	{
			LeanTween.scale(CountSprite[0].gameObject, Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
			if (CountSprite[1].gameObject.activeSelf)
				LeanTween.scale(CountSprite[1].gameObject, Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2);
		}
		
		else{
			LeanTween.scale(CountSprite[0].gameObject, Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2).setDelay(0.2f);
			if (CountSprite[1].gameObject.activeSelf)
				LeanTween.scale(CountSprite[1].gameObject, Vector3.one * 1.5f, 0.2f).setLoopPingPong().setLoopCount(2).setDelay(0.2f);
		}

		// Only a decrement from 6 reaches 5 here; MovePlus sets 5 without starting the event.
		if (MoveCount == 5) {

			StartCoroutine ("Move5Event");
		}
			return MoveCount;	
		}

	/// <summary>
	/// The banner slides in, which darkens the background on arrival, pulses six times, then slides
	/// out. The ones digit keeps pulsing with no loop limit. The warning sound plays three times,
	/// each one waiting the clip's full length unless sound is switched off.
	/// </summary>
	IEnumerator Move5Event(){
		LeanTween.moveLocalX(DDUNGEVENT,3.3f,0.4f).setOnComplete(blackOn);
		LeanTween.scale(DDUNGEVENT,Vector3.one*1.2f,0.2f).setLoopPingPong().setRepeat(6).setOnComplete(DDungOut).setDelay(0.4f);
		LeanTween.scale(CountSprite[0].gameObject,Vector3.one*1.4f,0.4f).setLoopPingPong();
		for (int i=0; i<3; i++){
			if (!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(Move5,1f);
			yield return new WaitForSeconds(Move5.length);
		}
	}
	void  blackOn (){
		EventBack.SetActive (true);
	}
	void DDungOut(){
		EventBack.SetActive (false);
		DDUNGEVENT.transform.localScale = Vector3.one;
		LeanTween.moveLocalX(DDUNGEVENT,-25f,0.4f).setDelay(0.1f);
	}
	public void MovePlus(){
		MoveCount = 5;
		CountSprite[0].spriteId = CountSprite[0].GetSpriteIdByName(MoveCount % 10 + "g");
		CountSprite[1].spriteId = CountSprite[1].GetSpriteIdByName(MoveCount / 10 + "g");
	}
}
