/*
 * Drives one shop building's on-screen state from its saved progress, using the GameObject's name
 * parsed as an int as the shop index for DataSave lookups. OnEnable reads the saved open count,
 * time and money to choose the building sprite and to show the open button, the selling display or
 * the payout coin, and it subscribes the two button handlers that OnDisable removes. Tapping the
 * open button passes the shop to DataSave. OpenShop, the two tutorial variants and UpGradeShop
 * play a hammering build animation while StoreManager's ShopBox is shown, then a scale bounce
 * whose completion calls ShopInit to set the final sprite. BtnSell and ClothSold switch between
 * the selling and payout displays, and BtnGetCoin pays out the stored money and resets the shop.
 */
using System;
using UnityEngine;

// Token: 0x02000200 RID: 512
public class ShopManager : MonoBehaviour
{
    // Token: 0x060009DC RID: 2524
    private void Awake()
    {
        // Caches MoneyInfo from the scene, replacing any Inspector value. GameObject.Find only
        // returns active objects, so "UI Board" must be active when Awake runs and the child path
        // must exist, or the chained calls throw a NullReferenceException. BtnGetCoin uses this
        // reference for the coin flight end point and the payout.
        mMoneyInfo = GameObject.Find("UI Board").transform.Find("China/Gold").GetComponent<MoneyInfo>();
    }

