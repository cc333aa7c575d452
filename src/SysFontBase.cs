/*
 * Rescales this object to follow a camera, falling back to the main camera, in play mode and in
 * the editor. It recomputes only when the camera's orthographic size or pixel size changes.
 */
using UnityEngine;

/// <summary>
/// UGUIスケール合わせ用スクリプト
/// </summary>
[ExecuteInEditMode]
public class SysFontBase : MonoBehaviour
{
	public Camera cam;

	private Transform _transform;
	private float _lastOrthographicSize;
	private float _lastPixelWidth;
	private float _lastPixelHeight;

	private float _MyScale_ = 0.8f;

	void Awake ()
	{
		_transform = transform;
	}

	void Update ()
	{
		if (cam == null) {
			cam = Camera.main;
		}

		if (cam != null) {
			if (cam.orthographicSize != _lastOrthographicSize
			    || cam.pixelWidth != _lastPixelWidth
			    || cam.pixelHeight != _lastPixelHeight) {

				// With size 5 both axes come to 5*2000/1920/1000*0.8 ≈ 0.00417, since 9/16/1080
				// equals 1/1920; z is kept.
				_transform.localScale = new Vector3 (cam.orthographicSize * 2000 * (9f / 16f) / 1080 / 1000 * _MyScale_, cam.orthographicSize * 2000 / 1920 / 1000 * _MyScale_, _transform.localScale.z);

				_lastOrthographicSize = cam.orthographicSize;
				_lastPixelWidth = cam.pixelWidth;
				_lastPixelHeight = cam.pixelHeight;
			}
		}
	}
}
