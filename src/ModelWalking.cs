using UnityEngine;
using System.Collections;

public class ModelWalking : MonoSingleton<ModelWalking>
{
	public GameManager RGameSystem;
	public GameObject pf_RunwayParticle;
	public int WalkingModelCount;
	public int ClearModelCount;

	public void ReflashRoulette()
	{
	}

	public void RunwayEnd()
	{
	}
}
