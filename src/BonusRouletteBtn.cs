/*
 * Drives one rank's button on the roulette select screen. On enable it shows a lit,
 * language-specific look when RoulletRank equals the current star level, and grayed "-g" sprites
 * otherwise. A touch on the matching rank sets DataSave.RouletteCount as a lock, closes the banner
 * and runs StartLoading, which saves, shows the loading overlay, frees memory and loads the
 * LevelRoulette scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class BonusRouletteBtn : MonoBehaviour
{
    public int RoulletRank;
    public tk2dSprite[] BtnSprite;
    public tk2dSprite SpinSprite;
    public tk2dSprite StartColor;

    AsyncOperation async;

    /// <summary>
    /// Clearing RouletteCount here reopens the one-touch lock that BtnTouch sets, each time the
    /// button is shown; a LanguageData outside the four cases leaves SpinSprite as it was.
    /// </summary>
    void OnEnable()
    {
        //멈추고 시작하지
        MonoSingleton<DataSave>.inst.RouletteCount = 0;

        if (RoulletRank == MonoSingleton<LevelManager>.inst.GetStarLevel())
        {
            MonoSingleton<DataSave>.inst.ClickaudioPlay();

            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn");
                    break;
                case "kor":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor");
                    break;
                case "jpn":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn");
                    break;
                case "eng":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng");
                    break;
            }

             // Example: RoulletRank 2 picks "004sean-star03-c"; the fixed "0" before the digit
             // fits ranks 0 to 8 only.
             StartColor.spriteId = StartColor.GetSpriteIdByName("004sean-star0" + (RoulletRank + 1) + "-c");
        }
        else
        {
            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn-g");
                    break;
                case "kor":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor-g");
                    break;
                case "jpn":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn-g");
                    break;
                case "eng":
                    SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng-g");
                    break;
            }

            for (int i = 0; i < BtnSprite.Length; i++)
            {
                BtnSprite[i].spriteId = BtnSprite[i].GetSpriteIdByName("mo-back-g");
            }

            StartColor.spriteId = StartColor.GetSpriteIdByName("004sean-star0" + (RoulletRank + 1) + "-g");
        }
    }


    void BtnTouch()
    {
        // RouletteCount 1 means a load has already begun, so repeated touches are ignored until
        // OnEnable clears it.
        if (MonoSingleton<DataSave>.inst.RouletteCount == 1)
            return;

        if (RoulletRank == MonoSingleton<LevelManager>.inst.GetStarLevel())
        {
            MonoSingleton<DataSave>.inst.ClickaudioPlay();

            MonoSingleton<DataSave>.inst.RouletteCount = 1;

            StartCoroutine("StartLoading", "LevelRoulette");

            MonoSingleton<AdmobManager>.inst.BannerClose();
        }
        else
        {
            MonoSingleton<DataSave>.inst.FailaudioPlay();
        }
    }

    IEnumerator StartLoading(string SceneName)
    {
        // Saving waits 0.4 s; GC.Collect and UnloadUnusedAssets then run while the loading overlay
        // is up, followed by a 1 s wait before the scene load starts.
        yield return new WaitForSeconds(0.4f);

        MonoSingleton<DataSave>.inst.GameSave();

        MonoSingleton<StoreManager>.inst.Loading.SetActive(true);

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1.0f);

        async = Application.LoadLevelAsync(SceneName);
        yield return async;
    }
}
