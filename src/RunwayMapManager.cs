using UnityEngine;
using System.Collections;

/// <summary>
/// The runway map board, instantiated from the "RunwayMap" prefab by StoreManager.Btn_MapOn over
/// the lobby's back board. Its start button leads to the runway show.
/// </summary>
public class RunwayMapManager : MonoSingleton<RunwayMapManager>
{
	void Btn_Start()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.Start_Runway();
	}

	public void Btn_Exit()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		Destroy(gameObject);
	}
}
