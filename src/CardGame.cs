/*
 * Shows a card game button whose OnState and OffState children follow DataSave's CardTimer. While
 * it is above zero, the off state and an H:MM:SS countdown show; when it runs out, the on state
 * returns. On server-time failure the on state is shown faded, with its start button hidden.
 */
using UnityEngine;
using System.Collections;

public class CardGame : MonoBehaviour {
	public tk2dTextMesh		Timer;
	
	protected GameObject	cOnState_;
	protected GameObject	cOffState_;
	
	protected tk2dTextMesh	cTextMeash_;
	
	bool reset = true;
	
	void Awake() {
		cOnState_ = transform.Find("OnState").gameObject;
		cOffState_ = transform.Find("OffState").gameObject;
		
		if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
		{
			cOnState_.SetActive(true);
			cOffState_.SetActive(false);
			
			cOnState_.transform.Find("StartButton").gameObject.SetActive(false);
			
			cOnState_.GetComponent<tk2dUIItem>().enabled = false;
			cOnState_.GetComponent<tk2dSprite>().color = new Color(1,1,1,.6f);
		}
	}
	
	// Use this for initialization
	void Start () {
		// Awake already set up the failure case, so only a known server time chooses the state
		// here.
		if (LormeroSocial.instance.GetServerTimeProcess() != LormeroProcess._Failed)
		{
			if (MonoSingleton<DataSave>.inst.CardTimer > 0) {
				cOnState_.SetActive(false);
				cOffState_.SetActive(true);
				
				Timer.gameObject.SetActive(true);
			}
			else {
				cOnState_.SetActive(true);
				cOffState_.SetActive(false);
				
				Timer.gameObject.SetActive(false);
			}
		}
	}
	
	void Update() {
		if(Time.timeScale == 0) {
			if(reset) {
				reset = false;
				StopCoroutine("FontTimer");
			}
		}
		else if(Time.timeScale == 1) {
			if(!reset) {
				reset = true;
				// The restart begins from the stored CardTimer, not from the value the paused
				// countdown had reached.
				StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.CardTimer);
			}
		}
	}
	
	public void OnEnable()
	{
		StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.CardTimer);
	}
	
	IEnumerator FontTimer(int m_iTime)
	{
		while (m_iTime > 0)
		{
			m_iTime--;
			// There is only one hour digit, so hours wrap mod 10; e.g. 3725 shows 1:02:05.
			Timer.text = m_iTime / 3600 % 10 + ":" + m_iTime / 600 % 6 + "" + m_iTime / 60 % 10 + ":" + m_iTime / 10 % 6 + "" + m_iTime % 10;
			Timer.Commit();
			
			yield return new WaitForSeconds(1);
		}
		
		// Timer stays visible here; only the state children swap.
		cOnState_.SetActive(true);
		cOffState_.SetActive(false);
	}
	
	void OnApplicationPause(bool pause) {
		if(pause) {
			StopCoroutine("FontTimer");
		}
		else {
			StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.CardTimer);
		}
	}
}
