using UnityEngine;
using System.Collections;

/// <summary>
/// Shows on the car the time left until the next free hourly spin (DataSave.XmasOneAdayTimer) and
/// hides the label once the spin is free again.
/// </summary>
public class CarTimer : MonoBehaviour
{
	public tk2dTextMesh Timer;
	bool reset = true;

	void OnEnable()
	{
		if(MonoSingleton<DataSave>.inst.XmasOneAdayTimer > 0)
			CarTimerOn();
		else
			Timer.gameObject.SetActive(false);
	}

	/// <summary>
	/// Called after a spin has paid out; restarts the count from the saved timer.
	/// </summary>
	public void CarTimerOn()
	{
		StopCoroutine("FontTimer");
		Timer.gameObject.SetActive(true);
		StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
	}

	/// <summary>
	/// Same pause handling as the lobby game timers: stop at timeScale 0, restart from the saved
	/// value at 1.
	/// </summary>
	void Update()
	{
		if(Time.timeScale == 0 && reset)
		{
			reset = false;
			StopCoroutine("FontTimer");
		}
		else if(Time.timeScale == 1 && !reset)
		{
			reset = true;
			StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
		}
	}

	/// <summary>
	/// Shows MM:SS, since the wait is at most an hour; 3599 shows "59:58" after the first step.
	/// </summary>
	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0)
		{
			m_iTime--;
			Timer.text = m_iTime / 600 % 6 + "" + m_iTime / 60 % 10 + ":" + m_iTime / 10 % 6 + "" + m_iTime % 10;
			Timer.Commit();
			yield return new WaitForSeconds(1f);
		}
		Timer.gameObject.SetActive(false);
	}

	void OnApplicationPause(bool pause)
	{
		if(pause)
			StopCoroutine("FontTimer");
		else
			StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
	}
}
