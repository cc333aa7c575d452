/*
 * Plays the last clip in BirdType, waits one to two seconds, then switches once to a randomly
 * chosen other clip.
 */
using UnityEngine;
using System.Collections;

public class BirdAnim : MonoBehaviour
{
    public AnimationClip[] BirdType;
    Animator mAnimator;

    // Use this for initialization
    void Start()
    {
        mAnimator = gameObject.GetComponent<Animator>();

        StartCoroutine("BirdInit");
        
    }

    IEnumerator BirdInit()
    {
        mAnimator.Play(BirdType[BirdType.Length - 1].name);
        yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
        // Integer Random.Range excludes its upper bound, so the last clip, already played above,
        // is never picked here.
        int Rand = UnityEngine.Random.Range(0, BirdType.Length - 1);
        mAnimator.Play(BirdType[Rand].name);
        yield return new WaitForSeconds(BirdType[Rand].length);
    }
}
