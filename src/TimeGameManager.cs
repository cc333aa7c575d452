using UnityEngine;
using System.Collections;

/// <summary>
/// The timed ranking game ("TimeGame" scene). One run lasts PlayTime seconds on the board (gm)
/// and uses the retry the lobby grants (iTimeGameRetryCount). The best score is kept in highScore
/// for the lobby's ranking bonus, and the first run starts the wait until the next one
/// (TimeGameTimer, 3 hours). StartTimer shows that wait on the start screen and EndTimer on the
/// ranking board (TGRank); when one of them reaches zero, TimeEnd grants the retry again.
/// </summary>
public class TimeGameManager : MonoSingleton<TimeGameManager>
{
	public GameManager gm;
	public TImeGameSpriteTime StartTimer;
	public TImeGameSpriteTime EndTimer;
	public GameObject TGRank;
	public GameObject StartBtn;
	public tk2dTextMesh ScoreText;

	public float PlayTime = 60f;

	float fTimeLeft;
	bool b_Play;

	void Start()
	{
		Time.timeScale = 1.0f;
		gm.canMove = false;
		TGRank.SetActive(false);
		StartTimer.gameObject.SetActive(MonoSingleton<DataSave>.inst.TimeGameTimer > 0);
		StartBtn.SetActive(MonoSingleton<DataSave>.inst.iTimeGameRetryCount > 0);
	}

	void Btn_Start()
	{
		if(b_Play || MonoSingleton<DataSave>.inst.iTimeGameRetryCount <= 0) { return; }

		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		MonoSingleton<DataSave>.inst.iTimeGameRetryCount--;
		StartBtn.SetActive(false);
		StartTimer.StopTimer();
		StartTimer.gameObject.SetActive(false);

		gm.score = 0;
		fTimeLeft = PlayTime;
		b_Play = true;
		gm.canMove = true;
	}

	void Update()
	{
		if(!b_Play) { return; }

		ScoreText.text = gm.score.ToString();
		ScoreText.Commit();

		fTimeLeft -= Time.deltaTime;
		if(fTimeLeft <= 0)
		{
			GameEnd();
		}
	}

	void GameEnd()
	{
		b_Play = false;
		gm.canMove = false;

		if(gm.score > MonoSingleton<DataSave>.inst.highScore)
		{
			MonoSingleton<DataSave>.inst.highScore = gm.score;
			LormeroRanking.instance.SetScore(gm.score, 1);
		}
		if(MonoSingleton<DataSave>.inst.TimeGameTimer <= 0)
		{
			MonoSingleton<DataSave>.inst.TimeGameTimer = 10800;
		}
		MonoSingleton<DataSave>.inst.GameSave();

		// EndTimer sits on the ranking board, so showing the board starts its count.
		TGRank.SetActive(true);
		EndTimer.gameObject.SetActive(true);
	}

	/// <summary>
	/// The wait is over: both counts stop and the game can be played once more.
	/// </summary>
	public void TimeEnd()
	{
		StartTimer.StopTimer();
		EndTimer.StopTimer();
		MonoSingleton<DataSave>.inst.iTimeGameRetryCount = 1;
		if(!b_Play && !TGRank.activeSelf)
		{
			StartBtn.SetActive(true);
		}
	}
}
