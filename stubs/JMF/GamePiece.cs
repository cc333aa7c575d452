// Stand-in for the match-3 board framework: a piece on the board and the piece types.
using System;
using UnityEngine;

public class GamePiece
{
	public int slotNum;
	public Board master;
}

public class PieceDefinition
{
	public GameObject[] skin = new GameObject[0];
}
