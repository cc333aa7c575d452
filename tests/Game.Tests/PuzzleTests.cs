using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PuzzleTests : GameTest
{
    GameManager1 game;
    GameManager board;

    // Level 1 asks for 24 red pieces (colour 6) in 26 moves; its board holds colours 6, 5, 2, 3 and 4.
    const int Red = 6;

    /// <summary>
    /// What the game scene of a level holds: the persistent DataSave (with the level), the items
    /// bar, the ruby counter, and the level's HUD (GameManager1 with its move counter) beside the
    /// board with its winning conditions. Serialized fields are placeholders.
    /// </summary>
    void Play(int level)
    {
        new GameObject("LormeroSocial").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        MonoSingleton<LevelManager>.inst.SetLevel(level);
        Engine.Frame(0.01f);
        Application.loadedLevelName = "GameScene";

        CurrentITEM items = Make<CurrentITEM>("ITEM");
        Fill(items, 8);
        for (int i = 0; i < 8; i++) items.Select_Item[i].name = i.ToString();
        items.gameObject.SetActive(true);
        RubyInfo ruby = Make<RubyInfo>("RubyInfo");
        Fill(ruby, 5);
        ruby.gameObject.SetActive(true);

        GameObject scene = new GameObject("GameScene");
        scene.SetActive(false);
        game = Make<GameManager1>("GameManager", scene.transform);
        Fill(game, 5);
        foreach (GameObject o in new[] { game.Spider, game.Spider2, game.mouse }) o.AddComponent<tk2dSpriteAnimator>();
        game.Gauge = Make<GaugeManager>("Gauge", scene.transform);
        game.TutoManager = null;
        game.SellBtn.SetActive(true);
        game.m_moveCheck = Make<Moves>("Moves", scene.transform);
        Fill(game.m_moveCheck, 2);
        board = Make<GameManager>("Board", scene.transform);
        board.gameObject.AddComponent<WinningConditions>();
        game.gm = board;
        foreach (Transform t in scene.transform) t.gameObject.SetActive(true);
        scene.SetActive(true);
        Engine.Frame(0.01f);
    }

    // Placeholders for the unset object, sprite, text and sound fields; object fields stay hidden.
    static void Fill(Component c, int arrayLength)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            bool part = t == typeof(GameObject) || t == typeof(Transform) || t.Name.StartsWith("tk2d") || t.Name.StartsWith("SysFont");
            if (f.GetValue(c) != null || !(part || t == typeof(AudioClip))) continue;
            if (!f.FieldType.IsArray) { f.SetValue(c, Placeholder(t, f.Name, c.transform)); continue; }
            Array array = Array.CreateInstance(t, arrayLength);
            for (int i = 0; i < arrayLength; i++) array.SetValue(Placeholder(t, f.Name + i, c.transform), i);
            f.SetValue(c, array);
        }
    }

    static object Placeholder(Type t, string name, Transform parent)
    {
        if (t == typeof(AudioClip)) return new AudioClip();
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.AddComponent<tk2dSprite>();
        if (t == typeof(GameObject)) { go.SetActive(false); return go; }
        if (t == typeof(Transform)) return go.transform;
        return go.GetComponent(t) ?? go.AddComponent(t);
    }

    Board Cell(int x, int y)
    {
        return x < 0 || y < 0 || x >= board.boardWidth || y >= board.boardHeight ? null : board.board[x, y];
    }

    // A piece of wool (colours 0 to 7), not a treasure.
    static bool Wool(Board cell)
    {
        return cell != null && cell.piece != null && cell.piece.type < 8;
    }

    // Repaints the wool with the colours in a pattern that holds no line.
    void Paint(params int[] colours)
    {
        foreach (Board cell in board.board)
            if (Wool(cell)) cell.piece.type = colours[(cell.arrayRef[0] + cell.arrayRef[1]) % colours.Length];
    }

    /// <summary>
    /// Repaints the wool with the other colours, then makes a line of `colour` with the swap that
    /// completes it: through the target if it holds wool, beside it if it is a block, anywhere
    /// without one.
    /// </summary>
    bool LineAt(Board target, int colour, params int[] others)
    {
        Paint(others);
        foreach (Board a in board.board)
            for (int dx = 0; dx < 2; dx++)
            {
                int dy = 1 - dx, x = a.arrayRef[0], y = a.arrayRef[1];
                Board[] line = { a, Cell(x + dx, y + dy), Cell(x + 2 * dx, y + 2 * dy) };
                Board d = Cell(x + 2 * dx + dy, y + 2 * dy + dx);
                if (!Array.TrueForAll(line, Wool) || !Wool(d) || target != null && !Array.Exists(line, c => c == target
                    || !Wool(target) && Math.Abs(c.arrayRef[0] - target.arrayRef[0]) + Math.Abs(c.arrayRef[1] - target.arrayRef[1]) == 1)) continue;
                line[0].piece.type = line[1].piece.type = d.piece.type = colour;
                return board.SwitchPieces(line[2].arrayRef[0], line[2].arrayRef[1], d.arrayRef[0], d.arrayRef[1]);
            }
        return false;
    }

    [Fact]
    public void ClearingTheGoalPiecesWinsAndSellingPutsTheClothesInAShop()
    {
        Play(1);
        DataSave.inst.MissionContents = "1-0";
        DataSave.inst.SelectMoney = 1000;
        DataSave.inst.SelectTime = 120;
        DataSave.inst.SetShopOpenCount(0, 4);
        Assert.Equal(26, game.m_moveCheck.MoveCount);
        Assert.Equal(24, game.MissionCount1[0]);

        // Three red pieces a move; a line that the refill makes by chance may add some.
        while (!game.isEnd) Assert.True(LineAt(null, Red, 5, 2, 3));
        Assert.Equal(24, game.DesCount1[0]);
        Assert.InRange(board.moves, 1, 8);
        Assert.Equal(26 - board.moves, game.m_moveCheck.MoveCount);
        Assert.False(board.canMove);

        // The clear board's stars hold its buttons while they fly in; hidden on the way, they let go.
        GameObject stars = Node("Prefabs/StarBoard");
        stars.transform.parent.gameObject.SetActive(false);
        foreach (string star in new[] { "0", "1", "2" }) Node(star, stars.transform);
        stars.AddComponent<StarManager>(); Resources.prefabs["StarBoard"] = stars;
        game.LevelUpText.AddComponent<SuccessTextSetting>();

        Assert.True(RunUntil(() => game.SuccessBoard.activeSelf));
        Assert.False(game.FailBoard.activeSelf);
        game.LevelUpText.SetActive(false);
        game.SendMessage("SellCloth");
        Assert.Equal(1000, DataSave.inst.ShopInfo[0].ShopMoney);
        Assert.Equal(120, DataSave.inst.ShopInfo[0].ShopTime);
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        Assert.Equal(2, DataSave.inst.GetStageState("1-0"));
        Assert.Equal(1, DataSave.inst.ClearLevel);
        Assert.Equal(3, DataSave.inst.GetStarCount(0));
    }

    [Fact]
    public void RunningOutOfMovesFailsWhereRubiesBuyFiveMoreOrSkipTheLevel()
    {
        Play(1);
        DataSave.inst.MissionContents = "1-0";
        DataSave.inst.GainRuby(15);

        // A swap that makes no line is undone and costs no move.
        Paint(5, 2, 3);
        GamePiece a = board.board[3, 3].piece;
        Assert.False(board.SwitchPieces(3, 3, 4, 3));
        Assert.Same(a, board.board[3, 3].piece);
        Assert.Equal(26, game.m_moveCheck.MoveCount);

        for (int move = 0; move < 26; move++) Assert.True(LineAt(null, 5, 2, 3, 4));
        Assert.Equal(0, game.m_moveCheck.MoveCount);
        Assert.False(LineAt(null, 5, 2, 3, 4));
        Assert.True(RunUntil(() => game.FailBoard.activeSelf));
        Assert.False(game.SuccessBoard.activeSelf);

        game.StartCoroutine("Btn_5Move");
        Assert.True(RunUntil(() => !game.FailBoard.activeSelf));
        Assert.Equal(5, DataSave.inst.RubyNum());
        Assert.Equal(5, game.m_moveCheck.MoveCount);
        for (int move = 0; move < 5; move++) Assert.True(LineAt(null, 5, 2, 3, 4));
        Assert.True(RunUntil(() => game.FailBoard.activeSelf));

        // Skipping stage 0 costs the last 5 rubies and counts the level as cleared.
        game.StartCoroutine(game.FailNextBtn("Ruby"));
        Assert.True(RunUntil(() => Application.loadedLevelName == "Store"));
        Assert.Equal(0, DataSave.inst.RubyNum());
        Assert.Equal(1, DataSave.inst.ClearLevel);
        Assert.Equal(1, DataSave.inst.GetStageState("1-0"));
    }

    [Fact]
    public void BoxesBesideAClearedLineTakeSplashHitsAndOpenWhenSpent()
    {
        // Level 33: 4 boxes share a goal of 12 hits; one stands at (1,4).
        Play(33);
        Assert.Equal(12, game.BoxPanelCount);
        Board box = board.board[1, 4];
        Assert.IsType<RockPanel>(box.panel.pnd);
        Assert.Null(box.piece);

        // Each line beside it is one hit; a line that the refill makes by chance may add some.
        for (int hit = 1; box.panel.pnd is RockPanel; hit++)
        {
            Assert.True(LineAt(box, Red, 2, 3, 4));
            Assert.InRange(box.panel.durability, 0, 3 - hit);
            Assert.InRange(game.BoxPanelCount, 0, 12 - hit);
        }
    }

    /// <summary>
    /// Levels whose goals are ice blocks (54), spider webs (69), two treasures (93) and spider eyes
    /// beside three colours (167) start with their goals' counts on the board and are won by lines
    /// beside the goal blocks, through the spider eyes and under the treasures.
    /// </summary>
    [Theory]
    [InlineData(54)]
    [InlineData(69)]
    [InlineData(93)]
    [InlineData(167)]
    public void EveryKindOfGoalIsCountedOnTheBoardAndWonByPlay(int level)
    {
        Play(level);
        LevelManager lm = LevelManager.inst;
        WinningConditions wc = board.GetComponent<WinningConditions>();
        int[] counts = { game.IcePanelCount, game.BoxPanelCount, game.WebPanelCount, wc.numOfTreasures[0], wc.numOfTreasures[1] };
        for (int i = 0; i < 4; i++)
            if (lm.MissionMatchSprite[i] >= 8 && lm.MissionMatchSprite[i] <= 12) Assert.Equal(lm.MissionMatchCount[i], counts[lm.MissionMatchSprite[i] - 8]);
        Assert.False(game.GameSuccess());

        // The goal blocks (layers 0, 2 and 3 for goal codes 9, 8 and 10) and the spider eyes (layer 4, code 13).
        int[,] objects = lm.LevelObject();
        var goals = new System.Collections.Generic.List<Board>();
        foreach (int layer in new[] { 0, 2, 3, 4 })
            for (int i = 0; i < objects.GetLength(0); i++)
                if (objects[i, 0] == layer && Array.IndexOf(lm.MissionMatchSprite, new[] { 9, 0, 8, 10, 13 }[layer]) >= 0) goals.Add(board.board[objects[i, 1], objects[i, 2]]);
        int[] colours = new int[board.NumOfActiveType];
        for (int i = 0; i < colours.Length; i++) colours[i] = lm.ObjectColorList[lm.ObjectList, i];

        while (!game.isEnd)
        {
            Board target = goals.Find(c => !Wool(c) && c.panel.pnd.isSolid(c.panel)) ?? goals.Find(Wool);
            foreach (Board cell in board.board)
                if (cell.piece != null && !Wool(cell)) target = board.board[cell.arrayRef[0], cell.arrayRef[1] - 1];
            int colour = Array.Find(colours, c => Array.Exists(new[] { 0, 1, 2, 3 }, i => lm.MissionMatchSprite[i] == c && game.DesCount1[i] < game.MissionCount1[i]));
            if (colour == 0) colour = colours[0];
            // A target that no line reaches is opened up through the blocks beside it.
            int x = target == null ? 0 : target.arrayRef[0], y = target == null ? 0 : target.arrayRef[1];
            Board[] near = { target, Cell(x - 1, y), Cell(x + 1, y), Cell(x, y - 1), Cell(x, y + 1) };
            Assert.True(Array.Exists(near, t => (t == target || t != null && target != null && t.panel.pnd.isSolid(t.panel))
                && LineAt(t, colour, Array.FindAll(colours, c => c != colour))));
            if (target != null && Wool(target)) goals.Remove(target);
        }
        Assert.True(RunUntil(() => game.SuccessBoard.activeSelf));
    }

    [Fact]
    public void ABoardWithNoSwapLeftShowsNoMatchItemAndIsReshuffled()
    {
        Play(1);
        // Four colours in two-by-two tiles: no swap makes a line.
        foreach (Board cell in board.board) cell.piece.type = new[] { 5, 2, 3, 4 }[2 * (cell.arrayRef[0] % 2) + cell.arrayRef[1] % 2];
        Engine.Frame(0.01f);
        Assert.True(game.NoMatchItem.activeSelf);
        int blue = 0;
        foreach (Board cell in board.board) blue += cell.piece.type == 5 ? 1 : 0;
        Assert.Equal(16, blue);
        bool moved = false;
        foreach (Board cell in board.board)
            moved = moved || board.SwitchPieces(cell.arrayRef[0], cell.arrayRef[1], cell.arrayRef[0] + 1, cell.arrayRef[1])
                || board.SwitchPieces(cell.arrayRef[0], cell.arrayRef[1], cell.arrayRef[0], cell.arrayRef[1] + 1);
        Assert.True(moved);
        Assert.True(RunUntil(() => !game.NoMatchItem.activeSelf));
    }

    /// <summary>
    /// On level 54 (four ice blocks of three hits) each kind of item is picked from the items bar
    /// and used with a tap on the board: it acts as its text says, and one of it is spent and saved.
    /// </summary>
    [Fact]
    public void EachKindOfItemIsUsedOnTheBoardAndSpent()
    {
        Play(54);
        CurrentITEM items = CurrentITEM.inst;
        Board ice = board.board[1, 2], chocolate = board.board[3, 1];
        void Use(int item, int x, int y)
        {
            items.Select_Item[item].SimulateClick();
            board.Tap(x, y);
        }

        // A single cell: the pin takes one hit off an ice block, the cheese takes a whole one.
        Use(0, 1, 2);
        Assert.Equal(2, ice.panel.durability);
        Use(1, 2, 1);
        Assert.False(board.board[2, 1].panel.pnd.isSolid(board.board[2, 1].panel));
        Assert.InRange(game.IcePanelCount, 0, 8);
        // A line: the scissors clear row 1 and open its chocolate while the mouse runs across.
        Use(3, 0, 1);
        Assert.False(chocolate.panel.pnd.isSolid(chocolate.panel));
        Assert.True(game.mouse.activeSelf);
        // An area: the cross hits the ice blocks left of and above (6,1).
        Use(5, 6, 1);
        Assert.InRange(game.IcePanelCount, 0, 5);
        // A colour: the dye pen clears every red piece, each counted for the red goal.
        Paint(5, 2, 3, 4);
        board.board[0, 0].piece.type = board.board[3, 3].piece.type = Red;
        Use(7, 0, 0);
        Assert.InRange(game.DesCount1[0], 2, 40);
        // The spider: a first pick is let go when the item is pressed again; two picks swap.
        Paint(5, 2, 3, 4);
        GamePiece first = board.board[0, 0].piece, left = board.board[4, 0].piece, right = board.board[5, 0].piece;
        Use(2, 0, 0);
        items.Select_Item[2].SimulateClick();
        Assert.False(items.ItemSelect);
        Use(2, 4, 0);
        board.Tap(5, 0);
        Assert.Same(first, board.board[0, 0].piece);
        Assert.Same(left, board.board[5, 0].piece);
        Assert.Same(right, board.board[4, 0].piece);

        foreach (int item in new[] { 0, 1, 2, 3, 5, 7 }) Assert.Equal(1, PlayerPrefs.GetInt("ITEM" + item));
        Assert.True(RunUntil(() => !game.mouse.activeSelf && !game.Spider.activeSelf && !game.Spider2.activeSelf));
    }
}
