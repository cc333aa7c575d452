/*
 * Starts two endless linear yoyo tweens: one moves the object 0.005 units down and back, the other
 * rotates it toward 1 degree about z and back, each leg taking time seconds.
 */
using UnityEngine;
using Holoville.HOTween;

public class Shaker : MonoBehaviour {
	public float time = 1.0f;
	
	// Use this for initialization
	void Start () {
		Vector3 offset = transform.position - Vector3.up * 0.005f;
		TweenParms parms = new TweenParms ()
			.Prop ("position", offset)
			.Ease (EaseType.Linear)
			.Loops (-1, LoopType.Yoyo);
		HOTween.To (transform, time, parms);

		Quaternion angle = Quaternion.Euler(0, 0, 1);
		parms = new TweenParms ()
			.Prop ("rotation", angle)
			.Ease (EaseType.Linear)
			.Loops (-1, LoopType.Yoyo);
		HOTween.To (transform, time, parms);
	}
}
