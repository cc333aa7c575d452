/*
 * Runs an hourly roulette. A spin picks a slot by weighted random choice and tweens the wheel to
 * stop on it, then Reward pays out and closes the panel. While DataSave.XmasOneAdayTimer is zero
 * the spin is free and starts the 3600 timer; while it is above zero a spin costs 5 rubies. The
 * b_exit flag stays set for the length of a spin, so BtnX cannot close the panel mid-spin. Reward
 * picks the payout from the wheel's final angle and picks the BonusPanel to pulse from SlotIndex.
 */
using UnityEngine;
using System;
using System.Collections;

public class ChinaHourRoulette : MonoSingleton<ChinaHourRoulette> {
	
	public GameObject RoulletteObject;
    public AudioClip rouletteSpin;
	public AudioClip rouletteSpinRe;
    public AudioClip rouletteStop;
    public AudioClip rouletteBomb;
	public GameObject[] BonusPanel;
	
	public tk2dSprite SpinBtn;

    /// <summary>
    /// Does nothing while DataSave.b_SBGX is set. Otherwise it plays the spin clip and, half a
    /// second before that clip ends, layers rouletteSpinRe on top as a one-shot.
    /// </summary>
    private IEnumerator RoulletSpinAudioPlayer()
    {
        if (MonoSingleton<DataSave>.inst.b_SBGX)
        {
            yield break;
        }
        audio.clip = rouletteSpin;
        audio.Play();

        yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
        audio.PlayOneShot(rouletteSpinRe);
    }
	
	/// <summary>
	/// Re-enables the spin button's collider, which RouletteStart turns off, and shows the ReSpin
	/// child while the hourly timer is still running.
	/// </summary>
	void OnEnable() {
		SpinBtn.transform.parent.GetComponent<BoxCollider>().enabled = true;
		
		if(MonoSingleton<DataSave>.inst.XmasOneAdayTimer>0){
			if(SpinBtn.transform.parent.FindChild("ReSpin")!=null)
				SpinBtn.transform.parent.FindChild("ReSpin").gameObject.SetActive(true);
		}
		
		// Languages outside these four cases keep whatever sprite the button already has.
		switch(MonoSingleton<DataSave>.inst.LanguageData){
			case "cn":
				SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-cn");
				break;
			case "kor":
				SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-kor");
				break;
			case "jpn":
				SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-jpn");
				break;
			case "eng":
				SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-eng");
				break;
		}
	}
	
