/*
 * Runs a bonus-bag event. On enable it sets a PlayerPrefs flag, shows the store's back board and
 * drops Title and DDUNG in with elastic tweens; when DDUNG lands, HandEvent swings the two bags.
 * TouchBag hides the bags, spawns the bonus clones that newYearBonus collects, and tweens Title
 * and DDUNG back out.
 */
using UnityEngine;
using System.Collections;

public class newYear : MonoSingleton<newYear>
{
    public GameObject Title;
    public GameObject DDUNG;
    public GameObject BLUE;
    public GameObject RED;

    public GameObject BGOLD;
    public GameObject BGOLDPIN;
    public GameObject BRUBY;
   
    int RubyCount;

	void OnEnable()
    {
        PlayerPrefs.SetInt("NewYear2015", 1);

        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.Play();
        }
        LeanTween.moveY(Title, 12F, 1.0f).setEase(LeanTweenType.easeOutElastic);

		LeanTween.moveY(DDUNG, 0f, 1.0f)
            .setEase(LeanTweenType.easeOutElastic)
			.setOnComplete(HandEvent);
    }
	
	// Update is called once per frame
	void Update()
    {
	
	}

    void HandEvent()
    {
        BLUE.SetActive(true);
        RED.SetActive(true);
        LeanTween.rotateZ(BLUE, 10f, 1.0f).setLoopPingPong();
        LeanTween.rotateZ(RED, -10f, 1.0f).setLoopPingPong();
    }


    IEnumerator TouchBag()
    {
        BLUE.SetActive(false);
        RED.SetActive(false);
        yield return new WaitForSeconds(0.05f);
        // The 30 ruby and 60 gold clones add up to the 90 clicks after which newYearBonus hides
        // this object. Unity names each clone with the (Clone) suffix that newYearBonus checks.
        for (int i = 0; i < 30; i++)
        {
            RubyCount++;
            Instantiate(BRUBY);
        }
        for (int i = 0; i < 60; i++)
        {
            Instantiate(BGOLD);
        }  

        yield return new WaitForSeconds(1f);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.Play();
        }
        LeanTween.moveY(Title, 40f, 1.0f).setEase(LeanTweenType.easeInOutElastic);
        LeanTween.moveY(DDUNG, -30f, 1.0f).setEase(LeanTweenType.easeInOutElastic);
        

    }

   
}
