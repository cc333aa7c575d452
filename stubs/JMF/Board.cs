// Stand-in for the match-3 board framework: one cell of the board.
using System;
using UnityEngine;

public class Board
{
	public GameManager gm;
	public Vector3 position;
	public int[] arrayRef;
	public BoardPanel panel;
	public GamePiece piece;
}
