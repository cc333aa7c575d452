// Stand-in for the match-3 board framework: the board manager. It fills the board for
// LevelManager's current level with its obstacles and treasures, takes swaps of neighbouring
// pieces, clears lines of three or more of one colour, lets pieces fall and refills the empty
// cells, counts the moves, reports each goal piece cleared to the level's GameManager1 and asks it after
// each move whether the level ended. A board with no swap left is reshuffled, and a tap uses the
// item selected in CurrentITEM.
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
	// collection, in the order the goal icons use. Codes 8 to 13 are ice, box, web, the two
	// treasures and the spider eye; a treasure piece takes its goal code as its type.
	public static readonly int[] SpriteNum = { 18, 6, 0, 12, 9, 15, 3, 21, 38, 40, 27, 42, 46, 60 };
	const int Treasure = 11, SpiderEye = 13;

	int[] colours;
	PanelDefinition basic;
	// The blocks of layers 0 to 3 of LevelObject: box, chocolate, ice and web.
	PanelDefinition[] blocks;
	// Cells whose deco (layer 4) is still under the piece.
	List<Board> decos = new List<Board>();
	// The first piece the spider item picked.
	Board picked;
	WinningConditions wc;
	GameManager1 game;
	LevelManager lm;

	// Only a level played through GameManager1 has goals, a move limit, obstacles and treasures.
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
			PlaceObjects(lm.LevelObject());
		}

		foreach (Board b in board)
			if (b.panel.pnd.isFillable(b.panel)) b.piece = new GamePiece(RandomColour());
		for (HashSet<Board> lines = FindLines(); lines.Count > 0; lines = FindLines())
			foreach (Board b in lines) b.piece.type = RandomColour();
		if (game != null) PlaceTreasures();
	}

	// Boxes (layer 0 of LevelObject) are rocks; chocolate, ice and web (layers 1 to 3) are blocks
	// that take splash hits in the same way. A goal's count (box 9, ice 8, web 10) is shared among
	// its blocks as durability, so 4 boxes for a goal of 12 take 3 hits each; a block with no goal
	// takes one hit. A deco (layer 4) lies under the piece of its cell.
	void PlaceObjects(int[,] objects)
	{
		blocks = new PanelDefinition[] { gameObject.AddComponent<RockPanel>(), gameObject.AddComponent<BlockPanel>(), gameObject.AddComponent<BlockPanel>(), gameObject.AddComponent<BlockPanel>() };
		int[] goals = { 9, -1, 8, 10 };
		List<Board>[] layers = { new List<Board>(), new List<Board>(), new List<Board>(), new List<Board>(), decos };
		for (int i = 0; objects != null && i < objects.GetLength(0); i++)
			layers[objects[i, 0]].Add(board[objects[i, 1], objects[i, 2]]);
		for (int layer = 0; layer < 4; layer++)
		{
			int slot = Array.IndexOf(lm.MissionMatchSprite, goals[layer]), n = layers[layer].Count;
			for (int i = 0; i < n; i++)
			{
				layers[layer][i].panel.pnd = blocks[layer];
				layers[layer][i].panel.durability = slot < 0 ? 1 : lm.MissionMatchCount[slot] / n + (i < lm.MissionMatchCount[slot] % n ? 1 : 0);
			}
		}
		CountBlocks();
	}

	// Each treasure goal (codes 11 and 12) puts its number of treasure pieces in the top row, from
	// the left; a treasure can't be matched and is collected when it falls to the bottom row.
	void PlaceTreasures()
	{
		int x = 0;
		for (int k = 0; k < 2; k++)
		{
			int slot = Array.IndexOf(lm.MissionMatchSprite, Treasure + k);
			wc.numOfTreasures[k] = slot < 0 ? 0 : lm.MissionMatchCount[slot];
			for (int n = 0; n < wc.numOfTreasures[k]; x++)
				if (board[x, boardHeight - 1].piece != null)
				{
					board[x, boardHeight - 1].piece.type = Treasure + k;
					n++;
				}
		}
	}

	// The hits left on the box, ice and web blocks, as GameManager1 counts those goals down.
	void CountBlocks()
	{
		game.BoxPanelCount = game.IcePanelCount = game.WebPanelCount = 0;
		foreach (Board b in board)
		{
			if (b.panel.pnd == blocks[0]) game.BoxPanelCount += b.panel.durability;
			if (b.panel.pnd == blocks[2]) game.IcePanelCount += b.panel.durability;
			if (b.panel.pnd == blocks[3]) game.WebPanelCount += b.panel.durability;
		}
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
		if (!canMove || !Switchable(a) || !Switchable(b) || Math.Abs(x1 - x2) + Math.Abs(y1 - y2) != 1) return false;

		Swap(a, b);
		if (FindLines().Count == 0)
		{
			Swap(a, b);
			return false;
		}
		moves++;
		Resolve();
		if (game != null)
		{
			game.MoveCheck();
			if (game.GameSuccess() || moves >= wc.allowedMoves) canMove = false;
		}
		return true;
	}

	/// <summary>
	/// A tap on a cell while an item is selected in CurrentITEM uses that item there, as its
	/// ITEMINFO text says, and takes one of it. The pin (0) takes one piece or one hit off a block
	/// (GameManager1's hammer), the cheese (1) a piece or a whole block (its mouse), the scissors a
	/// row (3, its running mouse) or a column (4, its falling spider), the cross (5) and the
	/// diagonals (6) five cells (its ghosts and hammers), and the dye pen (7) every piece of the
	/// tapped colour. The spider (2) takes two picks and swaps their pieces. Cleared pieces count
	/// toward the goals as in a match; the item costs no move.
	/// </summary>
	public void Tap(int x, int y)
	{
		CurrentITEM items = MonoSingleton<CurrentITEM>.inst_noneCreate;
		Board at = Cell(x, y);
		if (!canMove || at == null || items == null || !items.ItemSelect) return;
		int item = items.ItemNumber;
		List<Board> cells = new List<Board>();
		if (item == 2 || item == 7)
		{
			if (!Wool(at)) return;
			if (item == 7)
				foreach (Board b in board)
					if (Wool(b) && b.piece.type == at.piece.type) cells.Add(b);
		}
		else if (item == 3 || item == 4)
			for (int i = 0; i < (item == 3 ? boardWidth : boardHeight); i++) cells.Add(item == 3 ? board[i, y] : board[x, i]);
		else
		{
			cells.Add(at);
			for (int d = -1; item >= 5 && d <= 1; d += 2)
				cells.AddRange(item == 5 ? new Board[] { Cell(x + d, y), Cell(x, y + d) } : new Board[] { Cell(x + d, y + d), Cell(x + d, y - d) });
			cells.RemoveAll(c => c == null);
		}
		if (game != null) Effect(item, cells, at);
		if (item == 2 && picked == null)
		{
			picked = at;
			return;
		}
		if (item == 2) Swap(picked, at);
		picked = null;
		foreach (Board c in cells)
			if (Wool(c)) Take(c);
			else do Hit(c); while (item == 1 && c.panel.pnd != basic);
		items.m_CurrentItemCount[item]--;
		items.EventOff();
		Drop();
		Resolve();
		if (game != null && game.GameSuccess()) canMove = false;
	}

	// Plays GameManager1's effect for an item used on the cells, or on the tapped cell.
	void Effect(int item, List<Board> cells, Board at)
	{
		Vector3 p = at.position;
		Action<float, float>[] ghosts = { game.CheeseEvent, game.Cheese1Event, game.Cheese2Event, game.Cheese3Event, game.Cheese4Event };
		Action<float, float>[] hammers = { game.ChristmasEvent, game.Christmas1Event, game.Christmas2Event, game.Christmas3Event, game.Christmas4Event };
		if (item == 1) game.OriCheeseEvent(p.x, p.y);
		else if (item == 3) game.mouseOn(p.y);
		else if (item == 4) game.SpiderOn(p.x, board[at.arrayRef[0], 0].position.y);
		else if (item == 2 && picked == null)
		{
			game.Spider1Pos = new Vector2(at.arrayRef[0], at.arrayRef[1]);
			game.SpiderEvent(p);
		}
		else if (item == 2)
		{
			game.Spider2Pos = new Vector2(at.arrayRef[0], at.arrayRef[1]);
			game.Spider2Event(p);
			game.SpiderEvent3();
			game.Spider2Event3();
		}
		else if (item != 7)
			for (int i = 0; i < cells.Count; i++) (item == 5 ? ghosts : hammers)[i](cells[i].position.x, cells[i].position.y);
	}

	// Lets go of the spider item's first pick.
	public void SpiderCancel()
	{
		picked = null;
	}

	// Takes swaps again after the level was given more moves.
	public void relayGame()
	{
		canMove = moves < wc.allowedMoves;
	}

	// A board where no swap makes a line shows GameManager1's NoMatchItem for two seconds and has
	// its pieces reshuffled until one does and none stands in a line.
	void Update()
	{
		if (!canMove || HasSwap()) return;
		if (game != null)
		{
			game.NoMatchItem.SetActive(true);
			Invoke("HideNoMatch", 2f);
		}
		List<GamePiece> wool = new List<GamePiece>();
		foreach (Board b in board)
			if (Wool(b) && Switchable(b)) wool.Add(b.piece);
		do
			for (int i = wool.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1), type = wool[i].type;
				wool[i].type = wool[j].type;
				wool[j].type = type;
			}
		while (FindLines().Count > 0 || !HasSwap());
	}

	void HideNoMatch()
	{
		game.NoMatchItem.SetActive(false);
	}

	// Whether some swap of two neighbouring pieces makes a line.
	bool HasSwap()
	{
		foreach (Board a in board)
			foreach (Board b in new Board[] { Cell(a.arrayRef[0] + 1, a.arrayRef[1]), Cell(a.arrayRef[0], a.arrayRef[1] + 1) })
				if (Switchable(a) && Switchable(b))
				{
					Swap(a, b);
					bool line = FindLines().Count > 0;
					Swap(a, b);
					if (line) return true;
				}
		return false;
	}

	bool Switchable(Board b)
	{
		return b != null && b.piece != null && b.panel.pnd.isSwitchable(b.panel);
	}

	// A piece of wool, as opposed to a treasure.
	bool Wool(Board b)
	{
		return b.piece != null && b.piece.type < Treasure;
	}

	void Swap(Board a, Board b)
	{
		GamePiece p = a.piece;
		a.piece = b.piece;
		b.piece = p;
	}

	bool Alike(Board a, Board b)
	{
		return a != null && b != null && a.piece != null && b.piece != null && a.piece.type == b.piece.type && Wool(a)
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

	// Plays out the lines on the board with their falls and refills, then counts the blocks left.
	void Resolve()
	{
		for (HashSet<Board> matched = FindLines(); matched.Count > 0; matched = FindLines())
		{
			Clear(matched);
			Drop();
		}
		if (game != null) CountBlocks();
	}

	// Clears the matched pieces and gives every other panel beside them one splash hit.
	void Clear(HashSet<Board> matched)
	{
		HashSet<Board> beside = new HashSet<Board>();
		foreach (Board b in matched)
		{
			Take(b);
			int x = b.arrayRef[0], y = b.arrayRef[1];
			beside.UnionWith(new Board[] { Cell(x - 1, y), Cell(x + 1, y), Cell(x, y - 1), Cell(x, y + 1) });
		}
		beside.ExceptWith(matched);
		beside.Remove(null);
		foreach (Board n in beside) Hit(n);
	}

	// One hit through the panel's PanelDefinition; a block with no durability left opens.
	void Hit(Board n)
	{
		if (n.panel.pnd.splashDamage(n.panel) && n.panel.durability <= 0) n.panel.pnd = basic;
	}

	// Clears the piece of a cell, reporting it and the deco under it: a spider eye that a goal
	// (code 13) still needs counts for it.
	void Take(Board b)
	{
		Report(b);
		b.piece = null;
		score++;
		if (!decos.Remove(b)) return;
		int slot = Array.IndexOf(lm.MissionMatchSprite, SpiderEye);
		if (slot >= 0 && game.DesCount1[slot] < game.MissionCount1[slot])
		{
			game.DesCount1[slot]++;
			game.DesEventCount(SpriteNum[SpiderEye], slot, b.position);
		}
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
	// into every cell left empty.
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
		}
		foreach (Board b in board)
			if (b.piece == null && b.panel.pnd.isFillable(b.panel)) b.piece = new GamePiece(RandomColour());
		// A treasure that fell to the bottom row is collected, and the board falls again.
		bool collected = false;
		for (int x = 0; x < boardWidth; x++)
			if (board[x, 0].piece != null && !Wool(board[x, 0]))
			{
				wc.treasuresCollected[board[x, 0].piece.type - Treasure]++;
				board[x, 0].piece = null;
				collected = true;
			}
		if (collected) Drop();
	}
}
