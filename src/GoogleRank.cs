/*
 * Singleton holding a leaderboard id, five per-level achievement id strings and a clear-level
 * counter. Every method body is empty, so calls that show views or report achievements have no
 * effect.
 */
using UnityEngine;
public class GoogleRank : MonoSingleton<GoogleRank>
{
    /// <summary>
    /// Allocated with five zeroed slots and never read or written by any method in this class.
    /// </summary>
    private int[] LevelList = new int[5];
    public int ClearLevel;
    public string leaderboard = "YOUR_LEADERBOARD_ID";
    public string Level1Clear = "YOUR_ACHIEVEMENT_ID_1";
    public string Level2Clear = "YOUR_ACHIEVEMENT_ID_2";
    public string Level3Clear = "YOUR_ACHIEVEMENT_ID_3";
    public string Level4Clear = "YOUR_ACHIEVEMENT_ID_4";
    public string Level5Clear = "YOUR_ACHIEVEMENT_ID_5";

    public void AchievementStar1()
    {
    }

    public void AchievementStar2()
    {
    }

    public void AchievementStar3()
    {
    }

    public void AchievementStar4()
    {
    }

    public void AchievementStar5()
    {
    }

    private void Awake()
    {
    }

    public void Rank()
    {
    }

    private void Start()
    {
    }

    public void ShowAchievementView()
    {
    }

    public void ShowLeaderboardView()
    {
    }
}
