using UnityEngine;

/// <summary>
/// Refreshes the in-game item counts after a purchase made during play.
/// </summary>
public class ItemManager : MonoSingleton<ItemManager>
{
	public void ItemUpdate()
	{
		if (MonoSingleton<CurrentITEM>.inst_noneCreate != null)
			MonoSingleton<CurrentITEM>.inst.ChangeCount();
	}
}
