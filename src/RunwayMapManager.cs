using UnityEngine;
using System.Collections;

public class RunwayMapManager : MonoSingleton<RunwayMapManager>
{
	public void Btn_Exit()
	{
	}
}