	/// <summary>
	/// Ignored while a spin is in progress. Otherwise it restores the spin and car colliders and
	/// hands the exit to the car board before hiding the panel.
	/// </summary>
	public void BtnX() {
		
        if (b_exit)
            return;

		MonoSingleton<StoreManager>.inst.BtnaudioPlay();

        SpinBtn.transform.parent.GetComponent<BoxCollider>().enabled = true;
		
		MonoSingleton<CarManager>.inst.Car.collider.enabled = true;
		MonoSingleton<CarManager>.inst.Board.ExitBtn();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Replaces any inspector value with 16 panels, two per spinboard child. Even i takes rul_L and
	/// odd i takes rul_R of child i/2, so i = 5 maps to 2/rul_R.
	/// </summary>
	void Awake() {
		BonusPanel = new GameObject[16];
		for(int i = 0; i < BonusPanel.Length; i++) {
			if(i % 2 == 0) {
				BonusPanel[i] = transform.FindChild("Roulette/spinboard/"+ i / 2 + "/rul_L").gameObject;
			} else {
				BonusPanel[i] = transform.FindChild("Roulette/spinboard/"+ i / 2 + "/rul_R").gameObject;
			}
		}
	}

    /// <summary>
    /// True from the start of a spin until Reward or a failed payment clears it.
    /// </summary>
    private bool b_exit;
	private void RouletteStart() {
        b_exit = true;


        // Weight of each slot; the weights sum to 10000. A slot weighted 0 can never be picked,
        // and slot 8 holds 6000 of the 10000.
        int[] iBuffer = new int[16]{ 
            100, 100, 
            100, 100, 
            100, 0, 
            100, 200, 
            6000, 100, 
            500, 0, 
            100, 0, 
            2500, 0 };
        int iCountSum = 0;
        foreach (int i in iBuffer)
        {
            iCountSum += i;
        }

        // Walks the running total until it passes the draw. For iTarget = 850 the total reaches
        // 800 at index 7, so the loop stops at index 8 when the total becomes 6800.
        int iTarget = UnityEngine.Random.Range(0, iCountSum);
        int iIndex = 0;
        iCountSum = 0;
        foreach (int i in iBuffer)
        {
            iCountSum += i;
            if (iTarget < iCountSum)
                break;
            iIndex++;
        }
        Debug.Log("* Roulette, iTarget " + iTarget + ", Index " + iIndex );


		// Spins backwards 7 to 14 full turns and stops at iIndex*22.5 - 22.5 plus up to 20
		// degrees, which lies inside that slot's 22.5-degree sector. For index 8 the wheel rests
		// between 157.5 and 177.5 degrees.
		float iAnswer = 360 * UnityEngine.Random.Range(7, 15) * (-1) + iIndex * 22.5f + UnityEngine.Random.Range(0f, 20f) - 22.5f;

        // Turned off so the button cannot start a second spin while this one runs.
        SpinBtn.transform.parent.GetComponent<BoxCollider>().enabled = false;
		
		// A running timer means the free spin is used up, so this spin is paid.
		if(MonoSingleton<DataSave>.inst.XmasOneAdayTimer > 0)
		{
            if(MonoSingleton<DataSave>.inst.RubyNum() >= 5) {
				TDGAItem.OnPurchase("HourRouletteExtra1",1,5);
				MonoSingleton<RubyInfo>.inst.RubyChange(-5, false);
				MonoSingleton<RubyInfo>.inst.RubyMove(5, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position, SpinBtn.transform.position.pZ(-2f));
				MonoSingleton<DataSave>.inst.ClickaudioPlay();
				StartCoroutine("RoulletSpinAudioPlayer");
				LeanTween.rotateZ(RoulletteObject, iAnswer, UnityEngine.Random.Range(2.5f, 4.5f)).setEase(LeanTweenType.easeOutExpo).setOnComplete(Reward);
				SlotIndex = iIndex;
            } else {
                // Too few rubies: the spin is cancelled, b_exit and the button collider are
                // restored, and RubyPopUp is shown.
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                b_exit = false;

                SpinBtn.transform.parent.GetComponent<BoxCollider>().enabled = true;
                MonoSingleton<RubyInfo>.inst.RubyPopUp();
            }
		}
        else
		{
            // Free spin: starts the one-hour timer and also saves it to PlayerPrefs under
            // XmasTimer.
            MonoSingleton<DataSave>.inst.XmasOneAdayTimer = 3600;
            PlayerPrefs.SetInt("XmasTimer",3600);

			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			StartCoroutine("RoulletSpinAudioPlayer");
			LeanTween.rotateZ(RoulletteObject, iAnswer, UnityEngine.Random.Range(2.5f, 4.5f)).setEase(LeanTweenType.easeOutExpo).setOnComplete(Reward);
			SlotIndex = iIndex;

        }
	}

    /// <summary>
    /// Slot chosen by RouletteStart; Reward uses it to pick which BonusPanel pulses.
    /// </summary>
    int SlotIndex;

	void Reward() {
		// Recovers the slot from the wheel's resting angle. For 157.5 to 177.5 degrees, adding
		// 22.5 gives 180 to 200, and dividing by 22.5 gives 8 to 8.9, so the iIndex < 9 branch
		// pays. The 22.5 shift wraps angles just under 360 back to slot 0.
		float iIndex = ((RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360) / 22.5f;       

        // Slot 14 gets the poocloud effect instead of paper, and below it plays only the bomb
        // sound with no reward.
        if (SlotIndex == 14)
        {
            UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("poocloud"), RoulletteObject.transform.position.sYZ(5f, 45f), Quaternion.identity);
        }
        else
        {
            UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("paper"), RoulletteObject.transform.position.sYZ(5f, 45f), Quaternion.identity);
        }
		LeanTween.scale(BonusPanel[SlotIndex],new Vector3(1.5f, 1.5f, 1f),0.4f).setRepeat(2).setLoopPingPong();
		
		if(iIndex < 1) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<RubyInfo>.inst.RubyChange(1, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(1, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
		} else if(iIndex < 2) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(2, 1);
		} else if(iIndex < 3) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
		} else if(iIndex < 4) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(3, 1);
		} else if(iIndex < 5) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(5, 1);
		} else if(iIndex < 6) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<RubyInfo>.inst.RubyChange(10, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(10, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back * 2);
		} else if(iIndex < 7) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(4, 1);
		} else if(iIndex < 8) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(1, 1);
		} else if(iIndex < 9) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
		} else if(iIndex < 10) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(6, 1);
		} else if(iIndex < 11) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(0, 1);
		} else if(iIndex < 12) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<RubyInfo>.inst.RubyChange(100, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back * 2);
		} else if(iIndex < 13) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(7, 1);
		} else if(iIndex < 14) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<MoneyInfo>.inst.MoneyChange(100000);
			
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
			
		} else if(iIndex < 15) {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
                audio.PlayOneShot(rouletteBomb);
		} else if(iIndex < 16) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
            ItemAdd(7, 10);
		} else {
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				audio.PlayOneShot(rouletteStop);
			MonoSingleton<RubyInfo>.inst.RubyChange(1, false);
			MonoSingleton<RubyInfo>.inst.RubyMove(1, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
		}

        // After any payout, restarts the car's timer and clears b_exit so BtnX runs again. The
        // panel then closes one second later.
        MonoSingleton<CarManager>.inst.Car.GetComponent<CarTimer>().CarTimerOn();

        b_exit = false;
        Invoke("BtnX", 1f);
	}

    /// <summary>
    /// In the Store scene the item goes through CurrentITEM. Elsewhere the PlayerPrefs count
    /// ITEM&lt;index&gt; is raised and the new total is sent to LormeroSocial with _Both. For
    /// example, ItemAdd(7, 10) on a stored 3 writes 13.
    /// </summary>
    void ItemAdd(int ItemIndex, int ItemValueCount)
    {
        if (Application.loadedLevelName == "Store")
        {
            MonoSingleton<CurrentITEM>.inst.AddItem(ItemIndex, ItemValueCount);
        }
        else
        {
            PlayerPrefs.SetInt("ITEM" + ItemIndex, PlayerPrefs.GetInt("ITEM" + ItemIndex, 0) + ItemValueCount);

            LormeroSocial.instance.SetValue("ITEM" + ItemIndex, PlayerPrefs.GetInt("ITEM" + ItemIndex, 0).ToString(), LocalOrOnline._Both);
        }
    }
	
}
