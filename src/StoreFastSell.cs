/*
 * Shows one shop's timed customer offer from DataSave data: the amount as digit sprites, a ruby
 * price tier and a countdown that hides the popup once the shop time reaches zero. OnEnable builds
 * the screen from the shop's open count, remaining deal count and stored money. BtnDealings uses
 * up deals by starting RandMoney, which re-rolls the amount from the stored shop money after a
 * two-second pause. BoardClose and BtnSell write the amount back to DataSave, and BtnSell also
 * clears the shop time and calls the shop's ClothSold. GetMoney and RubyCount are shared by all of
 * these, so the latest roll sets both what is stored and what an instant sale costs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Popup for a timed customer offer. GetMoney holds the shown offer without the open-count bonus;
/// closing and an instant sale with gems both store it with the bonus added back.
/// </summary>
public class StoreFastSell : MonoBehaviour {
    public tk2dTextMesh Timer;
    public tk2dSprite Costomer;
    public int ShopNumber;
    /// <summary>
    /// Amount digits, ones digit at index 0; five entries are needed because five digits are always
    /// written.
    /// </summary>
    public tk2dSprite[] SellMoney;
    public tk2dSprite Count;
    public GameObject RubyImg;
    public GameObject Text1;
    public tk2dTextMesh TextMesh1;
    public GameObject Text2;
    public GameObject HandX;
    public GameObject SellBtn;
    public GameObject DontSellBtn;
    public GameObject DealingsBtn;
    public GameObject BlackBG;
    int GetMoney;
    public GameObject PlusMoney;
    public tk2dSprite Money1000;
    /// <summary>
    /// Ruby price of an instant sale, set by GetMoney's tier in OnEnable and RandMoney and charged
    /// by BtnSell.
    /// </summary>
    public int RubyCount;
    /// <summary>
    /// Ruby price digits; index 0 shows the ones digit, and index 1 the tens digit for two-digit
    /// prices.
    /// </summary>
    public tk2dSprite[] RubyNum;
    public GameObject DealingRuby;

    /// <summary>
    /// The argument only decides whether the loop starts; each tick reads the remaining seconds
    /// again from DataSave, so the display follows the shop's own countdown.
    /// </summary>
    IEnumerator FontTimer(int m_iTime)
    {
        while (m_iTime > 0)
        {
            m_iTime = DataSave.inst.GetShopTime(ShopNumber);
            // Formats seconds as HH:MM:SS digit by digit, e.g. 3725 gives 0,1 : 0,2 : 0,5 =
            // "01:02:05".
            Timer.text = ((m_iTime / 36000)) + "" + ((m_iTime / 3600) % 10) + ":" + ((m_iTime / 600) % 6) + "" + ((m_iTime / 60) % 10) + ":" + ((m_iTime / 10) % 6) + "" + (m_iTime % 10);
            Timer.Commit();
            yield return new WaitForSeconds(1f);
        }
        // Runs once the time shown has reached zero, or at once if it started at zero.
        gameObject.SetActive(false);
    }
	
	void OnEnable () {
        for(int i = 0; i < RubyNum.Length; i++)
        {
            RubyNum[i].gameObject.SetActive(false);
        }
        // Resets the ones digit to its single-digit spot, because the two-digit tiers below move
        // it.
        RubyNum[0].transform.localPosition = new Vector3(0.1f, -0.1f, -1);
        if (!DataSave.inst.b_SBGX)
            audio.Play();
        BlackBG.SetActive(true);
        Text2.SetActive(false);
        int openCount = DataSave.inst.GetShopOpenCount(ShopNumber);
        // Open counts 5 to 7 carry a bonus of 1000, 3000 or 5000, shown by the PlusMoney badge;
        // count 4 has none.
        switch(openCount)
        {
            case 4:
                PlusMoney.SetActive(false);
                break;
            case 5:
                Money1000.spriteId = Money1000.GetSpriteIdByName("1y");
                PlusMoney.SetActive(true);
                break;
            case 6:
                Money1000.spriteId = Money1000.GetSpriteIdByName("3y");
                PlusMoney.SetActive(true);
                break;
            case 7:
                Money1000.spriteId = Money1000.GetSpriteIdByName("5y");
                PlusMoney.SetActive(true);
                break;
        }
        TextMesh1.font = DataSave.inst.TextFontData;
        TextMesh1.gameObject.SetActive(true);
        switch (DataSave.inst.LanguageData)
        {
            case "cn":
                TextMesh1.SetText("客人来了.招呼一下.");
                break;
            case "kor":
                TextMesh1.SetText("서두르세요! 손님이 왔어요!!");
                break;
            case "jpn":
                TextMesh1.SetText("お客様が来たわ。\n早速、交渉してみて。");
                break;
            case "eng":
                TextMesh1.scale = Extensions.sXY(Vector3.one, 1.4f, 1.4f);
                TextMesh1.SetText("Customer came. Let’s haggle !");
                break;
        }
        TextMesh1.Commit();
        HandX.SetActive(false);
        Costomer.gameObject.SetActive(true);
        // A deal count of 3 means no deal has been used, so the customer stays and haggling is
        // offered; any other count shows the customer as gone, with only the sell button.
        if (DataSave.inst.GetShopDealing(ShopNumber) == 3)
        {
            Count.spriteId = Count.GetSpriteIdByName("s8-008");
            SellBtn.SetActive(false);
            DontSellBtn.SetActive(true);
            DealingsBtn.SetActive(true);
            LeanTween.scale(SellBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
            LeanTween.scale(DealingsBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
        }
        else
        {
            Costomer.gameObject.SetActive(false);
            switch (DataSave.inst.LanguageData)
            {
                case "cn":
                    TextMesh1.SetText("好客人走掉啦~");
                    break;
                case "kor":
                    TextMesh1.SetText("이런... 손님이 나갔어요!!");
                    break;
                case "jpn":
                    TextMesh1.SetText("あら、お客様が出て行ったわ～");
                    break;
                case "eng":
                    TextMesh1.scale = Extensions.sXY(Vector3.one, 1.3f, 1.3f);
                    TextMesh1.SetText("Oh~NO! The customer went out!!");
                    break;
            }
            TextMesh1.Commit();
            LeanTween.scale(SellBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
            DealingsBtn.SetActive(false);
            SellBtn.SetActive(true);
        }
        // The stored money includes the bonus, so it is taken off for display, e.g. 6000 at open
        // count 6 shows 3000. Other open counts leave GetMoney at its previous value.
        int iMoney = DataSave.inst.GetShopMoney(ShopNumber);
        switch (openCount)
        {
            case 4:
                GetMoney = iMoney;
                break;
            case 5:
                GetMoney = iMoney - 1000;
                break;
            case 6:
                GetMoney = iMoney - 3000;
                break;
            case 7:
                GetMoney = iMoney - 5000;
                break;
        }
        // Shows as many digit sprites as GetMoney has characters, e.g. 4500 turns on indices 0 to
        // 3.
        for (int j = 0; j < GetMoney.ToString().Length; j++)
        {
            SellMoney[j].gameObject.SetActive(true);
        }
        SellMoney[0].spriteId = SellMoney[0].GetSpriteIdByName((GetMoney % 10) + "y");
        SellMoney[1].spriteId = SellMoney[1].GetSpriteIdByName((GetMoney / 10 % 10) + "y");
        SellMoney[2].spriteId = SellMoney[2].GetSpriteIdByName((GetMoney / 100 % 10) + "y");
        SellMoney[3].spriteId = SellMoney[3].GetSpriteIdByName((GetMoney / 1000 % 10) + "y");
        SellMoney[4].spriteId = SellMoney[4].GetSpriteIdByName((GetMoney / 10000 % 10) + "y");

        // Random.Range with ints excludes the upper bound, so this picks one of four customer
        // sprites, wo0001 to wo0004.
        Costomer.spriteId = Costomer.GetSpriteIdByName("wo000" + Random.Range(1, 5));

        for (int i = 0; i < RubyNum.Length; i++)
        {
            RubyNum[i].gameObject.SetActive(false);
        }
        
        // Ruby price tiers: above 40000 costs 30, above 20000 costs 20, above 12000 costs 10,
        // above 4000 costs 5, otherwise 3; e.g. 15000 costs 10.
        if (GetMoney > 40000)
        {
            RubyCount = 30;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[1].GetSpriteIdByName("3p");
            // Two-digit prices move the ones digit right to leave room for the tens digit.
            RubyNum[0].transform.localPosition = RubyNum[0].transform.localPosition.sX(0.5f);
        }
        else if (GetMoney > 20000)
        {
            RubyCount = 20;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[1].GetSpriteIdByName("2p");
            RubyNum[0].transform.localPosition = RubyNum[0].transform.localPosition.sX(0.5f);
        }
        else if (GetMoney > 12000)
        {
            RubyCount = 10;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[0].GetSpriteIdByName("1p");
            RubyNum[0].transform.localPosition = RubyNum[0].transform.localPosition.sX(0.5f);
        }
        else if (GetMoney > 4000)
        {
            RubyCount = 5;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("5p");
            RubyNum[0].transform.localPosition = new Vector3(0.1f, -0.1f, -1);
        }
        else
        {
            RubyCount = 3;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("3p");
            RubyNum[0].transform.localPosition = new Vector3(0.1f, -0.1f, -1);
        }

        int iTime = DataSave.inst.GetShopTime(ShopNumber);
        // Started by name so that OnApplicationPause and BtnSell can stop it by the same name.
        StartCoroutine("FontTimer", iTime);
    }
    void OnDisable()
    {
        // Hides as many digits as the current GetMoney has, so it relies on GetMoney still
        // matching what is shown.
        for (int j = 0; j < GetMoney.ToString().Length; j++)
        {
            SellMoney[j].gameObject.SetActive(false);
        }
        DontSellBtn.SetActive(false);
        SellBtn.SetActive(false);
        LeanTween.cancel(SellBtn);
        LeanTween.cancel(DealingsBtn);
        // Only SellBtn's scale is reset after its ping-pong tween is cancelled; DealingsBtn keeps
        // whatever scale the cancel left.
        SellBtn.transform.localScale = Vector3.one;
        StopCoroutine("RandMoney");
        BlackBG.SetActive(false);
    }

    /// <summary>
    /// Stops the countdown while paused and restarts it on resume from DataSave's current time.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            StopCoroutine("FontTimer");            
        }
        else
        {
            int iTime = DataSave.inst.GetShopTime(ShopNumber);
            StartCoroutine("FontTimer", iTime);
        }
    }

    public void BoardClose()
    {
        // The customer stays in the shop only while no deal has been used.
        if(DataSave.inst.GetShopDealing(ShopNumber) != 3)
        {
            for (int i = 0; i < StoreManager.inst.Shop[ShopNumber].Customer.Length; i++)
            {
                StoreManager.inst.Shop[ShopNumber].Customer[i].SetActive(false);
            }
        }   
        int iOpen = DataSave.inst.GetShopOpenCount(ShopNumber);
        // Adds the open-count bonus back, so DataSave keeps the full amount that OnEnable and
        // RandMoney subtract from.
        DataSave.inst.SetShopMoney(ShopNumber, GetMoney + (iOpen == 5 ? 1000 : iOpen == 6 ? 3000 : iOpen == 7 ? 5000 : 0));
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Haggles once: shows the waiting text for two seconds, uses up one deal, then re-rolls the
    /// amount and the ruby tier.
    /// </summary>
    IEnumerator RandMoney()
    {
        // Text2 is active while a roll is running, so a second start during those two seconds ends
        // here without using up a deal.
        if (Text2.activeSelf)
            yield break;
        TextMesh1.gameObject.SetActive(false);
        Text2.SetActive(true);
        if (!DataSave.inst.b_SBGX)
            DealingsBtn.audio.Play();
        DontSellBtn.SetActive(true);
        SellBtn.SetActive(false);
        yield return new WaitForSeconds(2f);
        // SellBtn returns only if DontSellBtn was not hidden during the wait.
        if (DontSellBtn.activeSelf)
        {
            DontSellBtn.SetActive(false);
            SellBtn.SetActive(true);
        }
        int iDealing = DataSave.inst.GetShopDealing(ShopNumber);
        DataSave.inst.SetShopDealing(ShopNumber, iDealing - 1);
        int MoneyLength = 0;
        while (MoneyLength < SellMoney.Length)
        {
            SellMoney[MoneyLength].gameObject.SetActive(false);
            MoneyLength++;
        }
        // The roll always starts from the stored shop money, not from the last shown amount, so
        // repeated haggles do not compound.
        int iOpenCount = DataSave.inst.GetShopOpenCount(ShopNumber);
        int iShopMoney = DataSave.inst.GetShopMoney(ShopNumber);
        switch (iOpenCount)
        {
            case 4:
                // The integer range 5 to 19 gives a factor of 0.5 to 1.9, e.g. 10000 stored with a
                // roll of 12 gives 12000, or 11000 after the 1000 bonus at open count 5.
                GetMoney = System.Convert.ToInt32(iShopMoney * Random.Range(5, 20) * 0.1f);
                break;
            case 5:
                GetMoney = System.Convert.ToInt32(iShopMoney * Random.Range(5, 20) * 0.1f) - 1000;
                break;
            case 6:
                GetMoney = System.Convert.ToInt32(iShopMoney * Random.Range(5, 20) * 0.1f) - 3000;
                break;
            case 7:
                GetMoney = System.Convert.ToInt32(iShopMoney * Random.Range(5, 20) * 0.1f) - 5000;
                break;
        }
        // The number of digits shown comes from thresholds here: 5 from 10000, 4 from 1000,
        // otherwise 3, each popping in from three times its size.
        if (GetMoney >= 10000)
        {
            for (int i = 0; i < 5; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3).setEase(LeanTweenType.easeOutElastic);
            }
        }
        else if (GetMoney >= 1000)
        {
            for (int i = 0; i < 4; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3).setEase(LeanTweenType.easeOutElastic);
            }
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3).setEase(LeanTweenType.easeOutElastic);
            }
        }
        int RubySprite = 0;
        while (RubySprite < RubyNum.Length)
        {
            RubyNum[RubySprite].gameObject.SetActive(false);
            RubySprite++;
        }
        // Same ruby tiers as OnEnable; here the ones digit is moved only in the two highest tiers.
        if (GetMoney > 40000)
        {
            RubyCount = 30;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[1].GetSpriteIdByName("3p");
            RubyNum[0].transform.localPosition = RubyNum[0].transform.localPosition.sX(0.5f);
        }
        else if (GetMoney > 20000)
        {
            RubyCount = 20;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[1].GetSpriteIdByName("2p");
            RubyNum[0].transform.localPosition = RubyNum[0].transform.localPosition.sX(0.5f);
        }
        else if (GetMoney > 12000)
        {
            RubyCount = 10;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("0p");
            RubyNum[1].gameObject.SetActive(true);
            RubyNum[1].spriteId = RubyNum[0].GetSpriteIdByName("1p");
        }
        else if (GetMoney > 4000)
        {
            RubyCount = 5;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("5p");
        }
        else
        {
            RubyCount = 3;
            RubyNum[0].gameObject.SetActive(true);
            RubyNum[0].spriteId = RubyNum[0].GetSpriteIdByName("3p");
        }
        SellMoney[0].spriteId = SellMoney[0].GetSpriteIdByName((GetMoney % 10) + "y");
        SellMoney[1].spriteId = SellMoney[1].GetSpriteIdByName((GetMoney / 10 % 10) + "y");
        SellMoney[2].spriteId = SellMoney[2].GetSpriteIdByName((GetMoney / 100 % 10) + "y");
        SellMoney[3].spriteId = SellMoney[3].GetSpriteIdByName((GetMoney / 1000 % 10) + "y");
        SellMoney[4].spriteId = SellMoney[4].GetSpriteIdByName((GetMoney / 10000 % 10) + "y");
        TextMesh1.gameObject.SetActive(true);
        Text2.SetActive(false);
    }

    /// <summary>
    /// The deal count counts down from 3: the first two haggles are free and the last costs 5
    /// rubies; a count of 0 does nothing.
    /// </summary>
    void BtnDealings()
    {
        int iDealNumber = DataSave.inst.GetShopDealing(ShopNumber);
        switch (iDealNumber)
        {
            case 1:
                // Blocks a second charge while a roll is still running.
                if (Text2.activeSelf)
                    break;
                // With fewer than 5 rubies the in-app purchase board opens instead.
                if (DataSave.inst.RubyNum() >= 5)
                {
                    StartCoroutine("RandMoney");
                    TDGAItem.OnPurchase("StoreFastSell_Dealing", 1, 5);
                    RubyInfo.inst.RubyChange(-5);
                    RubyInfo.inst.RubyMove(5, RubyInfo.inst.transform.position, DealingRuby.transform.position + Vector3.back);
                    HandX.SetActive(true);
                    TextMesh1.gameObject.SetActive(false);
                    DealingRuby.SetActive(false);
                }
                else
                    DataSave.inst.InAppBoardOn();
                break;
            // Shows the 5-ruby marker because the next haggle will be the paid one.
            case 2:
                DealingRuby.SetActive(true);
                StartCoroutine("RandMoney");
                Count.spriteId = Count.GetSpriteIdByName("s8-006");
                break;
            case 3:
                StartCoroutine("RandMoney");
                Count.spriteId = Count.GetSpriteIdByName("s8-007");
                break;
        }
    }

    /// <summary>
    /// An iterator, so it has an effect only when started as a coroutine; a plain call runs none of
    /// its body.
    /// </summary>
    public IEnumerator BtnSell()
    {
        // An offer whose shop time has run out can no longer be sold.
        if(DataSave.inst.GetShopTime(ShopNumber) == 0)
            yield break;
        // Needs strictly more rubies than the price, e.g. a price of 10 fails with exactly 10.
        if (DataSave.inst.RubyNum() > RubyCount)
        {
            StopCoroutine("FontTimer");
            TDGAItem.OnPurchase("StoreFastSell", 1, RubyCount);
            RubyInfo.inst.RubyChange(-RubyCount);
            RubyInfo.inst.RubyMove(RubyCount, RubyInfo.inst.transform.position, SellBtn.transform.position + Vector3.back);
            int iRewardMoney = GetMoney;
            // Adds the open-count bonus back before storing, the same way BoardClose does.
            switch(DataSave.inst.GetShopOpenCount(ShopNumber))
            {
                case 5:
                    iRewardMoney = iRewardMoney + 1000;
                    break;
                case 6:
                    iRewardMoney = iRewardMoney + 3000;
                    break;
                case 7:
                    iRewardMoney = iRewardMoney + 5000;
                    break;
            }
			DataSave.inst.SetShopMoney(ShopNumber, iRewardMoney);
			StoreManager.inst.Shop[ShopNumber].StopCoroutine("FontTimer");
			// The shop's timer is stopped first, then its time is zeroed, so its countdown ends
			// here and this popup's later sell attempts return early.
			DataSave.inst.SetShopTime(ShopNumber, 0);
            StoreManager.inst.Shop[ShopNumber].ClothSold();
            // Waits half a second before hiding the popup.
            yield return new WaitForSeconds(0.5f);
            gameObject.SetActive(false);
        }
        else
            DataSave.inst.InAppBoardOn();
    }
}
