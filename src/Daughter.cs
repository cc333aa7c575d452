/*
 * Shows a gift popup. On enable it sets a PlayerPrefs flag and rocks the closed gift. The
 * BtnGiftTouch coroutine opens the gift, grants 5 rubies with a flying-ruby animation after 1.5
 * seconds, and closes the popup through BtnExit.
 */
using UnityEngine;
using System.Collections;

public class Daughter : MonoSingleton<Daughter> {

    public GameObject exit;
    public GameObject Gift1;
    public GameObject Gift2;
    public GameObject Ruby;

    public AudioClip GiftAudio;

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        PlayerPrefs.SetInt("Daughter", 1);
        // Rotates Gift1 to -10 degrees and back, taking 0.5 seconds each way.
        LeanTween.rotateZ(Gift1, -10, 0.5f).setLoopPingPong().setEase(LeanTweenType.easeInSine);
    }

    IEnumerator BtnGiftTouch()
    {
        Gift1.SetActive(false);
        Gift2.SetActive(true);
        // The sound is skipped whenever DataSave's b_SBGX flag is set.
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.Play();
        }
        yield return new WaitForSeconds(1.5f);
        Ruby.SetActive(false);
        MonoSingleton<RubyInfo>.inst.RubyChange(5, false);

        MonoSingleton<RubyInfo>.inst.RubyMove(5, Gift2.transform.position.pZ(-10), RubyInfo.inst.RubyObject.transform.position.sZ(Gift2.transform.position.z - 10));

        PlayerPrefs.SetInt("Daughter", 1);
        BtnExit();
    }

    public void BtnExit()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        Destroy(gameObject);
    }
}
