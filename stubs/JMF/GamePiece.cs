// Stand-in for the match-3 board framework: a piece on the board and the piece types.
using System;
using UnityEngine;

public class GamePiece
{
	// The colour id of the piece, as listed in LevelManager.ObjectColorList.
	public int type;

	public GamePiece(int type) { this.type = type; }
}

public class PieceDefinition
{
	// One skin per active colour, in the order of the level's ObjectColorList row.
	public GameObject[] skin = new GameObject[0];
}
