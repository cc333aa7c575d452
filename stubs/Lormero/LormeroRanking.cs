// Stand-in for the sign-in and game-server SDK's leaderboard (LormeroRanking): keeps the last
// score sent to each board. Made on first use.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LormeroRanking : MonoBehaviour
{
    static LormeroRanking current;

    public static LormeroRanking instance
    {
        get
        {
            if (current == null)
            {
                GameObject go = new GameObject("LormeroRanking");
                DontDestroyOnLoad(go);
                current = go.AddComponent<LormeroRanking>();
            }
            return current;
        }
    }

    readonly Dictionary<int, int> scores = new Dictionary<int, int>();

    void Awake() { current = this; }

    public void SetScore(int score, int board) { scores[board] = score; }

    // The last score sent to the board, 0 if none.
    public int GetScore(int board)
    {
        int score;
        return scores.TryGetValue(board, out score) ? score : 0;
    }
}
