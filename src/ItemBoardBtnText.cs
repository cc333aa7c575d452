/*
 * Sets the font and localized labels of the item and package buttons each time the object is
 * enabled, and shows ShopImage in every scene except Store.
 */
using UnityEngine;

public class ItemBoardBtnText : MonoSingleton<ItemBoardBtnText> {
	public tk2dTextMesh m_item;
	public tk2dTextMesh m_package;
	public GameObject ShopImage;
	public GameObject ItemBtn;
	public GameObject PackageBtn;
	// Use this for initialization
	public void OnEnable () {
		m_item.font = MonoSingleton<DataSave>.inst.TextFontData;
		m_package.font = MonoSingleton<DataSave>.inst.TextFontData;
		
		m_item.SetText(BraroRa.Lang.Get("ITEM"));
		m_package.SetText(BraroRa.Lang.Get("PACKAGE"));
		
		if(Application.loadedLevelName == "Store")
			ShopImage.SetActive(false);
		else
			ShopImage.SetActive(true);
	}
}
