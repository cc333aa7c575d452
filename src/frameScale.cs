/*
 * Pulses the object's scale while its tk2d animation shows frames 5 to 8, at 1.5, 2, 1.5 and 1.2
 * times normal, and resets to normal size on every other frame.
 */
using UnityEngine;

public class frameScale : MonoBehaviour {

    tk2dSpriteAnimator StartEff;

    void OnEnable()
    {
        // Fetched on enable, so the object needs a tk2dSpriteAnimator before Update first runs.
        StartEff = gameObject.GetComponent<tk2dSpriteAnimator>();
    }

	void Update ()
    {
        if (StartEff.CurrentFrame == 5)
        {
            StartEff.transform.localScale = Vector3.one * 1.5f;
        }
        else if (StartEff.CurrentFrame == 6)
        {
            StartEff.transform.localScale = Vector3.one * 2f;
        }
        else if (StartEff.CurrentFrame == 7)
        {
            StartEff.transform.localScale = Vector3.one * 1.5f;
        }
        else if (StartEff.CurrentFrame == 8)
        {
            StartEff.transform.localScale = Vector3.one * 1.2f;
        }
        else
        {
            StartEff.transform.localScale = Vector3.one;
        }
	}
}
