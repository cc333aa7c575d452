// Stand-in for the sign-in and game-server SDK's leaderboard (LormeroRanking): keeps each user's
// best score per board, this player's from SetScore and the other users' as a test adds them with
// AddScore, in the server's storage file. A board's top ten reads as null while a request is out
// and is answered two engine frames later.
using System.Collections.Generic;
using System.Linq;

public class LormeroRanking : LormeroService<LormeroRanking>
{
    internal class Entry
    {
        public int Board;
        public string Account;
        public string Name;
        public int Face;
        public int Score;
    }

    // What the server keeps: this player's best per board, and the other users' entries.
    internal class Kept
    {
        public Dictionary<int, int> Mine = new Dictionary<int, int>();
        public List<Entry> Others = new List<Entry>();
    }

    readonly Kept kept = LormeroSocial.Stored<Kept>("LormeroRanking");
    List<Dictionary<LormeroRankEnum, string>> rankList;
    int myRank;

    // Kept only if it beats this player's best on the board.
    public void SetScore(int score, int board)
    {
        if (score <= GetScore(board))
            return;
        kept.Mine[board] = score;
        Save();
    }

    // This player's best score on the board, 0 if none.
    public int GetScore(int board)
    {
        int score;
        return kept.Mine.TryGetValue(board, out score) ? score : 0;
    }

    // Another user's score on the board; face is the face type (0 shows face 1). Kept only if it
    // beats that user's best there.
    public void AddScore(string account, string name, int face, int score, int board)
    {
        Entry entry = kept.Others.Find(e => e.Board == board && e.Account == account);
        if (entry != null && entry.Score >= score)
            return;
        kept.Others.Remove(entry);
        kept.Others.Add(new Entry { Board = board, Account = account, Name = name, Face = face, Score = score });
        Save();
    }

    // The board's top ten, highest first; each rank is 1 plus the number of higher scores.
    public void TryToGetRankList(int board)
    {
        rankList = null;
        StartCoroutine(LormeroSocial.AfterFrames(() =>
        {
            List<Entry> all = kept.Others.FindAll(e => e.Board == board);
            if (GetScore(board) > 0)
                all.Add(Me(board));
            all = all.OrderByDescending(e => e.Score).ToList();
            rankList = new List<Dictionary<LormeroRankEnum, string>>();
            myRank = 0;
            foreach (Entry entry in all)
            {
                int rank = 1 + all.FindAll(e => e.Score > entry.Score).Count;
                if (entry.Account == null)
                    myRank = rank;
                if (rankList.Count < 10)
                    rankList.Add(new Dictionary<LormeroRankEnum, string> {
                        { LormeroRankEnum._Rank, rank.ToString() },
                        { LormeroRankEnum._UserID, entry.Account ?? Account() },
                        { LormeroRankEnum._FaceType, entry.Face.ToString() },
                        { LormeroRankEnum._Name, entry.Name },
                        { LormeroRankEnum._Score, entry.Score.ToString() } });
            }
        }));
    }

    public List<Dictionary<LormeroRankEnum, string>> GetRankList() { return rankList; }

    // This player's rank on the board last answered, in or below the top ten; 0 without a score there.
    public int GetMyRank() { return myRank; }

    // This player's entry (account null): the account's user name and chosen face ("default/fc003" is face type 2).
    Entry Me(int board)
    {
        LormeroSocial social = LormeroSocial.instance;
        string face = social == null ? string.Empty : social.GetValue("PlayerFaceType", LocalOrOnline._Both);
        int at = face.IndexOf("fc"), number;
        int.TryParse(at < 0 ? string.Empty : face.Substring(at + 2), out number);
        return new Entry { Board = board, Name = social == null ? string.Empty : social.GetAccountUserName(), Face = System.Math.Max(number - 1, 0), Score = GetScore(board) };
    }

    static string Account()
    {
        return LormeroSocial.instance == null ? string.Empty : LormeroSocial.instance.SignedInAccount() ?? string.Empty;
    }

    void Save() { LormeroSocial.Store("LormeroRanking", kept); }
}
