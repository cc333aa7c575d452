/*
 * Runs the countdown before the ranked time game can be played again and grants a ranking reward
 * once. Start picks the on or off state from DataSave.inst.TimeGameTimer and starts Bonus.
 * FontTimer counts down from that stored value, once a second, and restarts whenever the object is
 * enabled, the game is unpaused or the app resumes. The reward loads the "RankingBonus" resource
 * and shows the store's back board.
 */
using UnityEngine;
using System.Collections;

public class RankGame : MonoBehaviour
{
	public tk2dTextMesh Timer;
	/// <summary>
	/// Set once the reward is given, so it is given at most once for each instance.
	/// </summary>
	private bool b_Bonus = false;
	
	protected GameObject cOnState_;
    protected GameObject cOffState_;
    void Awake()
    {
        cOnState_ = transform.Find("OnState").gameObject;
        cOffState_ = transform.Find("OffState").gameObject;
    }
	
	void Start()
	{
		// A positive stored timer means the game is still locked, so the off state shows.
		if(DataSave.inst.TimeGameTimer > 0)
		{
			cOnState_.SetActive(false);
            cOffState_.SetActive(true);
		}
		else
		{
			cOnState_.SetActive(true);
            cOffState_.SetActive(false);
		}
		StartCoroutine("Bonus");
	}
	
	/// <summary>
	/// True while FontTimer is meant to run; it makes Update react only when the time scale
	/// changes.
	/// </summary>
	bool reset = true;
	void Update()
	{
		 if (Time.timeScale == 0f && reset)
        {
            reset = false;
            StopCoroutine("FontTimer");
        }
        else if (Time.timeScale == 1f && !reset)
        {
            reset = true;
			StartCoroutine("FontTimer",DataSave.inst.TimeGameTimer);
        }
	}
	
	/// <summary>
	/// Gives the reward at once if there is a high score and the timer is negative. Otherwise it
	/// checks every 0.5 s until there is a high score, the back board is hidden and the timer text
	/// is hidden.
	/// </summary>
	IEnumerator Bonus()
	{
		if(DataSave.inst.highScore > 0 && DataSave.inst.TimeGameTimer < 0 && !b_Bonus)
		{
			Debug.Log("Give RankGame Reward");
			b_Bonus = true;
			StoreManager.inst.BackBoard.SetActive(true);
			Instantiate(Resources.Load("RankingBonus"));
		}
		else
		{
			while(!b_Bonus)
			{
				yield return new WaitForSeconds(0.5f);
				if(DataSave.inst.highScore > 0 && !StoreManager.inst.BackBoard.activeSelf && !Timer.gameObject.activeSelf)
				{
					Debug.Log("Give RankGame Reward2");
					b_Bonus = true;
					StoreManager.inst.BackBoard.SetActive(true);
					Instantiate(Resources.Load("RankingBonus"));
				}
			}
		}
	}
	
	public void OnEnable()
	{
		StartCoroutine("FontTimer",DataSave.inst.TimeGameTimer);
	}
	/// <summary>
	/// Works on its own copy of the seconds value, so each restart begins again from
	/// DataSave.inst.TimeGameTimer. When the count reaches zero it shows the on state and sets the
	/// retry count to 1.
	/// </summary>
	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0)
		{
			 m_iTime--;
			// Formats seconds as hh:mm:ss, one digit per term. 3725 shows "01:02:05". The value is
			// decremented first, so the first text shown is one second below the start.
			Timer.text = (m_iTime/36000)%10 + "" + (m_iTime/3600)%10 + ":" + (m_iTime/600)%6 + "" + (m_iTime/60)%10 + ":" + (m_iTime/10)%6 + "" +(m_iTime)%10;
			Timer.Commit();
            yield return new WaitForSeconds(1f);
		}
		cOnState_.SetActive(true);
        cOffState_.SetActive(false);
		DataSave.inst.iTimeGameRetryCount = 1;
	}

	void OnApplicationPause(bool pause)
	{
		if(pause)
		{
			StopCoroutine("FontTimer");
		}
		else
		{
			StartCoroutine("FontTimer",DataSave.inst.TimeGameTimer);
		}
	}
}
