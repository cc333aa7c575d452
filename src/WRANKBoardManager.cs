using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// World ranking board, opened from the ranking menu (RankModeScript). Like that menu it keeps its
/// content in a child named MainObject that grows from zero scale. It shows the timed game's board
/// (1, where TimeGameManager sends its score) as RankingObject rows 2.5 units apart under
/// MainObject/ScrollArea/Contents, like the friend board.
/// </summary>
public class WRANKBoardManager : MonoSingleton<WRANKBoardManager>
{
	protected GameObject cMainObject_ = null;

	GameObject MainObject()
	{
		if(cMainObject_ == null)
			cMainObject_ = transform.Find("MainObject").gameObject;
		return cMainObject_;
	}

	public void Open()
	{
		MonoSingleton<DataSave>.inst.BlackBoard.SetActive(true);
		MainObject().SetActive(true);
		MainObject().transform.localScale = Vector3.zero;
		LTDescr nLTDescr = LeanTween.scale(MainObject(), Vector3.one, 0.3f);
		nLTDescr.setEase(LeanTweenType.easeOutBack);
		nLTDescr.setUseEstimatedTime(true);
		LormeroRanking.instance.TryToGetRankList(1);
		StartCoroutine(RankOn());
	}

	IEnumerator RankOn()
	{
		Transform contents = MainObject().transform.Find("ScrollArea/Contents");
		foreach (Transform row in contents)
			Destroy(row.gameObject);
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
		List<Dictionary<LormeroRankEnum, string>> list;
		while ((list = LormeroRanking.instance.GetRankList()) == null)
			yield return null;
		for (int i = 0; i < list.Count; i++)
		{
			GameObject row = Instantiate(Resources.Load("RankingObject")) as GameObject;
			row.transform.parent = contents;
			row.transform.localPosition = new Vector3(0, i * -2.5f, -0.5f);
			// As on the friend boards, the face type counts from 0 and the level slot shows the rank.
			int rank = System.Convert.ToInt32(list[i][LormeroRankEnum._Rank]);
			string head = string.Format("fc{0:000}", System.Convert.ToInt32(list[i][LormeroRankEnum._FaceType]) + 1);
			row.GetComponent<RankingObject>().RankInfo(rank, head, list[i][LormeroRankEnum._Name], rank, System.Convert.ToInt32(list[i][LormeroRankEnum._Score]));
		}
		MainObject().transform.Find("ScrollArea").GetComponent<tk2dUIScrollableArea>().ContentLength = list.Count * 2.5f;
		// The place is taken whenever the board is seen while a score waits for its bonus: RankGame
		// shows RankingBonus for that score after the wait, which pays by m_Ranking and then resets
		// it to 10 with the score, so the last board seen before the payout decides the bonus.
		int place = LormeroRanking.instance.GetMyRank();
		if (MonoSingleton<DataSave>.inst.highScore > 0)
			MonoSingleton<DataSave>.inst.m_Ranking = place >= 1 && place <= 10 ? place - 1 : 10;
		MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
	}

	private void CloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		MonoSingleton<DataSave>.inst.BlackBoard.SetActive(false);
		LTDescr nLTDescr = LeanTween.scale(MainObject(), Vector3.zero, 0.3f);
		nLTDescr.setEase(LeanTweenType.easeInBack);
		nLTDescr.setUseEstimatedTime(true);
		nLTDescr.onComplete += delegate() {
			MainObject().SetActive(false);
		};
	}
}
