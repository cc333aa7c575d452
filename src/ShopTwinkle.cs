/*
 * Blinks this object's renderer on and off every half second while enabled, and stops when
 * disabled.
 */
using UnityEngine;
using System.Collections;

public class ShopTwinkle : MonoBehaviour {
	
	private bool isLoop;
	
	void OnEnable()
	{
		isLoop = true;
		StartCoroutine("Point");
	}
	
	IEnumerator Point()
	{
		while(isLoop)
		{
			renderer.enabled = !renderer.enabled;
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	void OnDisable()
	{
		isLoop = false;
	}
}
