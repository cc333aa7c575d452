using UnityEngine;
using System.Collections;

public class CarTimer : MonoBehaviour
{
	public void CarTimerOn()
	{
	}
}
