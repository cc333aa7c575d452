using UnityEngine;

public class SpriteScroller : MonoBehaviour {
	public Vector3 speed = new Vector3(-0.1f, 0, 0);
	
	// Use this for initialization
	void Start () {
		// Needs a Rigidbody; physics velocity moves it, not Update.
		rigidbody.velocity = speed;
	}
	
	// Update is called once per frame
	void Update () {
		// Past local x -4000 it snaps back to the origin to loop.
		if (transform.localPosition.x < -4000) {
			transform.localPosition = Vector3.zero;
		}
	}
}
