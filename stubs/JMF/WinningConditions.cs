// Stand-in for the match-3 board framework: the level's move limit and treasure goals, kept beside
// the board. The board reads allowedMoves after every move, so RelayGame has nothing to restart.
using System;
using UnityEngine;

public class WinningConditions : MonoBehaviour
{
	public int allowedMoves;
	public int[] numOfTreasures = new int[4];
	public int[] treasuresCollected = new int[4];

	public void RelayGame() { }
}
