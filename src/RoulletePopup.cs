using UnityEngine;
using System.Collections;

public class RoulletePopup : MonoBehaviour
{
	public void ExitBtn()
	{
	}
}
