using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the ruby balance as up to five digit sprites, with slot 0 as the ones digit. It animates
/// changes and flies rubies to the display. The balance itself lives in DataSave.
/// </summary>
public class RubyInfo : MonoSingleton<RubyInfo>
{
    public tk2dSprite[] RubySprite;

    public int CurrentRuby;
    public int ChangeRuby;

    public GameObject pf_Ruby;
    ObjectRecycler rc_Ruby;

    public GameObject RubyObject;

    float DelayTime;

    void Start()
    {
        if (pf_Ruby == null)
            pf_Ruby = Resources.Load("Ruby") as GameObject;
        rc_Ruby = new ObjectRecycler(pf_Ruby, 5, transform);

        CurrentRuby = MonoSingleton<DataSave>.inst.RubyNum();
        ShowDigits(CurrentRuby);
    }

    public void RubyPopUp()
    {
        // In the Store scene the popup is blocked while the fast board is open or coins are still
        // moving.
        if (Application.loadedLevelName == "Store")
        {
            if (MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
                return;

            if (MonoSingleton<MoneyInfo>.inst.b_CoinMove)
                return;
        }

        MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().OpenRubyShopClicked();
    }

    /// <summary>
    /// Saves the new total right away while the coroutine counts the display up to it. A purchase
    /// plays the cash sound.
    /// </summary>
    public void RubyChange(int GetRubyNumber, bool bPurchase = false)
    {
        PlaySound(bPurchase);

        CurrentRuby = MonoSingleton<DataSave>.inst.RubyNum();
        ChangeRuby = CurrentRuby + GetRubyNumber;
        StopCoroutine("CRubyChange");
        StartCoroutine("CRubyChange");
        MonoSingleton<DataSave>.inst.GainRuby(GetRubyNumber);
    }

    /// <summary>
    /// Sets and stores the new total at once without counting.
    /// </summary>
    public void FastRubyChange(int GetRubyNumber, bool bPurchase = false)
    {
        PlaySound(bPurchase);
        MonoSingleton<DataSave>.inst.GainRuby(GetRubyNumber);
        CurrentRuby = ChangeRuby = MonoSingleton<DataSave>.inst.RubyNum();
        ShowDigits(ChangeRuby);

        for (int i = 0; i < RubySprite.Length; i++)
        {
            // Estimated time keeps these bounces running while timeScale is 0.
            LeanTween.scale(RubySprite[i].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setOnComplete(OriScale).setUseEstimatedTime(true);
        }
    }

    void PlaySound(bool bPurchase)
    {
        if (bPurchase)
            MonoSingleton<DataSave>.inst.CashAudioPlay();
        else if (MonoSingleton<DataSave>.inst.b_SBGX == false)
            audio.Play();
    }

    void OriScale()
    {
        for (int i = 0; i < RubySprite.Length; i++)
        {
            RubySprite[i].transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Sends Count pooled rubies from StartPos to EndPos, each one later than the last by DelayTime.
    /// </summary>
    public void RubyMove(int Count, Vector3 StartPos, Vector3 EndPos)
    {
        if (Count <= 10) DelayTime = 0.05f;
        else if (Count <= 50) DelayTime = 0.01f;
        else if (Count <= 100) DelayTime = 0.005f;
        else DelayTime = 0.0001f;

        for (int i = 0; i < Count; i++)
        {
            GameObject go = rc_Ruby.nextFree.gameObject;
            go.transform.position = StartPos;

            LeanTween.scale(go, Vector3.one * 1.5f, 0.2f + DelayTime * i).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);

            float RandomX = Random.Range(-10f, 10f);
            LeanTween.move(go,
                new Vector3[] {
                    new Vector3(StartPos.x, StartPos.y, EndPos.z),
                    new Vector3(RandomX / 2, (StartPos.y - EndPos.y) / 3, EndPos.z),
                    new Vector3(RandomX, (StartPos.y - EndPos.y) / 2, EndPos.z),
                    EndPos },
                0.2f + DelayTime * i).setOrientToPath(false).setEase(LeanTweenType.easeInSine).setUseEstimatedTime(true);
            StartCoroutine(RubyMoving(go, 0.2f + DelayTime * i));
        }
    }

    IEnumerator RubyMoving(GameObject obj, float Delaytime)
    {
        yield return new WaitForSeconds(Delaytime + 0.005f);

        // The pulse is skipped if one is already running, so many arrivals do not stack.
        if (!LeanTween.isTweening(RubyObject))
            LeanTween.scale(RubyObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(RubyObjectOriScale).setUseEstimatedTime(true);

        obj.SetActive(false);
        obj.transform.localScale = Vector3.one;
    }

    public void RubyObjectOriScale()
    {
        RubyObject.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Steps the shown value toward ChangeRuby every 0.05 s, by 10 while more than 10 remain and
    /// then by 1.
    /// </summary>
    public IEnumerator CRubyChange()
    {
        yield return new WaitForSeconds(0.5f);
        while (CurrentRuby != ChangeRuby)
        {
            yield return new WaitForSeconds(0.05f);
            int step = Mathf.Abs(ChangeRuby - CurrentRuby) <= 10 ? 1 : 10;
            CurrentRuby += CurrentRuby < ChangeRuby ? step : -step;
            ShowDigits(CurrentRuby);
        }
    }

    /// <summary>
    /// One slot per decimal digit, shrunk for 4 digits (0.8) and for 5 or more (0.65).
    /// </summary>
    void ShowDigits(int value)
    {
        int length = value.ToString().Length;
        Transform group = transform.FindChild("GameObject");
        if (group != null)
            group.localScale = Vector3.one * (length == 4 ? 0.8f : length >= 5 ? 0.65f : 1f);

        for (int i = 0, unit = 1; i < RubySprite.Length; i++, unit *= 10)
        {
            RubySprite[i].gameObject.SetActive(i < length);
            RubySprite[i].spriteId = RubySprite[i].GetSpriteIdByName(value / unit % 10 + "r");
        }
    }

    /// <summary>
    /// Stopping here leaves the display mid-count, but DataSave already holds the final total.
    /// </summary>
    void OnDisable()
    {
        StopCoroutine("CRubyChange");
    }
}
