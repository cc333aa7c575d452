// Stand-in for the match-3 board framework: the move limit and treasure goals of a level.
using System;
using UnityEngine;

public class WinningConditions : MonoBehaviour
{
	public int allowedMoves;
	public int[] numOfTreasures = new int[4];
	public int[] treasuresCollected = new int[4];

	public void RelayGame() { }
}
