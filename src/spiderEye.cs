/*
 * While enabled, loops the eye animation: plays and shows it for one second, hides it for a random
 * one to two seconds, then plays it again.
 */
using UnityEngine;
using System.Collections;

public class spiderEye : MonoBehaviour {

    public tk2dSpriteAnimator Anim_Eye;
    Renderer r_Eye;

    // Use this for initialization
    void Start ()
    {
	
	}

    void OnEnable()
    {
        r_Eye = Anim_Eye.GetComponent<Renderer>();

        StartCoroutine("EyeEvent");
    }

    void OnDisable()
    {
        // Needed when only this component is disabled, since that alone does not stop the loop.
        StopCoroutine("EyeEvent");
    }

    IEnumerator EyeEvent()
    {

        while(true)
        {
            Anim_Eye.Play();
            r_Eye.renderer.enabled = true;
            yield return new WaitForSeconds(1f);
            r_Eye.renderer.enabled = false;
            yield return new WaitForSeconds(Random.Range(1f, 2f));
        }

    }
}
