using UnityEngine;
using System.Collections;

public class WRANKBoardManager : MonoSingleton<WRANKBoardManager>
{
	public void Open()
	{
	}
}
