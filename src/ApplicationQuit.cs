using UnityEngine;

public class ApplicationQuit : MonoBehaviour {
	
	void Start () {
		// Kept across scene loads so the back key quits from any scene.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
