/*
 * While enabled, restarts every animator in OEYE together after each random pause of one to four
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class OEyePlay : MonoBehaviour {

    public tk2dSpriteAnimator[] OEYE;

    void OnEnable()
    {
        StartCoroutine("OeyePlaying");
    }

    void OnDisable()
    {
        // Disabling only the component does not stop its coroutines, so without this OnEnable
        // would start a second loop.
        StopCoroutine("OeyePlaying");
    }

	IEnumerator OeyePlaying()
    {
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(1f, 4f));
            for (int i = 0; i < OEYE.Length; i++)
			{
                OEYE[i].Play();
            }
            
        }
    }
}
