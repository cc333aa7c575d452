/*
 * Shows a 0..1 value by scaling the bar's x against its scale captured on first use, e.g. an
 * original x of 2 at 0.25 gives 0.5.
 */
using UnityEngine;

public class Slider : MonoBehaviour {
	public Transform bar = null;

	public float sliderValue {
		get { return _sliderValue; }
		set {
			_sliderValue = Mathf.Clamp(value, 0.0f, 1.0f);
			if(bar) {
				// Captures the full scale here too, in case the value is set before Start.
				SaveScale();
				bar.transform.localScale= new Vector3 (
					savedScale.x * _sliderValue, savedScale.y, savedScale.z);
			}
		}
	}

	private Vector3 savedScale;
	private float _sliderValue = 1.0f;
	private bool scaleSaved = false;

	private void SaveScale () {
		if (!scaleSaved && bar) {
			savedScale = bar.localScale;
			scaleSaved = true;
		}
	}

	void Start () {
		if (bar) {
			// The full-width scale is captured once, on first use.
			SaveScale();
		}
	}
}
