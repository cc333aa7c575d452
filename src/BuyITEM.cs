/*
 * Shows a shop entry's item count and price when enabled. On click it plays the click sound,
 * copies the entry's item, count and price into the shared buy board, then activates that board.
 */
using UnityEngine;

public class BuyITEM : MonoBehaviour {

	public int SelectItem;
	public int ItemCount;
	public int ItemPrice;

	void OnEnable ()
	{
		transform.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh> ().text = ItemCount.ToString ();
		transform.Find("Ruby/Number").GetComponent<tk2dTextMesh> ().text = ItemPrice.ToString ();
		transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh> ().text = ItemPrice.ToString ();
	}
	
	void Start ()
	{
		// Routes the tk2d click to BtnClick on this object by method name.
		GetComponent<tk2dUIItem>().sendMessageTarget = gameObject;
		GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "BtnClick";
	}

	void BtnClick ()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();

		// The values are copied before the board is activated. Every entry writes into the same
		// board, so it holds whichever entry was clicked last.
		ItemBoardManager.inst.m_ItemBuyBoard.SelectItem = SelectItem;
		ItemBoardManager.inst.m_ItemBuyBoard.ItemCount = ItemCount;
		ItemBoardManager.inst.m_ItemBuyBoard.ItemPrice = ItemPrice;

		ItemBoardManager.inst.m_ItemBuyBoard.gameObject.SetActive(true);
	}
}
