using UnityEngine;
using System.Collections;

/// <summary>
/// The shop-building board shown in a puzzle scene after a shop is bought there; DataSave waits
/// while it plays and then sells the clothes into the new shop.
/// </summary>
public class ShopBoardManager : MonoBehaviour
{
	public IEnumerator GameFixStore()
	{
		gameObject.SetActive(true);
		yield return new WaitForSeconds(7f);
		gameObject.SetActive(false);
	}
}
