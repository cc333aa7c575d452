/*
 * Runs the end-of-level bonus roulette. It picks one of two wheels by star level, spends a stored
 * spin on each press, tweens the wheel to a random angle and pays out the sector it lands in as
 * rubies or coins. OnEnable prepares per-visit state: the ruby reward size, localized art and the
 * two-digit spin counter. RouletteStart drives one spin as a coroutine, and Reward or Reward2 turn
 * the final angle into a prize. The spin count lives in the DataSave singleton, which GetRoullet
 * refills and StartLoading saves before the scene change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BounsRouletteManager : MonoSingleton<BounsRouletteManager>
{
    /// <summary>
    /// Rubies paid by a ruby sector. OnEnable overwrites it with star level plus one, so the
    /// initializer only matters before the first enable.
    /// </summary>
    public int BonusStarCount = 1;
    public GameObject TextBoard;
    public GameObject Madam;
    public GameObject RoulletteObject;
    public GameObject RoulletteObject2;
    public GameObject SpinPlus;
    /// <summary>
    /// Digit sprites for the remaining spin count. Index 0 shows the ones digit and index 1 the
    /// tens digit, each chosen by a sprite named after the digit plus "b".
    /// </summary>
    public tk2dSprite[] RCount;
    /// <summary>
    /// True while a spin is running. RouletteStart ignores presses until this is cleared after the
    /// reward delay.
    /// </summary>
    private bool spin;
    public GameObject Loading;
    public AudioClip rouletteSpin;
    public AudioClip rouletteSpinRe;
    public AudioClip rouletteStop;
    public AudioClip rouletteBomb;
    public GameObject[] BonusPanel;
    public GameObject[] BonusPanel2;
    public tk2dSprite MoreBuy;
    public tk2dSprite SpinBtn;
    public tk2dTextMesh SpinText;
    public tk2dSprite[] RubyCountSprite;
    /// <summary>
    /// Set when GetRoullet grants extra spins and cleared on every enable. When spins run out and
    /// this is set, the player is sent to the Store instead of seeing the SpinPlus offer again.
    /// </summary>
    private bool b_SpinPlus;
    private AsyncOperation async;
    public GameObject Roulette1;
    public GameObject Roulette2;

    private void AdmobOn()
    {
    }

    private void Awake()
    {
        Time.timeScale = 1f;
        // Star level 4 uses the second wheel, whose Reward2 table pays larger coin amounts; every
        // other level uses the first wheel. RouletteStart checks which wheel is active to decide
        // which one to spin.
        if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 4)
        {
            this.Roulette1.SetActive(false);
            this.Roulette2.SetActive(true);
        }
        else
        {
            this.Roulette1.SetActive(true);
            this.Roulette2.SetActive(false);
        }
    }

    private void BuySpinCount()
    {
        // With no network, no purchase is attempted and a localized alert is shown instead.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
        }
        else
        {
            GoogleIAB.purchaseProduct("com.zenlalix.bonusroulette");
        }
    }

    public void BtnX()
    {
        // GoStore waits 0.1 s, then loads the Store scene through StartLoading.
        base.StartCoroutine("GoStore");
    }

    private IEnumerator GoStore()
    {
        yield return new WaitForSeconds(0.1f);
        base.StartCoroutine("StartLoading", "Store");
    }

    public void GetRoullet()
    {
        this.b_SpinPlus = true;
        // Grants spins by assigning a fixed 5, not by adding to the remaining count. It then
        // redraws the ones digit and hides the SpinPlus offer.
        MonoSingleton<DataSave>.inst.RouletteCount = 5;
        this.RCount[0].spriteId = this.RCount[0].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount % 10) + "b");
        this.SpinPlus.SetActive(false);
    }

    private void OnEnable()
    {
        this.b_SpinPlus = false;
        // Example: star level 2 gives BonusStarCount 3, so each ruby sector pays 3 rubies and
        // every ruby label shows the sprite "3p".
        this.BonusStarCount = MonoSingleton<LevelManager>.inst.GetStarLevel() + 1;
        this.SpinText.font = MonoSingleton<DataSave>.inst.TextFontData;
        for (int i = 0; i < this.RubyCountSprite.Length; i++)
        {
            this.RubyCountSprite[i].spriteId = this.RubyCountSprite[i].GetSpriteIdByName(this.BonusStarCount + "p");
        }
        string languageData = MonoSingleton<DataSave>.inst.LanguageData;
        // Only these four language codes swap the buy and spin button art and the greeting text;
        // any other code keeps what the scene set up. Only English also tightens the line spacing.
        switch (languageData)
        {
            case "cn":
                this.MoreBuy.spriteId = this.MoreBuy.GetSpriteIdByName("buy-cn");
                this.SpinBtn.spriteId = this.SpinBtn.GetSpriteIdByName("spin-cn");
                this.SpinText.SetText("辛苦了 给你奖励~");
                break;

            case "kor":
                this.MoreBuy.spriteId = this.MoreBuy.GetSpriteIdByName("buy-kor");
                this.SpinBtn.spriteId = this.SpinBtn.GetSpriteIdByName("spin-kor");
                this.SpinText.SetText("고생했으니 상을 주도록 할게요~");
                break;

            case "jpn":
                this.MoreBuy.spriteId = this.MoreBuy.GetSpriteIdByName("buy-jpn");
                this.SpinBtn.spriteId = this.SpinBtn.GetSpriteIdByName("spin-jpn");
                this.SpinText.SetText("お疲れ様。報酬をあげるね..~");
                break;

            case "eng":
                this.SpinText.LineSpacing = -0.5f;
                this.MoreBuy.spriteId = this.MoreBuy.GetSpriteIdByName("buy-eng");
                this.SpinBtn.spriteId = this.SpinBtn.GetSpriteIdByName("spin-eng");
                this.SpinText.SetText("I give you prize for your effort.");
                break;
        }
        // Commit applies the font and text set above to the mesh, and it runs whatever the
        // language.
        this.SpinText.Commit();
        // The tens digit is turned on only when exactly 10 spins remain. Example: 10 spins draws
        // "0b" in RCount[0] and "1b" in RCount[1]; 7 spins draws "7b" and leaves RCount[1] in
        // whatever state it already had.
        if (MonoSingleton<DataSave>.inst.RouletteCount == 10)
        {
            this.RCount[0].gameObject.SetActive(true);
            this.RCount[1].gameObject.SetActive(true);
        }
        else
        {
            this.RCount[0].gameObject.SetActive(true);
        }
        this.RCount[0].spriteId = this.RCount[0].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount % 10) + "b");
        this.RCount[1].spriteId = this.RCount[1].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount / 10) + "b");
    }

    private void Reward()
    {
        // Converts the wheel's final angle into a sector value in [0, 8). Each of the eight
        // sectors spans 45 degrees, and adding 22.5 centres sector 0 on zero so that it also
        // covers 337.5 to 360. Example: z = 100 gives (122.5 % 360) / 45 = 2.72, which takes the
        // num < 3 branch and BonusPanel[2]. z = 350 gives 372.5 % 360 = 12.5, so num is 0.28 and
        // sector 0 is chosen.
        float num = ((this.RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360f) / 45f;
        if (num < 1f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            // Even sectors pay BonusStarCount rubies and odd sectors pay coins. Each branch
            // updates the balance first, then animates the payout from above the wheel toward its
            // counter, pulses the matching BonusPanel and spawns the "paper" effect.
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            // The panel scales up to 1.5 and back in a ping-pong loop, 0.4 s per leg, repeated
            // twice.
            LeanTween.scale(this.BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 2f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            // On this wheel, sectors 1, 3, 5 and 7 pay 7000 (0x1b58), 5000 (0x1388), 3000 (0xbb8)
            // and 10000 (0x2710) coins. CoinMoving runs as a coroutine on this object, so it stops
            // if this object is deactivated.
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x1b58);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(40, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            LeanTween.scale(this.BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 3f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2f));
            LeanTween.scale(this.BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 4f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x1388);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 5f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2f));
            LeanTween.scale(this.BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 6f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0xbb8);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 7f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2f));
            LeanTween.scale(this.BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x2710);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50, this.RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
    }

    private void Reward2()
    {
        // Uses the same angle-to-sector mapping as Reward, read from the second wheel.
        float num = ((this.RoulletteObject2.transform.localEulerAngles.z + 22.5f) % 360f) / 45f;
        if (num < 1f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            // On this wheel only sectors 0 and 4 pay rubies. Sectors 1, 2, 3, 5, 6 and 7 pay 50000
            // (0xc350), 200000 (0x30d40), 100000 (0x186a0), 150000 (0x249f0), 70000 (0x11170) and
            // 250000 (0x3d090) coins.
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            LeanTween.scale(this.BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 2f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0xc350);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            LeanTween.scale(this.BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 3f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x30d40);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(40, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            LeanTween.scale(this.BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 4f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x186a0);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 5f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<RubyInfo>.inst.RubyChange(this.BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(this.BonusStarCount, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + (Vector3.back * 2f));
            LeanTween.scale(this.BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 6f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x249f0);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else if (num < 7f)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x11170);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(14, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            LeanTween.scale(this.BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
        else
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                base.audio.PlayOneShot(this.rouletteStop);
            }
            MonoSingleton<MoneyInfo>.inst.MoneyChange(0x3d090);
            base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50, this.RoulletteObject2.transform.position + new Vector3(0f, 5f, -5f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + (Vector3.back * 2f)));
            LeanTween.scale(this.BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            UnityEngine.Object.Instantiate(Resources.Load("paper"), this.RoulletteObject2.transform.position.sYZ(10f, -10f), Quaternion.identity);
        }
    }

    private IEnumerator RouletteStart()
    {
        // A press does nothing when no spins remain or a spin is still running.
        if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
        {
            yield break;
        }
        if (this.spin)
        {
            yield break;
        }
        if (this.Roulette1.activeSelf)
        {
            base.StartCoroutine("RoulletSpinAudioPlayer");
            // The flag is set and a spin is spent before any wait, so a second press during the
            // spin returns at the guard above.
            this.spin = true;
            MonoSingleton<DataSave>.inst.RouletteCount--;
            // Hides the tens digit as soon as the count drops below 10, for example from 10 to 9.
            if ((MonoSingleton<DataSave>.inst.RouletteCount < 10) && this.RCount[1].gameObject.activeSelf)
            {
                this.RCount[1].gameObject.SetActive(false);
            }
            // Rotates the wheel to a Z angle between -1000 and -2999 degrees over 3 s with an
            // ease-out, so the landing sector is random. Random.Range excludes its integer maximum
            // of 3000.
            LeanTween.rotateZ(this.RoulletteObject, (float) -UnityEngine.Random.Range(0x3e8, 0xbb8), 3f).setEase(LeanTweenType.easeOutExpo);
            for (int i = 0; i < this.RCount.Length; i++)
            {
                LeanTween.scale(this.RCount[i].gameObject, new Vector3(2f, 2f, 1f), 0.2f).setLoopPingPong().setRepeat(2);
            }
            this.RCount[0].spriteId = this.RCount[0].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount % 10) + "b");
            this.RCount[1].spriteId = this.RCount[1].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount / 10) + "b");
            // The 2.5 s and 0.5 s waits add up to the 3 s tween, so Reward reads the angle after
            // the wheel has stopped. Stopping the audio coroutine by name works because it was
            // started by name; this skips the rouletteSpinRe one-shot if its wait has not ended.
            yield return new WaitForSeconds(2.5f);
            base.StopCoroutine("RoulletSpinAudioPlayer");
            yield return new WaitForSeconds(0.5f);
            this.Reward();
            // The spin flag stays set for another 1.5 s, so the reward animation plays before the
            // next press is accepted.
            yield return new WaitForSeconds(1.5f);
            this.spin = false;
            // Once spins run out, a player who already got extra spins goes to the Store;
            // otherwise the SpinPlus offer is shown.
            if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
            {
                if (this.b_SpinPlus)
                {
                    base.StartCoroutine("GoStore");
                }
                else
                {
                    this.SpinPlus.SetActive(true);
                }
            }
        }
        else
        {
            // Mirrors the branch above for the second wheel and ends in Reward2.
            base.StartCoroutine("RoulletSpinAudioPlayer");
            this.spin = true;
            MonoSingleton<DataSave>.inst.RouletteCount--;
            if ((MonoSingleton<DataSave>.inst.RouletteCount < 10) && this.RCount[1].gameObject.activeSelf)
            {
                this.RCount[1].gameObject.SetActive(false);
            }
            LeanTween.rotateZ(this.RoulletteObject2, (float) -UnityEngine.Random.Range(0x3e8, 0xbb8), 3f).setEase(LeanTweenType.easeOutExpo);
            for (int j = 0; j < this.RCount.Length; j++)
            {
                LeanTween.scale(this.RCount[j].gameObject, new Vector3(2f, 2f, 1f), 0.2f).setLoopPingPong().setRepeat(2);
            }
            this.RCount[0].spriteId = this.RCount[0].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount % 10) + "b");
            this.RCount[1].spriteId = this.RCount[1].GetSpriteIdByName((MonoSingleton<DataSave>.inst.RouletteCount / 10) + "b");
            yield return new WaitForSeconds(2.5f);
            base.StopCoroutine("RoulletSpinAudioPlayer");
            yield return new WaitForSeconds(0.5f);
            this.Reward2();
            yield return new WaitForSeconds(1.5f);
            this.spin = false;
            if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
            {
                if (this.b_SpinPlus)
                {
                    base.StartCoroutine("GoStore");
                }
                else
                {
                    this.SpinPlus.SetActive(true);
                }
            }
        }
    }

    private IEnumerator RoulletSpinAudioPlayer()
    {
        // Plays nothing when b_SBGX is set, matching how Reward and Reward2 skip their stop sound.
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            base.audio.clip = this.rouletteSpin;
            base.audio.Play();
            // Waits until half a second before the spin clip ends, then plays the rouletteSpinRe
            // clip over it.
            yield return new WaitForSeconds(this.rouletteSpin.length - 0.5f);
            base.audio.PlayOneShot(this.rouletteSpinRe);
        }
    }

    private IEnumerator StartLoading(string SceneName)
    {
        // Closes the banner and saves DataSave before the scene change, so any spent or granted
        // spins are stored.
        MonoSingleton<AdmobManager>.inst.BannerClose();
        MonoSingleton<DataSave>.inst.GameSave();
        this.Loading.SetActive(true);
        // Collects garbage and unloads unused assets while the loading overlay is showing, then
        // waits 1 s before starting the asynchronous load.
        GC.Collect();
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(1f);
        this.async = Application.LoadLevelAsync(SceneName);
        // Yielding the AsyncOperation suspends this coroutine until the scene has loaded.
        yield return this.async;
    }
}