    // Token: 0x060009DD RID: 2525
    private void OnEnable()
    {
        // These are subscribed on every enable and removed in OnDisable, so each enable leaves one
        // handler per button. Everything below requires base.name to parse as an int, and
        // int.Parse throws a FormatException otherwise.
        StoreOpen.OnClickUIItem += BtnShopOpen;
        Coin.OnClickUIItem += BtnGetCoin;
        // Counts below 4 mean the shop is not yet built: the sprite steps from b001 to b004 with
        // the count and the open button stays visible. Negative counts pass this test but match no
        // case, leaving the sprite and button untouched, and the method still returns below.
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) < 4)
        {
            switch (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)))
            {
                case 0:
                    // Only the first unbuilt stage shows the buoy. OpenShop and the tutorial
                    // coroutines hide it after their first hammer round.
                    buoy.SetActive(true);
                    MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
                    StoreOpen.gameObject.SetActive(true);
                    break;
                case 1:
                    MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
                    StoreOpen.gameObject.SetActive(true);
                    break;
                case 2:
                    MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
                    StoreOpen.gameObject.SetActive(true);
                    break;
                case 3:
                    MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
                    StoreOpen.gameObject.SetActive(true);
                    break;
            }
            // Returning here stops the built-shop checks below from running for unbuilt counts.
            return;
        }

        // Counts 4 to 7 each follow the same pattern with a different building sprite. The open
        // button is hidden. If a sell time is stored, BtnSell resumes the selling display;
        // otherwise, if money is waiting, the pulsing coin is shown. With zero time and zero money
        // only the sprite changes, and counts above 7 match no branch at all.
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) == 4)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
            StoreOpen.gameObject.SetActive(false);
            // Time is checked before money, so a shop with both a nonzero time and nonzero money
            // shows the selling display, not the coin.
            if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(base.name)) != 0)
            {
                BtnSell();
                return;
            }
            else
            {
                // Reached only when the stored time is zero; the coin plus SellEvent is the same
                // payout state that ClothSold sets up.
                if (MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(base.name)) != 0)
                {
                    Coin.gameObject.SetActive(true);
                    SellEvent();
                    return;
                }
            }
        }
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) == 5)
        {
            // This is the count 4 branch again with sprite sh0001. ShopInit uses the same
            // count-to-sprite mapping, so a change here needs the matching change there.
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(base.name)) != 0)
            {
                BtnSell();
                return;
            }
            else
            {
                if (MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(base.name)) != 0)
                {
                    Coin.gameObject.SetActive(true);
                    SellEvent();
                    return;
                }
            }
        }
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) == 6)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(base.name)) != 0)
            {
                BtnSell();
                return;
            }
            else
            {
                if (MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(base.name)) != 0)
                {
                    Coin.gameObject.SetActive(true);
                    SellEvent();
                    return;
                }
            }
        }

        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) == 7)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0003");
            StoreOpen.gameObject.SetActive(false);
            if (MonoSingleton<DataSave>.inst.GetShopTime(int.Parse(base.name)) != 0)
            {
                BtnSell();
                return;
            }
            else
            {
                if (MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(base.name)) != 0)
                {
                    Coin.gameObject.SetActive(true);
                    SellEvent();
                    return;
                }
            }
        }

    }

    /// <summary>
    /// Both axes tween to 1.6 over 0.3s and ping-pong without end. The X tween starts 0.3s later,
    /// one leg behind Y, so X shrinks while Y grows and the coin wobbles instead of growing evenly.
    /// The loops end only when BtnGetCoin cancels tweens on the coin and resets its scale.
    /// </summary>
    private void SellEvent()
    {
        LeanTween.scaleX(Coin.gameObject, 1.6f, 0.3f).setLoopPingPong().setDelay(0.3f);
        LeanTween.scaleY(Coin.gameObject, 1.6f, 0.3f).setLoopPingPong();
    }

    // Token: 0x060009DE RID: 2526
    private void OnDisable()
    {
        // Mirrors the subscriptions in OnEnable. Without this removal, disabling and re-enabling
        // would add a second handler and each tap would run twice.
        StoreOpen.OnClickUIItem -= BtnShopOpen;
        Coin.OnClickUIItem -= BtnGetCoin;
    }

    // Token: 0x060009DF RID: 2527
    private void BtnGetCoin(tk2dUIItem btn)
    {
        Vector3 pos = Coin.transform.position;
        // The amount is read before ResetShop, so MoneyChange receives what was stored. Only the
        // number of flying coin sprites is tiered: up to 1000 gives 10, up to 10000 gives 20,
        // anything larger gives 30. For example, 2500 stored sends 20 coins while MoneyChange
        // still receives 2500.
        int shopMoney = MonoSingleton<DataSave>.inst.GetShopMoney(int.Parse(base.name));
        int num = shopMoney;
        if (num <= 1000)
        {
            num = 10;
        }
        else
        {
            if (num <= 10000)
            {
                num = 20;
            }
            else
            {
                num = 30;
            }
        }
        // The coins start at the tapped coin's x and y, with z set 5 below the money display's z,
        // and end at the display's coin object shifted by Vector3.back * 5, which is 5 lower in z.
        // The coroutine runs on this component, so it keeps going after the coin button is hidden
        // below, but it stops if this shop object is deactivated.
        base.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(num, new Vector3(pos.x, pos.y,
            mMoneyInfo.transform.position.z - 5f), mMoneyInfo.CoinObject.transform.position + Vector3.back * 5f));
        mMoneyInfo.MoneyChange(shopMoney);
        MonoSingleton<DataSave>.inst.ResetShop(int.Parse(base.name));
        SellCloth.gameObject.SetActive(false);
        // The ping-pong tweens from SellEvent are cancelled before the scale is restored; in the
        // other order the still-running tween would overwrite Vector3.one on its next update.
        LeanTween.cancel(Coin.gameObject);
        Coin.transform.localScale = Vector3.one;
        Coin.gameObject.SetActive(false);
        // Saves straight after the payout and reset so the stored state matches what was just
        // granted.
        MonoSingleton<DataSave>.inst.GameSave();
    }

    // Token: 0x060009E0 RID: 2528
    private void BtnShopOpen(tk2dUIItem btn)
    {
        // SelectShop is set first so it holds this shop's index while OpenBuyShop runs. ShopInit
        // and UpGradeShop later read SelectShop rather than base.name, so they act on whichever
        // shop was last selected here.
        MonoSingleton<DataSave>.inst.SelectShop = int.Parse(base.name);
        MonoSingleton<DataSave>.inst.OpenBuyShop();
    }

    // Token: 0x060009E1 RID: 2529
    private System.Collections.IEnumerator fixaudio()
    {
        // Plays the two hammer sounds 0.3s apart, each one skipped while DataSave's b_SBGX flag is
        // true; fixaudioclip needs at least two entries. Callers start this coroutine by its name
        // as a string, so renaming the method breaks them at run time, not at compile time.
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(fixaudioclip[0]);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(fixaudioclip[1]);
        yield break;
    }

    // Token: 0x060009E2 RID: 2530
    public System.Collections.IEnumerator OpenShop()
    {
        // ShopBox stays active for the whole animation. The sequence is four rounds of three
        // hammer strikes, and each strike spawns Dust at FixObject, starts fixaudio, waits 0.3s,
        // then makes a 0.15s move to the next point. After each of the first three rounds the
        // sprite advances to b002, b003 and b004, with the upgrade sound and two runway particles.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        StoreOpen.gameObject.SetActive(false);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
        yield return new WaitForSeconds(0.1f);
        base.StartCoroutine("fixaudio");
        // A round's strike points are (-1.5, 2.5), (1.2, 3) and (0, 1) in FixObject's local space
        // at z -5. Each 0.15s wait matches the moveLocal duration, so the next dust spawns where
        // the tween ended.
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        // Snaps FixObject to the point the previous 0.15s tween targeted, so this dust spawns at
        // exactly that spot.
        FixObject.transform.localPosition = new Vector3(1.2f, 3f, -5f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        // The bounce ping-pongs the shop's scale toward the sXY(0.7, 0.7) target in 0.2s legs,
        // repeated. On completion ShopInit picks the final sprite from SelectShop's saved count,
        // and for any count outside 5 to 7 that is b005.
        LeanTween.scale(base.gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f)
            .setLoopPingPong().setRepeat(4)
            .setOnComplete(ShopInit);
        MainShop.scale = Vector3.one;
        yield return new WaitForSeconds(0.3f);
        // ShopBox is hidden 0.3s after the bounce starts, without waiting for ShopInit.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
        yield break;
    }

    // Token: 0x060009E3 RID: 2531
    public System.Collections.IEnumerator TutoOpenShop()
    {
        // Runs the same four-round animation and sounds as OpenShop, but the bounce completes
        // through tutoShopOpen, and the count written is for the fixed shop index 0, not for
        // base.name or SelectShop.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
        StoreOpen.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        base.StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(1.2f, 3f, -5f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        // Count 4 is written for shop index 0 before the bounce. PlayerPrefs and the server save
        // follow at once, so the tutorial build is persisted before ShopBox closes 1.5s later.
        MonoSingleton<DataSave>.inst.SetShopOpenCount(0, 4);
        LeanTween.scale(base.gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f
                ).setLoopPingPong().setRepeat(4)
            .setOnComplete(tutoShopOpen);
        MainShop.scale = Vector3.one;
        PlayerPrefs.Save();
        LormeroDataMan.instance.SaveToServer();
        yield return new WaitForSeconds(1.5f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
        yield break;
    }

    // Token: 0x060009E4 RID: 2532
    public System.Collections.IEnumerator TutoOpenShop2()
    {
        // Runs the same motion as OpenShop with no fixaudio calls and only one upgrade sound,
        // after the third round. It writes count 4 for the fixed shop index 1 and completes with
        // ShopInit directly, without the PlayerPrefs or server save that TutoOpenShop performs.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b001");
        StoreOpen.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        buoy.SetActive(false);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b002");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        FixObject.transform.localPosition = new Vector3(1.2f, 3f, -5f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b003");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        MainShop.spriteId = MainShop.GetSpriteIdByName("b004");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        MonoSingleton<DataSave>.inst.SetShopOpenCount(1, 4);
        LeanTween.scale(base.gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f
            ).setLoopPingPong().setRepeat(4).setOnComplete(ShopInit);
        MainShop.scale = Vector3.one;
        yield return new WaitForSeconds(1.5f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
        yield break;
    }

    // Token: 0x060009E5 RID: 2533
    private void tutoShopOpen()
    {
        // The three opening sounds play here even when a tutorial object exists. ShopInit, called
        // next, skips its own copy while an object named "Tutorial(Clone)" is found, so during the
        // tutorial they play once.
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            base.audio.PlayOneShot(upgradeAudio);
            base.audio.PlayOneShot(rankAudio);
            MonoSingleton<StoreManager>.inst.audio.PlayOneShot(MonoSingleton<StoreManager>.inst.ShopOpen);
        }
        ShopInit();
    }

    // Token: 0x060009E6 RID: 2534
    private void ShopInit()
    {
        // The sounds are skipped when b_SBGX is true or when the tutorial object is found by name;
        // GameObject.Find only finds active objects.
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            if (GameObject.Find("Tutorial(Clone)") == null)
            {
                base.audio.PlayOneShot(upgradeAudio);
                base.audio.PlayOneShot(rankAudio);
                MonoSingleton<StoreManager>.inst.audio.PlayOneShot(MonoSingleton<StoreManager>.inst.ShopOpen);
            }
        }
        // Sets the transform's scale from Vector3.zero.sZ(1f), then tweens it to 0.8 on each axis
        // over 0.2s, replacing whatever scale the bounce left.
        base.transform.localScale = Vector3.zero.sZ(1f);
        LeanTween.scale(base.gameObject, Vector3.one * 0.8f, 0.2f);
        // The sprite comes from SelectShop's count, not from this object's name: 5 gives sh0001, 6
        // gives sh0002, 7 gives sh0003, and any other value gives b005, the same mapping OnEnable
        // uses.
        int shopOpenCount = MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop);
        if (shopOpenCount == 5)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
        }
        else if (shopOpenCount == 6)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
        }
        else if (shopOpenCount == 7)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0003");
        }
        else
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
        }
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
    }

    // Token: 0x060009E7 RID: 2535
    public System.Collections.IEnumerator UpGradeShop()
    {
        // Expects the saved count for SelectShop to already be the new level, and shows the sprite
        // for the level below while hammering. For example, count 6 shows sh0001 during the
        // animation and ShopInit switches it to sh0002 when the bounce ends. Counts other than 5
        // to 7 keep the current sprite.
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(true);
        StoreOpen.gameObject.SetActive(false);
        int ShopOpenCount = MonoSingleton<DataSave>.inst.GetShopOpenCount(MonoSingleton<DataSave>.inst.SelectShop);
        if (ShopOpenCount == 5)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("b005");
        }
        else if (ShopOpenCount == 6)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0001");
        }
        else if (ShopOpenCount == 7)
        {
            MainShop.spriteId = MainShop.GetSpriteIdByName("sh0002");
        }
        yield return new WaitForSeconds(0.1f);
        // Only one round of three strikes plays here, then one more dust puff as FixObject is
        // hidden.
        base.StartCoroutine("fixaudio");
        FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
        FixObject.SetActive(true);
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5f), 0.15f);
        yield return new WaitForSeconds(0.15f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(upgradeAudio);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(5f, -10f), Quaternion.identity);
        Instantiate(Resources.Load("runwayParticle"), base.transform.position.pYZ(1f, -10f), Quaternion.identity);
        base.StartCoroutine("fixaudio");
        Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
        FixObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        LeanTween.scale(base.gameObject, Vector3.one.sXY(0.7f, 0.7f), 0.2f
            ).setLoopPingPong().setRepeat(4).setOnComplete(ShopInit);
        MainShop.scale = Vector3.one;
        // ShopBox is hidden 0.8s after the bounce starts, again without waiting for ShopInit.
        yield return new WaitForSeconds(0.8f);
        MonoSingleton<StoreManager>.inst.ShopBox.SetActive(false);
        yield break;
    }

    // Token: 0x060009E8 RID: 2536
    public void ClothSold()
    {
        // Switches from the selling display that BtnSell sets up to the payout display: the timer,
        // customers and light go off, and the coin comes on with the SellEvent wobble. OnEnable
        // rebuilds this same state for a shop with zero time and nonzero money.
        Timer.SetActive(false);
        for (int i = 0; i < Customer.Length; i++)
        {
            Customer[i].SetActive(false);
        }
        Coin.gameObject.SetActive(true);
        OpenLight.SetActive(false);
        SellEvent();
    }

    // Token: 0x060009E9 RID: 2537
    public void BtnSell()
    {
        // Only count 4 shows a cloth sprite. Random.Range with int arguments excludes its upper
        // bound, so the sprite name ends in a digit from 1 to 5.
        if (MonoSingleton<DataSave>.inst.GetShopOpenCount(int.Parse(base.name)) == 4)
        {
            SellCloth.gameObject.SetActive(true);
            SellCloth.spriteId = SellCloth.GetSpriteIdByName("003dana-shop-001-cloth0" +
                                                             UnityEngine.Random.Range(1, 6));
        }
        // Customers are hidden unless the dealing value is 3, in which case their current active
        // state is kept.
        if (MonoSingleton<DataSave>.inst.GetShopDealing(int.Parse(base.name)) != 3)
        {
            for (int i = 0; i < Customer.Length; i++)
            {
                Customer[i].SetActive(false);
            }
        }
        // The light and timer are turned on in every case, and ClothSold turns them off again.
        OpenLight.SetActive(true);
        Timer.SetActive(true);
    }

    // Token: 0x04001691 RID: 5777
    public tk2dSprite MainShop;

    // Token: 0x04001692 RID: 5778
    public tk2dSprite SellCloth;

    // Token: 0x04001693 RID: 5779
    public GameObject Timer;

    // Token: 0x04001694 RID: 5780
    public tk2dUIItem StoreOpen;

    // Token: 0x04001695 RID: 5781
    public tk2dUIItem Coin;

    // Token: 0x04001696 RID: 5782
    public StoreTime StoreSellTime;

    // Token: 0x04001697 RID: 5783
    public MoneyInfo mMoneyInfo;

    // Token: 0x04001698 RID: 5784
    public GameObject[] Customer;

    // Token: 0x04001699 RID: 5785
    public GameObject OpenLight;

    // Token: 0x0400169A RID: 5786
    public GameObject buoy;

    // Token: 0x0400169B RID: 5787
    public AudioClip[] fixaudioclip;

    // Token: 0x0400169C RID: 5788
    public GameObject FixObject;

    // Token: 0x0400169D RID: 5789
    public GameObject Dust;

    // Token: 0x0400169E RID: 5790
    public AudioClip upgradeAudio;

    // Token: 0x0400169F RID: 5791
    public AudioClip rankAudio;
}
