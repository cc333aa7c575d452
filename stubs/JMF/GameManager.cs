// Stand-in for the match-3 board framework: the board manager. It fills the board for
// LevelManager's current level, takes swaps of neighbouring pieces, clears lines of three or more
// of one colour, lets pieces fall and refills from above, counts the moves, reports each goal
// piece cleared to the level's GameManager1 and asks it after each move whether the level ended.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public Board[,] board;
	public int boardWidth;
	public int boardHeight;
	public int moves;
	// One point for each piece cleared.
	public int score;
	public bool canMove;
	public int NumOfActiveType;
	public PieceDefinition[] pieceTypes = new PieceDefinition[] { new PieceDefinition() };
	public AudioPlayer audioScript = new AudioPlayer();
	public AnimPlayer animScript = new AnimPlayer();

	// Sprite ids of the piece colours 0 to 7 and of the goal codes 8 to 13 in the level's sprite
	// collection, in the order the goal icons use. Code 9 is the box goal.
	public static readonly int[] SpriteNum = { 18, 6, 0, 12, 9, 15, 3, 21, 38, 40, 27, 42, 46, 60 };
	const int BoxGoal = 9;

	int[] colours;
	PanelDefinition basic;
	WinningConditions wc;
	GameManager1 game;
	LevelManager lm;

	// Only a level played through GameManager1 has goals, a move limit and boxes.
	void Awake()
	{
		lm = MonoSingleton<LevelManager>.inst;
		game = MonoSingleton<GameManager1>.inst_noneCreate;
		wc = GetComponent<WinningConditions>();
		basic = gameObject.AddComponent<PanelDefinition>();
		if (game != null) lm.MissionCheck();

		NumOfActiveType = lm.NumOfActiveTypeCheck();
		colours = new int[NumOfActiveType];
		pieceTypes[0].skin = new GameObject[NumOfActiveType];
		for (int i = 0; i < NumOfActiveType; i++)
		{
			colours[i] = lm.ObjectColorList[lm.ObjectList, i];
			GameObject skin = new GameObject("skin" + colours[i]);
			skin.transform.parent = transform;
			skin.AddComponent<tk2dSprite>().spriteId = SpriteNum[colours[i]];
			skin.SetActive(false);
			pieceTypes[0].skin[i] = skin;
		}

		// Levels above 272 are laid out on nine rows and columns, the others on eight.
		boardWidth = boardHeight = lm.Level() > 272 ? 9 : 8;
		board = new Board[boardWidth, boardHeight];
		for (int x = 0; x < boardWidth; x++)
			for (int y = 0; y < boardHeight; y++)
			{
				Board b = new Board { gm = this, arrayRef = new int[] { x, y }, position = transform.position + new Vector3(x * 2f, y * 2f, 0) };
				b.panel = new BoardPanel { master = b, pnd = basic };
				board[x, y] = b;
			}
		if (game != null)
		{
			wc.allowedMoves = game.m_moveCheck.MoveCount = lm.MoveCountCheck();
			game.MissionCount1 = (int[])lm.MissionMatchCount.Clone();
			PlaceBoxes(lm.LevelObject());
		}

		foreach (Board b in board)
			if (b.panel.pnd.isFillable(b.panel)) b.piece = new GamePiece(RandomColour());
		for (HashSet<Board> lines = FindLines(); lines.Count > 0; lines = FindLines())
			foreach (Board b in lines) b.piece.type = RandomColour();
	}

	// Boxes (layer 0 of LevelObject) are rocks. A box goal's count is shared among the boxes as
	// durability, so 4 boxes for a goal of 12 take 3 hits each; without one each takes one hit.
	void PlaceBoxes(int[,] objects)
	{
		if (objects == null) return;
		RockPanel rock = gameObject.AddComponent<RockPanel>();
		List<BoardPanel> boxes = new List<BoardPanel>();
		for (int i = 0; i < objects.GetLength(0); i++)
			if (objects[i, 0] == 0) boxes.Add(board[objects[i, 1], objects[i, 2]].panel);
		int slot = Array.IndexOf(lm.MissionMatchSprite, BoxGoal);
		foreach (BoardPanel p in boxes)
		{
			p.pnd = rock;
			p.durability = slot < 0 ? 1 : lm.MissionMatchCount[slot] / boxes.Count;
		}
		CountBoxes();
	}

	// The box hits left, as GameManager1 counts its box goal down.
	void CountBoxes()
	{
		game.BoxPanelCount = 0;
		foreach (Board b in board)
			if (b.panel.pnd != basic) game.BoxPanelCount += b.panel.durability;
	}

	int RandomColour() { return colours[UnityEngine.Random.Range(0, colours.Length)]; }

	Board Cell(int x, int y)
	{
		return x < 0 || y < 0 || x >= boardWidth || y >= boardHeight ? null : board[x, y];
	}

	/// <summary>
	/// Swaps two neighbouring pieces. A swap that makes no line is undone and costs no move; one
	/// that does is played out (clears, falls, refills and the lines they make) and counted.
	/// </summary>
	public bool SwitchPieces(int x1, int y1, int x2, int y2)
	{
		Board a = Cell(x1, y1), b = Cell(x2, y2);
		if (!canMove || a == null || b == null || Math.Abs(x1 - x2) + Math.Abs(y1 - y2) != 1) return false;
		if (a.piece == null || b.piece == null || !a.panel.pnd.isSwitchable(a.panel) || !b.panel.pnd.isSwitchable(b.panel)) return false;

		Swap(a, b);
		HashSet<Board> matched = FindLines();
		if (matched.Count == 0)
		{
			Swap(a, b);
			return false;
		}
		moves++;
		for (; matched.Count > 0; matched = FindLines())
		{
			Clear(matched);
			Drop();
		}
		if (game != null)
		{
			CountBoxes();
			game.MoveCheck();
			if (game.GameSuccess() || moves >= wc.allowedMoves) canMove = false;
		}
		return true;
	}

	// The spider item picks no piece on this board, so there is nothing to let go of.
	public void SpiderCancel() { }

	// Takes swaps again after the level was given more moves.
	public void relayGame()
	{
		canMove = moves < wc.allowedMoves;
	}

	void Swap(Board a, Board b)
	{
		GamePiece p = a.piece;
		a.piece = b.piece;
		b.piece = p;
	}

	bool Alike(Board a, Board b)
	{
		return a != null && b != null && a.piece != null && b.piece != null && a.piece.type == b.piece.type
			&& a.panel.pnd.isMatchable(a.panel) && b.panel.pnd.isMatchable(b.panel);
	}

	// Every cell in a row or column run of three or more pieces of one colour.
	HashSet<Board> FindLines()
	{
		HashSet<Board> found = new HashSet<Board>();
		foreach (Board b in board)
			for (int dx = 0; dx < 2; dx++)
			{
				int dy = 1 - dx, x = b.arrayRef[0], y = b.arrayRef[1], run = 1;
				while (Alike(b, Cell(x + run * dx, y + run * dy))) run++;
				for (int i = 0; run >= 3 && i < run; i++) found.Add(Cell(x + i * dx, y + i * dy));
			}
		return found;
	}

	// Clears the matched pieces, reporting goal pieces, and gives every other panel beside them
	// one splash hit through its PanelDefinition. A box with no durability left opens.
	void Clear(HashSet<Board> matched)
	{
		HashSet<Board> beside = new HashSet<Board>();
		foreach (Board b in matched)
		{
			Report(b);
			b.piece = null;
			score++;
			int x = b.arrayRef[0], y = b.arrayRef[1];
			beside.UnionWith(new Board[] { Cell(x - 1, y), Cell(x + 1, y), Cell(x, y - 1), Cell(x, y + 1) });
		}
		beside.ExceptWith(matched);
		beside.Remove(null);
		foreach (Board n in beside)
			if (n.panel.pnd.splashDamage(n.panel) && n.panel.durability <= 0) n.panel.pnd = basic;
	}

	// A cleared piece of a colour that a goal still needs counts for that goal. On the runway it goes
	// to the first walking model that takes its colour (by its index among the active colours).
	void Report(Board b)
	{
		ModelWalking runway = game == null ? MonoSingleton<ModelWalking>.inst_noneCreate : null;
		if (runway != null)
			foreach (Model model in runway.Models)
				if (model.MissionCountDown(Array.IndexOf(colours, b.piece.type))) return;
		if (game == null) return;
		int type = b.piece.type;
		for (int i = 0; i < 4; i++)
			if (lm.MissionMatchSprite[i] == type && game.DesCount1[i] < game.MissionCount1[i])
			{
				if (i == 0) game.DesCountUp1(SpriteNum[type], b.position);
				else if (i == 1) game.DesCountUp2(SpriteNum[type], b.position);
				else if (i == 2) game.DesCountUp3(SpriteNum[type], b.position);
				else game.DesCountUp4(SpriteNum[type], b.position);
				return;
			}
	}

	// Pieces fall into the empty cells below them until a panel stops them, and new pieces come
	// in at the top of each column down to the first cell that cannot take one.
	void Drop()
	{
		for (int x = 0; x < boardWidth; x++)
		{
			for (int y = 0; y < boardHeight; y++)
			{
				Board b = board[x, y];
				if (b.piece != null || !b.panel.pnd.isFillable(b.panel)) continue;
				for (int k = y + 1; k < boardHeight && board[x, k].panel.pnd.allowsGravity(board[x, k].panel); k++)
					if (board[x, k].piece != null)
					{
						Swap(b, board[x, k]);
						break;
					}
			}
			for (int y = boardHeight - 1; y >= 0 && board[x, y].piece == null && board[x, y].panel.pnd.isFillable(board[x, y].panel); y--)
				board[x, y].piece = new GamePiece(RandomColour());
		}
	}
}
