/*
 * Shows a countdown for the shop whose index is the parent object's name, read from DataSave. A
 * coroutine started by name ticks once a second and calls ClothSold on the parent's ShopManager
 * when it reaches zero. The reset flag records whether the timer should run: it stops when
 * Time.timeScale goes to 0 or the app pauses, and restarts from the saved time when time resumes.
 */
using UnityEngine;
using System.Collections;


public class StoreTime : MonoBehaviour {
	public tk2dTextMesh Timer;

	private bool reset=true;



	void Update() {

		if (Time.timeScale==0 && reset)
		{
			reset = false;
			StopCoroutine("FontTimer");
			
		}
		
		else if (Time.timeScale==1 && !reset)
		{
			reset = true;
			int iTime1 = MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(transform.parent.name));
			StartCoroutine("FontTimer",iTime1);
		
			
			
		}

	}


	void OnEnable() {
	
			int iTime = MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(transform.parent.name));
			StartCoroutine("FontTimer",iTime);
		

	}



	
	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0){
			m_iTime -= 1;
			// The time is counted in seconds and shown as HH:MM:SS. For 3725: 0 and 1 give "01",
			// 6%6 and 62%10 give "02", 372%6 and 5 give "05", so the text reads "01:02:05". It is
			// decremented before display, so the first value shown is one less than the saved
			// value.
			Timer.text =  m_iTime/36000+string.Empty+m_iTime/3600%10+":"+m_iTime/600%6+string.Empty+m_iTime/60%10+":"+m_iTime/10%6+string.Empty+m_iTime%10;
			Timer.Commit();
			yield return new WaitForSeconds(1f);
		}
		
		transform.parent.GetComponent<ShopManager>().ClothSold();				
		
	}
	
	void OnApplicationPause(bool pause) {       
        if (pause) {
            StopCoroutine("FontTimer");
        }
        else if (reset) {
			int iTime = MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(transform.parent.name));
			StartCoroutine("FontTimer",iTime);
        }
    }
	
}
