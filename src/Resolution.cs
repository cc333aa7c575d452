/*
 * Sets a 480x800 windowed resolution once, then removes this component.
 */
using UnityEngine;

public class Resolution : MonoBehaviour {
	void Start () {
		Screen.SetResolution (480, 800, false);
		Destroy (this);
	}
}
