using UnityEngine;
using System.Collections;

public class TimeGameManager : MonoSingleton<TimeGameManager>
{
	public GameManager gm;
	public TImeGameSpriteTime StartTimer;
	public TImeGameSpriteTime EndTimer;
	public GameObject TGRank;

	public void TimeEnd()
	{
	}
}
