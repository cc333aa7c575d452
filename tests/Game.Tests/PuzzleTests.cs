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
        items.gameObject.SetActive(true);
        RubyInfo ruby = Make<RubyInfo>("RubyInfo");
        Fill(ruby, 5);
        ruby.gameObject.SetActive(true);

        GameObject scene = new GameObject("GameScene");
        scene.SetActive(false);
        game = Make<GameManager1>("GameManager", scene.transform);
        Fill(game, 4);
        game.Spider.AddComponent<tk2dSpriteAnimator>();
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

    /// <summary>
    /// Repaints the board's pieces with three colours in a pattern that holds no line.
    /// </summary>
    void Paint(params int[] colours)
    {
        foreach (Board cell in board.board)
            if (cell.piece != null) cell.piece.type = colours[(cell.arrayRef[0] + 2 * cell.arrayRef[1]) % 3];
    }

    /// <summary>
    /// Repaints the board, then sets up a line of `colour` along the bottom row that the swap of
    /// (2,1) with (2,0) completes.
    /// </summary>
    bool SwapIntoLine(int colour, params int[] others)
    {
        Paint(others);
        board.board[0, 0].piece.type = board.board[1, 0].piece.type = board.board[2, 1].piece.type = colour;
        return board.SwitchPieces(2, 1, 2, 0);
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
        while (!game.isEnd) Assert.True(SwapIntoLine(Red, 5, 2, 3));
        Assert.Equal(24, game.DesCount1[0]);
        Assert.InRange(board.moves, 1, 8);
        Assert.Equal(26 - board.moves, game.m_moveCheck.MoveCount);
        Assert.False(board.canMove);

        Assert.True(RunUntil(() => game.SuccessBoard.activeSelf));
        Assert.False(game.FailBoard.activeSelf);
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

        for (int move = 0; move < 26; move++) Assert.True(SwapIntoLine(5, 2, 3, 4));
        Assert.Equal(0, game.m_moveCheck.MoveCount);
        Assert.False(SwapIntoLine(5, 2, 3, 4));
        Assert.True(RunUntil(() => game.FailBoard.activeSelf));
        Assert.False(game.SuccessBoard.activeSelf);

        game.StartCoroutine("Btn_5Move");
        Assert.True(RunUntil(() => !game.FailBoard.activeSelf));
        Assert.Equal(5, DataSave.inst.RubyNum());
        Assert.Equal(5, game.m_moveCheck.MoveCount);
        for (int move = 0; move < 5; move++) Assert.True(SwapIntoLine(5, 2, 3, 4));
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
        // Level 33: 4 boxes share a goal of 12 hits; one stands at (1,4), below the painted row 5.
        Play(33);
        Assert.Equal(12, game.BoxPanelCount);
        BoardPanel box = board.board[1, 4].panel;
        Assert.IsType<RockPanel>(box.pnd);
        Assert.Null(board.board[1, 4].piece);

        for (int hit = 1; hit <= 3; hit++)
        {
            Paint(2, 3, 4);
            board.board[1, 5].piece.type = board.board[2, 5].piece.type = board.board[3, 6].piece.type = Red;
            Assert.True(board.SwitchPieces(3, 6, 3, 5));
            Assert.Equal(3 - hit, box.durability);
            Assert.Equal(12 - hit, game.BoxPanelCount);
        }
        Assert.IsNotType<RockPanel>(box.pnd);
        Assert.NotNull(board.board[1, 4].piece);
    }
}
