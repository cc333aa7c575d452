/*
 * While enabled, endlessly starts a LeanTween ping-pong hop on each JumpObject in turn, 0.1
 * seconds apart, giving a staggered bouncing wave.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Dong;
public class LoadingObject : MonoBehaviour {
	public GameObject[] JumpObject;
	void OnEnable( ) {
		StartCoroutine("Jumping");
	}
	IEnumerator Jumping() {
		while( true )
		{
			for( int i = 0;i<JumpObject.Length; i++ )
			{
				LeanTween.moveLocalY(JumpObject[i], 2, 0.2f).setLoopPingPong().setRepeat(2);
				yield return new WaitForSeconds(0.1F);
			}
		}
	}
}
