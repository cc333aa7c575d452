// Stand-in for the match-3 board framework: the board manager.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public Board[,] board;
	public int boardWidth = 9;
	public int boardHeight = 9;
	public int moves;
	public bool canMove;
	public int NumOfActiveType = 5;
	public PieceDefinition[] pieceTypes = new PieceDefinition[] { new PieceDefinition() };
	public AudioPlayer audioScript = new AudioPlayer();
	public AnimPlayer animScript = new AnimPlayer();

	public void relayGame() { }
	public void SpiderCancel() { }
	public bool SwitchPieces(int x1, int y1, int x2, int y2) { return false; }
}
