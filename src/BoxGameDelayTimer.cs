/*
 * Counts down DataSave's box-game wait on Timer as HH:MM:SS and hides Timer at zero; GameStart
 * calls Go_BoxGame only after that. When time scale drops to 0 or the app pauses, the countdown
 * stops, and it restarts from the stored value.
 */
using UnityEngine;
using System.Collections;

public class BoxGameDelayTimer : MonoBehaviour
{
    public tk2dTextMesh		Timer;
	bool reset = true;

	void Update() {
		if(Time.timeScale == 0) {
			// reset makes the stop and the restart happen once per change of time scale, not every
			// frame.
			if(reset) {
				reset = false;
				StopCoroutine("FontTimer");
			}
		}
		else if(Time.timeScale == 1) {
			if(!reset) {
				reset = true;
				StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.BoxGameTimer);
			}
		}
	}
    
    public void OnEnable()
    {
		StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.BoxGameTimer);
    }
    
	void GameStart()
    {
		if(Timer.gameObject.activeSelf)
			return;
		
		MonoSingleton<StoreManager>.inst.Go_BoxGame();
    }
    
    IEnumerator FontTimer(int m_iTime)
    {
        while (m_iTime > 0)
        {
            m_iTime--;
            // The decrement comes first, so 3725 left after it shows 01:02:05.
            Timer.text = m_iTime / 36000 + "" + m_iTime / 3600 % 10 + ":" + m_iTime / 600 % 6 + "" + m_iTime / 60 % 10 + ":" + m_iTime / 10 % 6 + "" + m_iTime % 10;
            Timer.Commit();
            yield return new WaitForSeconds(1);
        }
		Timer.gameObject.SetActive(false);
    }
	
	void OnApplicationPause(bool pause) {
		if(pause) {
			StopCoroutine("FontTimer");
		}
		else {
			StartCoroutine("FontTimer",MonoSingleton<DataSave>.inst.BoxGameTimer);
		}
	}
}
