// Stand-in for the sign-in and game-server SDK's leaderboard (LormeroRanking): keeps the last
// score sent to each board.
using System.Collections.Generic;

public class LormeroRanking : LormeroService<LormeroRanking>
{
    readonly Dictionary<int, int> scores = new Dictionary<int, int>();

    public void SetScore(int score, int board) { scores[board] = score; }

    // The last score sent to the board, 0 if none.
    public int GetScore(int board)
    {
        int score;
        return scores.TryGetValue(board, out score) ? score : 0;
    }
}
