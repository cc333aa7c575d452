/*
 * Shows the gold pin count from DataSave as up to five digit sprites, with GoldPinSprite[0] as the
 * ones digit. GoldPinChange saves the new total at once and starts CGoldPinChange, which counts
 * the display toward it. FastGoldPinChange jumps straight there and also writes PlayerPrefs and
 * LormeroSocial. GoldPinMove flies pooled pin sprites along random curves and pulses GoldPinObject
 * as they land. CurrentGoldPin and ChangeGoldPin hold the shared displayed and target values.
 */
using UnityEngine;
using System.Collections;

public class GoldPinInfo : MonoSingleton<GoldPinInfo>
{
    public tk2dSprite[] GoldPinSprite;
    
    public int CurrentGoldPin;
    public int ChangeGoldPin;

    public GameObject pf_GoldPin;
    ObjectRecycler rc_GoldPin;

    public GameObject GoldPinObject;

    float DelayTime;

    void Start()
    {
        // This is the pool GoldPinMove draws its pin sprites from.
        rc_GoldPin = new ObjectRecycler(pf_GoldPin, 5, transform);

        CurrentGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber;
		
        // One sprite per digit is shown, e.g. 345 turns on indices 0–2; higher ones keep their
        // scene state.
        for (int i = 0; i < CurrentGoldPin.ToString().Length; i++)
        {
            GoldPinSprite[i].gameObject.SetActive(true);
        }

        // All five digits are written whatever the count, so GoldPinSprite needs at least five
        // entries.
        GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
        GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
        GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
        GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
        GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");

        // Only the first two digits are moved by the counting animation, so only they are levelled
        // here.
        GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);
        GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
    }

    void GoldPinPopUp()
    {
		// In the Store scene the popup is skipped while the fast board is open or coins are still
		// moving.
		if(Application.loadedLevelName == "Store")
		{
			if(MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
				return;
			
			if(MonoSingleton<MoneyInfo>.inst.b_CoinMove)
				return;
			
		}

        MonoSingleton<DataSave>.inst.GoldPinPopUp();
    }

    public void GoldPinChange(int GetGoldPinNumber)
    {
        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.Play();
		
        CurrentGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber;
        ChangeGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber + GetGoldPinNumber;
        // Stopping first keeps only one counting coroutine running; starting it by name lets
        // StopCoroutine find it.
        StopCoroutine("CGoldPinChange");
        StartCoroutine("CGoldPinChange");
        // DataSave holds the final total right away, while the display is still counting toward
        // it.
        MonoSingleton<DataSave>.inst.GoldPinNumber = ChangeGoldPin;
    }

    public void FastGoldPinChange(int GetGoldPinNumber)
    {
        audio.Play();
        ChangeGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber + GetGoldPinNumber;

        for (int i = 0; i < GoldPinSprite.Length; i++)
        {
            GoldPinSprite[i].gameObject.SetActive(false);
        }
        // Each digit of the new total turns its sprite on. The container shrinks to 0.8 for four
        // digits and to 0.65 for five or more, e.g. 12345 gives 0.65.
        for (int i = 0; i < ChangeGoldPin.ToString().Length; i++)
        {
            if (ChangeGoldPin.ToString().Length == 4)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.8f;
            }
            else if (ChangeGoldPin.ToString().Length >= 5)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.65f;
            }
            else
            {
                transform.FindChild("GameObject").localScale = Vector3.one;
            }
            GoldPinSprite[i].gameObject.SetActive(true);
        }

        MonoSingleton<DataSave>.inst.GoldPinNumber = ChangeGoldPin;

        GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(ChangeGoldPin % 10 + "y");
        GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(ChangeGoldPin / 10 % 10 + "y");
        GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(ChangeGoldPin / 100 % 10 + "y");
        GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(ChangeGoldPin / 1000 % 10 + "y");
        GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(ChangeGoldPin / 10000 % 10 + "y");

        for (int i = 0; i < GoldPinSprite.Length; i++)
        {
            // Each digit pulses to 1.4 and OriScale then resets the scales to one; estimated time
            // keeps the tween running when time scale is 0.
            LeanTween.scale(GoldPinSprite[i].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setOnComplete(OriScale).setUseEstimatedTime(true);
        }

		// The new total is stored in PlayerPrefs and through LormeroSocial with
		// LocalOrOnline._Both.
		PlayerPrefs.SetInt("GoldPinNumber", MonoSingleton<DataSave>.inst.GoldPinNumber);		
		LormeroSocial.instance.SetValue("GoldPinNumber", MonoSingleton<DataSave>.inst.GoldPinNumber.ToString (),LocalOrOnline._Both); 
    }

    void OriScale()
    {
        for (int i = 0; i < GoldPinSprite.Length; i++)
        {
            GoldPinSprite[i].transform.localScale = Vector3.one;
        }
    }

    public void GoldPinMove(int Count, Vector3 StartPos, Vector3 EndPos)
    {
        GameObject[] go = new GameObject[Count];
        
        // Larger batches get a smaller stagger: up to 10 pins 0.05 s, up to 50 pins 0.01 s, up to
        // 100 pins 0.005 s, else 0.0001 s.
        if (Count <= 10) DelayTime = 0.05f;
        else if (Count <= 50) DelayTime = 0.01f;
        else if (Count <= 100) DelayTime = 0.005f;
        else DelayTime = 0.0001f;

        for (int i = 0; i < Count; i++)
        {
            go[i] = rc_GoldPin.nextFree.gameObject;

            go[i].transform.position = StartPos;

            // Pin i flies for 0.2 + DelayTime * i seconds, so pins land one after another; e.g.
            // with 5 pins the times run 0.2, 0.25 up to 0.4 s.
            LeanTween.scale(go[i], Vector3.one * 1.5f, 0.2f + DelayTime * i).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);

            float RandomX = Random.Range(-10f, 10f);
            // The path starts at StartPos and bends through two points with a random x between -10
            // and 10 before reaching EndPos; every point uses EndPos.z.
            LeanTween.move(go[i],
                new Vector3[] {
                    new Vector3(StartPos.x, StartPos.y, EndPos.z),
                    new Vector3(RandomX / 2, (StartPos.y - EndPos.y) / 3, EndPos.z),
                    new Vector3(RandomX, (StartPos.y - EndPos.y) / 2, EndPos.z),
                    EndPos },
                0.2f + DelayTime * i).setOrientToPath(false).setEase(LeanTweenType.easeInSine).setUseEstimatedTime(true);
            // The coroutine gets the same flight time so it acts when this pin lands.
            StartCoroutine(GoldPinMoving(go[i], (0.2f + DelayTime * i)));
        }
    }

    IEnumerator GoldPinMoving(GameObject obj, float Delaytime)
    {
        // The wait is slightly longer than the flight so the pin has arrived.
        yield return new WaitForSeconds(Delaytime + 0.005f);

        // The pulse is skipped while GoldPinObject is already pulsing, so many landings do not
        // stack pulses.
        if (!LeanTween.isTweening(GoldPinObject))
            LeanTween.scale(GoldPinObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(GoldPinObjectOriScale).setUseEstimatedTime(true);

        // The pin is hidden and its pulse scale undone.
        obj.SetActive(false);
        obj.transform.localScale = Vector3.one;
    }

    public void GoldPinObjectOriScale()
    {
        
		GoldPinObject.transform.localScale = Vector3.one;
    }
    
    public IEnumerator CGoldPinChange()
    {
        // Counting up: after 0.5 s the ones digit bobs up while the value steps every 0.05 s, by
        // 10 while more than 10 away and then by 1. E.g. 100 to 125 goes 110, 120, then 121
        // through 125.
        if (CurrentGoldPin < ChangeGoldPin)
        {
			yield return new WaitForSeconds(0.5f);
            LeanTween.moveLocalY(GoldPinSprite[0].gameObject, 0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);

            while (CurrentGoldPin < ChangeGoldPin)
            {
                yield return new WaitForSeconds(0.05f);
				
                if (ChangeGoldPin - CurrentGoldPin <= 10)
                {
                    CurrentGoldPin++;
                }
                else
                {
                    CurrentGoldPin += 10;
                }

                // On each multiple of ten the tens digit nudges in the count direction; otherwise
                // it is put back level.
                if (CurrentGoldPin % 10 == 0)
                {
                    LeanTween.moveLocalY(GoldPinSprite[1].gameObject, 0.1f, 0.05f).setUseEstimatedTime(true);
                }
                else
                {
                    GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
                }

                GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
                GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
                GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
                GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
                GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");
            }

            // Stop the bobbing and level the two moved digits.
            LeanTween.cancel(GoldPinSprite[0].gameObject);
            LeanTween.cancel(GoldPinSprite[1].gameObject);

            GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);
            GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
        }
        else if (CurrentGoldPin > ChangeGoldPin)
        {
            // Counting down works the same way without the initial wait, with the digits moving
            // down.
            LeanTween.moveLocalY(GoldPinSprite[0].gameObject, -0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);

            while (CurrentGoldPin > ChangeGoldPin)
            {
                yield return new WaitForSeconds(0.05f);

                if (CurrentGoldPin - ChangeGoldPin <= 10)
                {
                    CurrentGoldPin--;
                }
                else
                {
                    CurrentGoldPin -= 10;
                }

                if (CurrentGoldPin % 10 == 0)
                {
                    LeanTween.moveLocalY(GoldPinSprite[1].gameObject, -0.1f, 0.05f).setUseEstimatedTime(true);
                }
                else
                {
                    GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
                }

                // Sprites beyond one past the current digit count are hidden, e.g. 999 hides index
                // 4 and up but keeps index 3.
                for (int i = CurrentGoldPin.ToString().Length + 1; i < GoldPinSprite.Length; i++)
                {
                    GoldPinSprite[i].gameObject.SetActive(false);
                }

                GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
                GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
                GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
                GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
                GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");
            }

            LeanTween.cancel(GoldPinSprite[0].gameObject);
            LeanTween.cancel(GoldPinSprite[1].gameObject);

            GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);
            GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
        }

        // At the end, the visible digit count and container scale are set from the target, as in
        // FastGoldPinChange, and every digit pulses.
        for (int i = 0; i < GoldPinSprite.Length; i++)
        {
            GoldPinSprite[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < ChangeGoldPin.ToString().Length; i++)
        {
            if (ChangeGoldPin.ToString().Length == 4)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.8f;
            }
            else if (ChangeGoldPin.ToString().Length >= 5)
            {
                transform.FindChild("GameObject").localScale = Vector3.one * 0.65f;
            }
            else
            {
                transform.FindChild("GameObject").localScale = Vector3.one;
            }

            GoldPinSprite[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < GoldPinSprite.Length; i++)
        {
            LeanTween.scale(GoldPinSprite[i].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);
        }
    }

    void OnDisable()
    {
        // Disabling stops the count midway; DataSave already holds the target set by
        // GoldPinChange.
        StopCoroutine("CGoldPinChange");
    }
}
