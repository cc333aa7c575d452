/*
 * Hides itself once the starter package's shop time is zero or less.
 */
using UnityEngine;

public class ShopInfoTuto : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (gameObject.activeSelf)
		{
			if (MonoSingleton<DataSave>.inst.GetShopTime(ShopTimeCount.StarterPackage) <=0)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
