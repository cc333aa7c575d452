using UnityEngine;

public class Scroller : MonoBehaviour {
	public Vector2 speed = new Vector2(0, 0.4f);
	
	// Update is called once per frame
	void Update () {
		// At the default speed the offset grows 0.4 UV units per second.
		renderer.material.mainTextureOffset += speed * Time.deltaTime;
	}
}
