using UnityEngine;
using System.Collections;

/// <summary>
/// World ranking board, opened from the ranking menu (RankModeScript). Like that menu it keeps its
/// content in a child named MainObject that grows from zero scale.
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
