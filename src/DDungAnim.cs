using System;
using System.Collections;
using UnityEngine;

public class DDungAnim : MonoSingleton<DDungAnim>
{
	public AudioSource audioMisingSource;

	public void DNomal() { }
	public void DFail() { }
	public void DSuccess() { }
	IEnumerator DGood() { yield return null; }
}
