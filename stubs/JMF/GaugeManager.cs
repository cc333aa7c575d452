// Stand-in for the match-3 board framework: the power gauge beside the board.
using System;
using UnityEngine;

public class GaugeManager : MonoBehaviour
{
	public void ItemTouch() { }
}
