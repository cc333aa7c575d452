// Stand-in for the match-3 board framework: the gauge beside the board. There is no gauge art
// here, so an item touch changes nothing.
using System;
using UnityEngine;

public class GaugeManager : MonoBehaviour
{
	public void ItemTouch() { }
}
