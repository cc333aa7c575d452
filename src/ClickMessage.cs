/*
 * Forwards mouse presses on this object to the target as a named message.
 */
using UnityEngine;

public class ClickMessage : MonoBehaviour {
	public GameObject target;
	public string message = "OnClick";
	
	public void OnMouseDown () {
		if (target) {
			target.SendMessage (message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
