using UnityEngine;
using System.Collections;

public class LevelRoulette : MonoSingleton<LevelRoulette>
{
	public GameObject SpinPlus;

	public void BtnX()
	{
	}
}
