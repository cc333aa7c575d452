using UnityEngine;

/// <summary>
/// The review request board ("Review(Clone)"); the back key closes it.
/// </summary>
public class reviewManager : MonoSingleton<reviewManager>
{
	public void Exit_Btn()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Destroy(gameObject);
	}
}
