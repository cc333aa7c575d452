/*
 * Displays a three-item bundle and its ruby price. On click it copies the bundle's counts, sprite
 * ids and price into the ItemPackBuyBoard on the parent's Btn child, then activates that board.
 * When the loaded scene is Store, the price is halved and rounded up both on screen and in the
 * handed-over data, so the shown and charged amounts match.
 */
using UnityEngine;

public class BuyPackageITEM : MonoBehaviour {

	public tk2dSprite FirstItem;
	public tk2dTextMesh FirstItemCountText;
	public int FirstItemCount;
	
	public tk2dSprite SecondItem;
	public tk2dTextMesh SecondItemCountText;
	public int SecondItemCount;

	public tk2dSprite ThirdItem;
	public tk2dTextMesh ThirdItemCountText;
	public int ThirdItemCount;

	public int RubyCount;
	public tk2dTextMesh[] RubyCountText;

	void OnEnable ()
	{
		FirstItemCountText.text = FirstItemCount.ToString ();
		SecondItemCountText.text = SecondItemCount.ToString ();
		ThirdItemCountText.text = ThirdItemCount.ToString ();

		// Example: RubyCount 15 in Store shows 15 / 2.0 = 7.5, rounded up to 8. In any other scene
		// it shows 15, since the ceiling of a whole number is itself.
		if (Application.loadedLevelName == "Store")
		{
			for (int i = 0; i < RubyCountText.Length; ++i)
				RubyCountText[i].text = Mathf.CeilToInt (RubyCount / 2.0f).ToString ();
		}
		else
		{
			for (int i = 0; i < RubyCountText.Length; ++i)
				RubyCountText[i].text = Mathf.CeilToInt (RubyCount).ToString ();
		}
	}
	
	void Start ()
	{
		GetComponent<tk2dUIItem>().sendMessageTarget = gameObject;
		GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "BtnClick";
	}
	
	void BtnClick ()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		// The board is looked up again below by the same path to activate it. Its fields are
		// filled first so it receives this bundle's data.
		ItemPackBuyBoard temp = transform.parent.FindChild("Btn").GetComponent<ItemPackBuyBoard>();
		if (Application.loadedLevelName == "Store")
		{
			temp.FirstItemCount = FirstItemCount;
			temp.FirstItem.spriteId = FirstItem.spriteId;
			temp.SecondItemCount = SecondItemCount;
			temp.SecondItem.spriteId = SecondItem.spriteId;
			temp.ThirdItemCount = ThirdItemCount;
			temp.ThirdItem.spriteId = ThirdItem.spriteId;
			temp.RubyCount = Mathf.CeilToInt (RubyCount / 2.0f);
		}
		else
		{
			temp.FirstItemCount = FirstItemCount;
			temp.FirstItem.spriteId = FirstItem.spriteId;
			temp.SecondItemCount = SecondItemCount;
			temp.SecondItem.spriteId = SecondItem.spriteId;
			temp.ThirdItemCount = ThirdItemCount;
			temp.ThirdItem.spriteId = ThirdItem.spriteId;
			temp.RubyCount = Mathf.CeilToInt (RubyCount);
		}
		transform.parent.FindChild("Btn").gameObject.SetActive(true);
	}
}
