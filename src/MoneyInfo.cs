/*
 * Shows the saved coin balance as eight digit sprites and animates it toward a new total, and
 * flies pooled coin objects from a point to a target. OnEnable reads the balance from DataSave and
 * draws it at once through NewMoney. MoneyChange sets CurrentMoney (shown) and GetMoney (target),
 * restarts CMoneyChange and stores the change. CMoneyChange steps CurrentMoney toward GetMoney and
 * finishes with NewMoney. CoinMoving sets DelayTime, which also sets the speed of CMoneyChange, so
 * a coin flight changes how fast the counter runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class MoneyInfo : MonoSingleton<MoneyInfo>
{
    /// <summary>
    /// Digit slots, least significant first: index 0 shows units and index 7 shows ten-millions, so
    /// at least eight entries are needed. Each slot uses sprites named by the digit followed by
    /// "y".
    /// </summary>
    public tk2dSprite[] MoneySprite;
    
    /// <summary>
    /// Value on screen while CMoneyChange runs; it can pass GetMoney by up to one step before the
    /// loop ends.
    /// </summary>
    public int CurrentMoney = 0;
    /// <summary>
    /// Target balance; NewMoney always draws this value, so the end of every animation shows it
    /// exactly.
    /// </summary>
    public int GetMoney = 0;
    
    /// <summary>
    /// Seconds between coin launches in CoinMoving; CMoneyChange waits half of it for the larger
    /// steps.
    /// </summary>
    private float DelayTime = 0.05f;
    
    public GameObject pf_Money;
    /// <summary>
    /// Pool of 10 coins made from pf_Money, parented to this object, and drawn from by CoinMoving.
    /// </summary>
    private ObjectRecycler rc_Money;
   /// <summary>
   /// True from the start of CoinMoving until its last coin should have landed.
   /// </summary>
   public  bool b_CoinMove = false;
    
	/// <summary>
	/// Icon that pulses as each coin arrives, in CoinOff.
	/// </summary>
	public GameObject CoinObject;
    private void OnEnable()
    {
		// Uses the Resources prefab "Coin" only when none is set in the Inspector.
		if(pf_Money == null)       
			pf_Money =Resources.Load("Coin") as GameObject;
		
        rc_Money = new ObjectRecycler(pf_Money, 10, transform);
		
		// GetMoney is set before NewMoney, because NewMoney draws GetMoney and not CurrentMoney.
		GetMoney = DataSave.inst.MoneyNum();
        NewMoney();
		
		// Puts slots 1 and 2 back at y = 0, since a tween may have left them off.
		MoneySprite[1].transform.localPosition = new Vector3(MoneySprite[1].transform.localPosition.x, 0f, 0f);
        MoneySprite[2].transform.localPosition = new Vector3(MoneySprite[2].transform.localPosition.x, 0f, 0f);
		
        // Defaults to true, so the store and any scene not listed keep the button and plus icon,
        // and the listed game scenes lose them.
        bool T = true;
        switch (Application.loadedLevelName)
        {
            case "Store": T = true; break;
            case "GameScene": T = false; break;
            case "GameScene2": T = false; break;
            case "RunwayScene": T = false; break;
            case "CardScene": T = false; break;
            case "Roulette": T = false; break;
            case "PoolGameScene": T = false; break;
            case "BoxGameScene": T = false; break;
            case "BonusRoullete": T = false; break;
            case "LevelRoulette": T = false; break;
            case "TimeGame": T = false; break;
        }
        

        GetComponent<tk2dUIItem>().enabled = T;

        Transform tr = transform.Find("Icon/Plus");
        if (tr != null)
        {
            tr.gameObject.SetActive(T);
        }
    }
    /// <summary>
    /// Opens the gold popup unless the store's fast board is already showing in the Store scene.
    /// </summary>
    void MoneyPopup()
    {
        if (Application.loadedLevelName == "Store" && StoreManager.inst.StoreFastBoard.gameObject.activeSelf)
        {
            return;
        }
        DataSave.inst.GoldPopUp();
    
	}
    /// <summary>
    /// Both balance reads happen before GainMoney, so CurrentMoney holds the old balance and
    /// GetMoney the new one. The coroutine is restarted by name, because the named StopCoroutine
    /// only stops coroutines started by name. The change is stored even while the counter is still
    /// counting.
    /// </summary>
    public void MoneyChange(int GetMoneyNumber)
    {
        CurrentMoney = DataSave.inst.MoneyNum();
        GetMoney = DataSave.inst.MoneyNum() + GetMoneyNumber;
        StopCoroutine("CMoneyChange");
        StartCoroutine("CMoneyChange");
        DataSave.inst.GainMoney(GetMoneyNumber);
    }

    /// <summary>
    /// Step size depends on the remaining gap: 10 at 500 or less, 150 at 1000 or less, 550 at 10000
    /// or less, else 1550 with no wait. Going from 0 to 20000: seven steps of 1550 run in one frame
    /// and reach 10850, fifteen steps of 550 reach 19100, three steps of 150 reach 19550, and
    /// forty-five steps of 10 reach 20000. If CurrentMoney already equals GetMoney, only the pulse
    /// and NewMoney run.
    /// </summary>
    public IEnumerator CMoneyChange()
    {
        if (CurrentMoney < GetMoney)
        {
            while (CurrentMoney < GetMoney)
            {
                if (GetMoney - CurrentMoney <= 500)
                {
                    yield return new WaitForSeconds(0.005f);
                    CurrentMoney += 10;
                }
                else if (GetMoney - CurrentMoney <= 1000)
                {
                    yield return new WaitForSeconds(DelayTime/2f);
                    CurrentMoney += 150;
                }
                else if (GetMoney - CurrentMoney <= 10000)
                {
                        yield return new WaitForSeconds(DelayTime / 2f);
                    CurrentMoney += 550;
                }
				
                else
                {
                    CurrentMoney += 1550;
                }

                
                // Each slot gets one decimal digit, by dividing by a power of ten and taking the
                // remainder mod 10. For 1234, slot 0 shows 4 and slot 3 shows 1.
                MoneySprite[0].spriteId = MoneySprite[0].GetSpriteIdByName((CurrentMoney % 10) + "y");
                MoneySprite[1].spriteId = MoneySprite[1].GetSpriteIdByName((CurrentMoney / 10 % 10) + "y");
                MoneySprite[2].spriteId = MoneySprite[2].GetSpriteIdByName((CurrentMoney / 100 % 10) + "y");
                MoneySprite[3].spriteId = MoneySprite[3].GetSpriteIdByName((CurrentMoney / 1000 % 10) + "y");
                MoneySprite[4].spriteId = MoneySprite[4].GetSpriteIdByName((CurrentMoney / 10000 % 10) + "y");
                MoneySprite[5].spriteId = MoneySprite[5].GetSpriteIdByName((CurrentMoney / 100000 % 10) + "y");
                MoneySprite[6].spriteId = MoneySprite[6].GetSpriteIdByName((CurrentMoney / 1000000 % 10) + "y");
                MoneySprite[7].spriteId = MoneySprite[7].GetSpriteIdByName((CurrentMoney / 10000000 % 10) + "y");
          
				 // Turns on one slot per digit of the shown value and shrinks the digit group to
				 // 0.85 at seven digits and 0.75 at eight. Slots are never turned off here;
				 // NewMoney does that at the end.
				 for (int i = 0; i < CurrentMoney.ToString().Length; i++)
                 {
                     if (CurrentMoney.ToString().Length == 7)
                     {
                         transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
                     }
					 else if (CurrentMoney.ToString().Length >= 8)
                     {
                         transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
                     }
                     else
                     {
                         transform.FindChild("GameObject").localScale = Vector3.one;
                     }
					  MoneySprite[i].gameObject.SetActive(true);
                 }
            }
            // After counting, slots 1 to 7 are set back to y = 0.
            MoneySprite[1].transform.localPosition = new Vector3(MoneySprite[1].transform.localPosition.x, 0f, 0f);
            MoneySprite[2].transform.localPosition = new Vector3(MoneySprite[2].transform.localPosition.x, 0f, 0f);
            MoneySprite[3].transform.localPosition = new Vector3(MoneySprite[3].transform.localPosition.x, 0f, 0f);
            MoneySprite[4].transform.localPosition = new Vector3(MoneySprite[4].transform.localPosition.x, 0f, 0f);
            MoneySprite[5].transform.localPosition = new Vector3(MoneySprite[5].transform.localPosition.x, 0f, 0f);
            MoneySprite[6].transform.localPosition = new Vector3(MoneySprite[6].transform.localPosition.x, 0f, 0f);
            MoneySprite[7].transform.localPosition = new Vector3(MoneySprite[7].transform.localPosition.x, 0f, 0f);
        }
        else if (CurrentMoney > GetMoney)
        {
            // Counting down waits before every step, including the 1550 steps, unlike counting up.
            while (CurrentMoney > GetMoney)
            {
                yield return new WaitForSeconds(DelayTime/2f);

                if (CurrentMoney - GetMoney <= 500)
                {
                    CurrentMoney -= 10;
                }
                else if (CurrentMoney - GetMoney <= 1000)
                {
                    CurrentMoney -= 150;
                }
                else if (CurrentMoney - GetMoney <= 10000)
                {
                    CurrentMoney -= 550;
                }
                else
                {
                    CurrentMoney -= 1550;
                }

                MoneySprite[0].spriteId = MoneySprite[0].GetSpriteIdByName((CurrentMoney % 10) + "y");
                MoneySprite[1].spriteId = MoneySprite[1].GetSpriteIdByName((CurrentMoney / 10 % 10) + "y");
                MoneySprite[2].spriteId = MoneySprite[2].GetSpriteIdByName((CurrentMoney / 100 % 10) + "y");
                MoneySprite[3].spriteId = MoneySprite[3].GetSpriteIdByName((CurrentMoney / 1000 % 10) + "y");
                MoneySprite[4].spriteId = MoneySprite[4].GetSpriteIdByName((CurrentMoney / 10000 % 10) + "y");
				MoneySprite[5].spriteId = MoneySprite[5].GetSpriteIdByName((CurrentMoney / 100000 % 10) + "y");
                MoneySprite[6].spriteId = MoneySprite[6].GetSpriteIdByName((CurrentMoney / 1000000 % 10) + "y");
                MoneySprite[7].spriteId = MoneySprite[7].GetSpriteIdByName((CurrentMoney / 10000000 % 10) + "y");
                // The count of active slots comes from the target's digits, while the scale comes
                // from the shown value.
                for (int i = 0; i < GetMoney.ToString().Length; i++)
               {
                   if (CurrentMoney.ToString().Length == 7)
                   {
                       transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
                   }
				   else if (CurrentMoney.ToString().Length >= 8)
                   {
                       transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
                   }
                   else
                   {
                       transform.FindChild("GameObject").localScale = Vector3.one;
                   }
                   MoneySprite[i].gameObject.SetActive(true);
               }
            }
            MoneySprite[1].transform.localPosition = new Vector3(MoneySprite[1].transform.localPosition.x, 0f, 0f);
            MoneySprite[2].transform.localPosition = new Vector3(MoneySprite[2].transform.localPosition.x, 0f, 0f);
            MoneySprite[3].transform.localPosition = new Vector3(MoneySprite[3].transform.localPosition.x, 0f, 0f);
            MoneySprite[4].transform.localPosition = new Vector3(MoneySprite[4].transform.localPosition.x, 0f, 0f);
            MoneySprite[5].transform.localPosition = new Vector3(MoneySprite[5].transform.localPosition.x, 0f, 0f);
            MoneySprite[6].transform.localPosition = new Vector3(MoneySprite[6].transform.localPosition.x, 0f, 0f);
            MoneySprite[7].transform.localPosition = new Vector3(MoneySprite[7].transform.localPosition.x, 0f, 0f);
        }
			// Every slot pulses to 1.4 and back twice. A slot still tweening starts its pulse 0.2
			// s later.
			for (int i = 0; i < MoneySprite.Length; i++)
            {
				if(LeanTween.isTweening(MoneySprite[i].gameObject) == false)
				{
						LeanTween.scale(MoneySprite[i].gameObject,Vector3.one * 1.4f,0.1f).setLoopPingPong().setRepeat(2);
				}
				else
				{
						LeanTween.scale(MoneySprite[i].gameObject,Vector3.one * 1.4f,0.1f).setLoopPingPong().setRepeat(2).setDelay(0.2f);
				}
            }
        NewMoney();
    }

    /// <summary>
    /// Turns off all slots, turns on one per digit of GetMoney, sets the group scale as in
    /// CMoneyChange and writes all eight digits. Higher slots that are off still get a 0.
    /// </summary>
    void NewMoney()
    {
        for (int i = 0; i < MoneySprite.Length; i++)
        {
            MoneySprite[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < GetMoney.ToString().Length; i++)
        {
            if (GetMoney.ToString().Length == 7)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
            }
            else if (GetMoney.ToString().Length >= 8)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
            }
            else
            {
                transform.FindChild("GameObject").localScale = Vector3.one;
            }
            MoneySprite[i].gameObject.SetActive(true);
        }
        MoneySprite[0].spriteId = MoneySprite[0].GetSpriteIdByName((GetMoney % 10) + "y");
        MoneySprite[1].spriteId = MoneySprite[1].GetSpriteIdByName((GetMoney / 10 % 10) + "y");
        MoneySprite[2].spriteId = MoneySprite[2].GetSpriteIdByName((GetMoney / 100 % 10) + "y");
        MoneySprite[3].spriteId = MoneySprite[3].GetSpriteIdByName((GetMoney / 1000 % 10) + "y");
        MoneySprite[4].spriteId = MoneySprite[4].GetSpriteIdByName((GetMoney / 10000 % 10) + "y");
        MoneySprite[5].spriteId = MoneySprite[5].GetSpriteIdByName((GetMoney / 100000 % 10) + "y");
        MoneySprite[6].spriteId = MoneySprite[6].GetSpriteIdByName((GetMoney / 1000000 % 10) + "y");
        MoneySprite[7].spriteId = MoneySprite[7].GetSpriteIdByName((GetMoney / 10000000 % 10) + "y");
		
    }
    /// <summary>
    /// DelayTime = 0.05 / (Count / 10), so 10 coins give 0.05 s and 20 give 0.025 s. The total
    /// spread stays near 0.5 s. Each coin starts one unit toward the camera from StartPos. The two
    /// middle path points use a random x in -10..10 (halved for the first one) and y at a third and
    /// a half of the vertical distance.
    /// </summary>
    public IEnumerator CoinMoving(int Count,Vector3 StartPos,Vector3 EndPos)
    {
        b_CoinMove = true;
        DelayTime = 0.05f / (Count / 10f);
        GameObject[] Coin = new GameObject[Count];
        for (int i = 0; i < Count; i++)
        {
            Coin[i] = rc_Money.nextFree.gameObject;
            Coin[i].transform.position = StartPos + Vector3.back;

            // In this scene all coins start in the same frame and each flies for a fixed 0.7 s.
            // Elsewhere coin i starts i * DelayTime later and flies 0.2 + DelayTime * i seconds.
            if (Application.loadedLevelName == "BoxGameScene")
            {
                // Sound plays only when the coin has an AudioSource and DataSave.inst.b_SBGX is
                // false.
                if (Coin[i].audio != null && !DataSave.inst.b_SBGX)
                {
                    Coin[i].audio.Play();
                }
                // The scale pulse takes half the flight time for each leg of the ping-pong.
                LeanTween.scale(Coin[i], Vector3.one * 1.5f, (0.2f + DelayTime * i)/2f).setLoopPingPong().setRepeat(2);

                float RndX = Random.Range(-10f, 10f);
				
                LeanTween.move(Coin[i], new Vector3[] { new Vector3(StartPos.x,StartPos.y,EndPos.z - 1f),
                        new Vector3(RndX/2f, (EndPos.y - StartPos.y) / 3, EndPos.z - 1f),
                        new Vector3(RndX, (EndPos.y - StartPos.y) / 2, EndPos.z),
                        EndPos }, 0.7f).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
					StartCoroutine(CoinOff(Coin[i],0.7f));
            }
            else
            {
                if (Coin[i].audio != null && !DataSave.inst.b_SBGX)
                {
                    Coin[i].audio.Play();
                }
                LeanTween.scale(Coin[i], Vector3.one * 1.5f, (0.2f + DelayTime * i)/2f).setLoopPingPong().setRepeat(2);

                float RndX = Random.Range(-10f, 10f);
				
			LeanTween.move(Coin[i], new Vector3[] { new Vector3(StartPos.x,StartPos.y,EndPos.z - 1f),
                        new Vector3(RndX/2f, (EndPos.y - StartPos.y) / 3, EndPos.z - 1f),
                        new Vector3(RndX, (EndPos.y - StartPos.y) / 2, EndPos.z),
                        EndPos }, 0.2f + DelayTime * i).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
                // CoinOff runs when this coin's flight ends.
                StartCoroutine(CoinOff(Coin[i], 0.2f + DelayTime * i));
                yield return new WaitForSeconds(DelayTime);
            }
        }
        // Waits 0.2 + DelayTime * Count before clearing b_CoinMove. With 10 coins that is 0.7 s
        // after the last launch, which covers the last coin's 0.65 s flight.
        yield return new WaitForSeconds(0.2f + DelayTime * Count);
        b_CoinMove = false;
    }
    /// <summary>
    /// Pulses CoinObject only if it is not already tweening, so arrivals close together give one
    /// pulse. It then stops the coin's tweens, resets its rotation and hides it.
    /// </summary>
    IEnumerator CoinOff(GameObject coin, float Delay)
    {
        yield return new WaitForSeconds(Delay);
		if (LeanTween.isTweening(CoinObject) == false)
        {
						LeanTween.scale(CoinObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(CoinObjectOriScale);
        }
        LeanTween.cancel(coin);
        coin.transform.localRotation = Quaternion.identity;
        coin.SetActive(false);
    }
	/// <summary>
	/// Completion callback that sets the icon back to unit scale after its pulse.
	/// </summary>
	public void CoinObjectOriScale()
    {
        CoinObject.transform.localScale = Vector3.one;
    }
	void OnDisable()
    {
        // A count stopped here leaves CurrentMoney partway. OnEnable redraws from the saved
        // balance.
        StopCoroutine("CMoneyChange");
    }
}
