/*
 * Plays a wobble: it cancels running tweens, zeroes the rotation, then chains delayed Z turns to
 * -20, 15, -10 and a bounce back to 0.
 */
using UnityEngine;

public class comingsoon : MonoBehaviour {

	void Touchcomingsoon()
	{
		LeanTween.cancel(this.gameObject);
		transform.localRotation = Quaternion.identity;
			LeanTween.rotateZ(this.gameObject,-20,0.1f);
			LeanTween.rotateZ(this.gameObject,15,0.1f).setDelay(0.15f);
			LeanTween.rotateZ(this.gameObject,-10,0.1f).setDelay(0.25f);
			LeanTween.rotateZ(this.gameObject,0,0.1f).setDelay(0.35f).setEase(LeanTweenType.easeOutBounce);
	}



}
