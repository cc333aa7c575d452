/*
 * Awards one random collectible in a box-opening animation. Four PlayerPrefs counters record how
 * many items of each collection have been given. CollectionSetting picks a collection that is not
 * yet full and loads its sprite collection; ItemSetting shows the next item of that collection and
 * saves the raised counter. BoxEvent runs the animation and raises DataSave.b_BuyShopping while it
 * plays.
 */
using UnityEngine;
using System.Collections;

public class SuccessEventManager : MonoBehaviour {

	public GameObject Box1;
	public GameObject MainBox;
	public GameObject Box2;
	public GameObject Box3;
	public tk2dSprite Item;

	private tk2dSpriteCollectionData CollectionData;

	private int BGObject;
	private int DollObject;
	private int KitchenObject;
	private int FoodObject;

	/// <summary>
	/// Index of the chosen collection: 0 kitchen, 1 food, 2 doll, 3 background, or -1 when every
	/// collection is full.
	/// </summary>
	private int SelectNum;

	public AudioClip[] boxClip;
	public GameObject _ObjectGet;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}

	void OnEnable(){
		CollectionSetting ();
	}

	public void CollectionSetting(){

		BGObject = PlayerPrefs.GetInt ("bgObject",0);
		DollObject = PlayerPrefs.GetInt ("dollObject",0);
		KitchenObject = PlayerPrefs.GetInt ("kitchenObject",0);
		FoodObject = PlayerPrefs.GetInt ("foodObject",0);

		// With all four collections at their caps, SelectNum becomes -1, so ItemSetting sets no
		// sprite and changes no counter.
		if (KitchenObject >= 13 && FoodObject >= 23 && DollObject >= 26 && BGObject >= 107) {
			SelectNum = -1;
			return;
		}

		// The integer overload excludes 10, so kitchen, food and doll each have a 1 in 10 chance
		// and the background collection has 7 in 10.
		int MysteryRandom = Random.Range (0, 10);

		if (MysteryRandom == 0) {

			// Each collection has its own limit; when all four are full nothing is selected
			// and no item is given.
			if (KitchenObject < 13) {
				// A full collection rerolls by calling this method again. The full-collection
				// check above guarantees that a collection with room exists, so the calls end.
				SelectNum = 0;
				CollectionData = Resources.Load ("kitchenObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			}
			else
				CollectionSetting ();
		}

		else if (MysteryRandom == 1) {

			if (FoodObject < 23) {
				SelectNum = 1;
				CollectionData = Resources.Load ("foodObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;		
			}
			else
				CollectionSetting ();		
		}

		else if (MysteryRandom == 2) {

			if (DollObject < 26) {
				SelectNum = 2;
				CollectionData = Resources.Load ("dollObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;		
			}
			else
				CollectionSetting ();			
		}

		else {

			if (BGObject < 107){
				SelectNum = 3;
				CollectionData =  Resources.Load ("bgObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;	
			}
			else
				CollectionSetting ();				
		}
	
	}

	void ItemSetting(){

		// The stored counter is both the sprite id and the next slot: a KitchenObject of 4 shows
		// sprite 4 and stores 5.
		switch (SelectNum) {

		case 0:

			Item.SetSprite(CollectionData,KitchenObject);
			PlayerPrefs.SetInt ("kitchenObject",KitchenObject +1);

			break;

		case 1:
			
			Item.SetSprite(CollectionData,FoodObject);
			PlayerPrefs.SetInt ("foodObject",FoodObject +1);

			break;

		case 2:
			
			Item.SetSprite(CollectionData,DollObject);
			PlayerPrefs.SetInt ("dollObject",DollObject +1);
			
			break;

		case 3:
			
			Item.SetSprite(CollectionData,BGObject);
			PlayerPrefs.SetInt ("bgObject",BGObject +1);
			
			break;

		}
		// Written to disk right away, so the new count survives even if the game quits during the
		// animation.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Must be started as a coroutine. It waits 0.5 s, shakes Box1 for 1.8 s (0.3 s × 6 repeats),
	/// shrinks it over 0.5 s, pops the main box open, then grows the item over 1 s.
	/// </summary>
	public IEnumerator BoxEvent(){

		MonoSingleton<DataSave>.inst.b_BuyShopping = true;
		ItemSetting ();
		yield return new WaitForSeconds (0.5f);
		Box1.SetActive (true);
		
		
		LeanTween.scale (Box1, Vector3.one * 0.9f, 0.3f).setEase (LeanTweenType.linear).setLoopPingPong ().setRepeat (6);
		LeanTween.rotateZ (Box1, -10f, 0.3f).setEase (LeanTweenType.punch).setLoopPingPong ().setRepeat (6);
		
		yield return new WaitForSeconds (1.8f);
		
		audio.PlayOneShot (boxClip [0]);
		LeanTween.scale (Box1, Vector3.zero, 0.5f);
		yield return new WaitForSeconds (0.5f);
		// Clears Box1's looping shake and rotate tweens before hiding it, so they do not carry
		// over to its next use.
		LeanTween.cancel(Box1);
		Box1.SetActive (false);


		LeanTween.scale (MainBox, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutElastic);
		audio.PlayOneShot (boxClip [1]);
		yield return new WaitForSeconds (0.3f);
		// These wobbles and the item's pulse below loop without end; nothing in this class stops
		// them.
		LeanTween.rotateZ (Box2, -2.5f, 0.3f).setEase (LeanTweenType.punch).setLoopPingPong ();
		LeanTween.rotateZ (Box3, 2.5f, 0.3f).setEase (LeanTweenType.punch).setLoopPingPong ();
		
		LeanTween.scale (Item.gameObject, Vector3.one, 1f);
		audio.PlayOneShot (boxClip [2]);
		yield return new WaitForSeconds (1f);
		LeanTween.scale (Item.gameObject, Vector3.one * 0.9f, 0.5f).setEase (LeanTweenType.easeSpring).setLoopPingPong (); 
		// Cleared only after about 3.6 s, when the item is fully revealed.
		MonoSingleton<DataSave>.inst.b_BuyShopping = false;
	}
}
