/*
 * Makes a block blink: while the object is enabled, a loop waits a random time, shows the eye
 * renderer, plays its animation for 0.3 s, then hides it again.
 */
using UnityEngine;
using System.Collections;

public class blockAnim : MonoBehaviour {

	public Renderer r_eye;
	tk2dSpriteAnimator eye;
	
	// Use this for initialization
	void Start () {
	}

	void OnEnable()
	{
		eye = r_eye.GetComponent<tk2dSpriteAnimator> ();
		StartCoroutine ("AnimOn");
	}

	void OnDisable()
	{
		StopCoroutine ("AnimOn");
	}

	IEnumerator AnimOn(){
		while (true) {
			// Random.Range with floats gives any delay from 0.5 s to 5 s, so blinks do not line up
			// across blocks.
			yield return new WaitForSeconds (Random.Range(0.5f,5f));
			r_eye.renderer.enabled = true;
			eye.Play();
			yield return new WaitForSeconds (0.3f);
			r_eye.renderer.enabled = false;
		}

	}
}
