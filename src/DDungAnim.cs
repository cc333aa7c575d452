using UnityEngine;
using System.Collections;

/// <summary>
/// The character beside the board: it idles, cheers for each goal piece collected, and cries or
/// celebrates at the end of the level. Its voice plays on audioMisingSource, which the option and
/// pause boards silence.
/// </summary>
public class DDungAnim : MonoSingleton<DDungAnim>
{
    public tk2dSpriteAnimator DDung;
    public AudioSource audioMisingSource;
    public AudioClip GoodClip;
    public AudioClip FailClip;
    public AudioClip SuccessClip;

    // Set once the level has ended, so a late cheer does not cover the result.
    bool b_End;

    void OnEnable()
    {
        if (audioMisingSource == null)
            audioMisingSource = audio;
    }

    public void DNomal()
    {
        b_End = false;
        Play("Nomal", null);
    }

    public void DFail()
    {
        b_End = true;
        Play("Fail", FailClip);
    }

    public void DSuccess()
    {
        b_End = true;
        Play("Success", SuccessClip);
    }

    /// <summary>
    /// A cheer of one second, then back to idle unless the level ended meanwhile.
    /// </summary>
    IEnumerator DGood()
    {
        if (b_End)
            yield break;

        Play("Good", GoodClip);
        yield return new WaitForSeconds(1f);

        if (!b_End)
            Play("Nomal", null);
    }

    void Play(string clipName, AudioClip voice)
    {
        if (DDung != null)
            DDung.Play(clipName);

        if (voice != null && audioMisingSource != null && !MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audioMisingSource.clip = voice;
            audioMisingSource.Play();
        }
    }
}
