/*
 * Shows a cooldown panel for the box mini-game. If the server-time lookup has failed, Awake shows
 * the "on" panel dimmed to 60% alpha, with its start button hidden and its click item disabled.
 * Otherwise Start shows the "off" panel while DataSave.inst.BoxGameTimer is positive and the "on"
 * panel when it is not. FontTimer counts a copy of that stored value down once a second, writes it
 * into the text mesh as HH:MM:SS, and switches to the "on" panel at zero. Enable, resume from
 * pause and a return of timeScale to 1 each restart the coroutine from the stored value.
 */
using UnityEngine;
using System.Collections;

public class BoxGame : MonoBehaviour {

   
    protected GameObject cOnState_; 
    protected GameObject cOffState_;
    public tk2dTextMesh Timer;
    bool reset = true;
    void Awake()
    {
        Timer = transform.Find("OffState/TextMesh").gameObject.GetComponent<tk2dTextMesh>();
        cOnState_ = transform.Find("OnState").gameObject;
        cOffState_ = transform.Find("OffState").gameObject;
        if (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
        {
            cOnState_.SetActive(true);
            cOffState_.SetActive(false);

            cOnState_.transform.Find("StartButton").gameObject.SetActive(false);
            cOnState_.GetComponent<tk2dUIItem>().enabled = false;
            cOnState_.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
        }
    }

    void Start()
    {
        if (LormeroSocial.instance.GetServerTimeProcess() != LormeroProcess._Failed)
        {
            if (DataSave.inst.BoxGameTimer > 0)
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
        // reset records whether the timer should be running, so the stop and the restart each
        // happen once per change of timeScale rather than every frame. timeScale values other than
        // 0 and 1 change nothing.
        if (Time.timeScale == 0f && reset)
        {
            reset = false;
            StopCoroutine("FontTimer");
        }
        else if (Time.timeScale == 1f && !reset)
        {
            reset = true;
            StartCoroutine("FontTimer", DataSave.inst.BoxGameTimer);
        }
    }
    public void OnEnable()
    {
        StartCoroutine("FontTimer", DataSave.inst.BoxGameTimer);
    }
    IEnumerator FontTimer(int m_iTime)
    {
        while (m_iTime > 0)
        {
            // The decrement comes before the display, so the first text shown is one less than the
            // value passed in.
            m_iTime--;
            // Worked example: m_iTime 3725 gives 3725/36000=0, 3725/3600%10=1, 3725/600%6=0,
            // 3725/60%10=2, 3725/10%6=0 and 3725%10=5, which is "01:02:05", or 1 h 2 m 5 s.
            Timer.text = m_iTime / 36000 + "" + m_iTime / 3600 % 10 + ":" + (m_iTime / 600) % 6 + "" + (m_iTime / 60) % 10 + ":"+ (m_iTime / 10) % 6 + "" + m_iTime % 10;
            Timer.Commit();
            yield return new WaitForSeconds(1f);
           

        }
            // Also reached at once when the coroutine starts with zero or less.
            cOnState_.SetActive(true);
            cOffState_.SetActive(false);


        
    }
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            StopCoroutine("FontTimer");
        }
        else
        {
            StartCoroutine("FontTimer", DataSave.inst.BoxGameTimer);
        }
    }
    
}
