using UnityEngine;
using System.Collections;

/// <summary>
/// The board the car opens (CarManager.Board). Opening it shows the hourly wheel again, since the
/// wheel hides itself when closed; ChinaHourRoulette.BtnX closes the board through ExitBtn.
/// </summary>
public class RoulletePopup : MonoBehaviour
{
	public ChinaHourRoulette Roulette;

	void OnEnable()
	{
		Roulette.gameObject.SetActive(true);
		transform.localScale = Vector3.zero;
		LeanTween.scale(gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
	}

	public void ExitBtn()
	{
		LeanTween.cancel(gameObject);
		gameObject.SetActive(false);
	}
}
