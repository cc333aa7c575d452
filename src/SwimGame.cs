/*
 * Shows either an on state or an off state with a countdown, driven by DataSave's SwimTimer in
 * seconds; when the server time process has failed, the on state is shown dimmed, with its start
 * button hidden and its input disabled.
 */
using UnityEngine;
using System.Collections;
 
public class SwimGame : MonoBehaviour {
	
	public tk2dTextMesh Timer;
	protected GameObject cOnState_;
	protected GameObject cOffState_;
	bool reset = true;

	private void Awake() {
		Timer = transform.Find("OffState/TextMesh").gameObject.GetComponent<tk2dTextMesh>();
		cOnState_ = transform.Find("OnState").gameObject;
		cOffState_ = transform.Find("OffState").gameObject;

		if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
		{
			cOnState_.SetActive(true);
			cOffState_.SetActive(false);
			
			cOnState_.transform.Find("StartButton").gameObject.SetActive(false);
			cOnState_.GetComponent<tk2dUIItem>().enabled = false;
			cOnState_.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
		}
	}
	void Start()
	{
		// Start skips the state choice when server time failed, keeping what Awake set.
		if (LormeroSocial.instance.GetServerTimeProcess() != LormeroProcess._Failed)
		{
			if(MonoSingleton<DataSave>.inst.SwimTimer > 0)
			{
				cOnState_.SetActive(false);
				cOffState_.SetActive(true);
			}
			else
			{
				cOnState_.SetActive(true);
				cOffState_.SetActive(false);
			}	
		}
	}

	void Update()
	{
		// Each restart passes SwimTimer again, so the countdown resumes from the saved value
		// rather than from the last shown second.
		if(Time.timeScale == 0 && reset)
		{
			reset = false;
			StopCoroutine("FontTimer");
		}
		else if(Time.timeScale == 1 && !reset)
		{
			reset = true;
			StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.SwimTimer);
		}
	}

	public void OnEnable()
	{
		StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.SwimTimer);
	}
	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0)
		{
			m_iTime--;
			// Six digits as HH:MM:SS; for 3725 the divisions give 0,1,0,2,0,5, shown as 01:02:05.
			// The decrement runs first, so the first text shown is one below the passed time.
			Timer.text = (m_iTime/36000).ToString()+""+(m_iTime/3600%10).ToString()+":"+(m_iTime/600%6).ToString()+"" +(m_iTime/60%10).ToString()+":"+(m_iTime/10%6).ToString()+"" +(m_iTime%10).ToString();
			Timer.Commit();
			yield return new WaitForSeconds(1f);
		}
		cOnState_.SetActive(true);
		cOffState_.SetActive(false);
	}

	void OnApplicationPause(bool pause){
				
		if(pause)
		{
			StopCoroutine("FontTimer");
		}
		else
		{
			
			StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.SwimTimer);
		}
	 }
}
