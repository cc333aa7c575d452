/*
 * Tracks the current level number for the game singleton and derives its stage, its position
 * within the stage, its move limit and its count of active types from that number. A star tier and
 * a free in-game item choice come from the saved clear level in DataSave. Start computes both, so
 * they reflect the save only as of that call or a later explicit recheck. The mission arrays are
 * sized in Start as well.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class LevelManager : MonoSingleton<LevelManager>
{
    private int LevelNum = 1;
    public int MissionObjectNum;
    /// <summary>
    /// Ten rows of six entries each.
    /// </summary>
    public int[,] ObjectColorList = new int[,]
        {
             {6,5,2,3,4,1},
             {1,2,3,4,5,6},
             {2,6,1,4,3,0},
             {3,2,6,1,4,0},
             {4,2,3,5,1,0},
             {5,3,2,6,1,0},
             {6,1,5,2,3,4},
             {1,4,5,3,2,0},
             {6,5,1,2,4,3},
             {1,6,2,4,5,3}
        };
    public int ObjectList;
    public int[] MissionMatchSprite;
    public int[] MissionMatchCount;
    public bool Mouse;
    public bool Spider;
    public int StarLevel;
    public Vector2[] TreasureGoal;
    private static Dictionary<string, int> od;
    public string GameType = "GetTypeGame";
    private int FreeItem = 2;

    public LevelManager()
    {
    }

    public void SetLevel(int iStageNum, int iStageLevel)
    {
        // Inverse of Stage and StageLevel: stage 2, stage level 3 gives 2*10+4 = 24, and 24 maps
        // back to (23/10, 23%10) = (2, 3).
        int iLevel = iStageNum * 10 + (iStageLevel + 1);
        SetLevel(iLevel);
    }


    public void SetLevel(int iLevel, bool showlog=true)
    {
        LevelNum = iLevel;

        if (showlog == true)
        {
            GalsafenDebug.Log("* Set Level : " + Level() + " (" + Stage() +", "+ StageLevel()+ ")");
        }

    }

    public int Level() { return LevelNum; }
    /// <summary>
    /// Levels come in blocks of ten, so levels 1 to 10 are stage 0 and level 11 starts stage 1.
    /// </summary>
    public int Stage() { return (LevelNum -1) / 10; } // level 1 : stage 0
    public int StageLevel() { return ((LevelNum -1) % 10); } // level 1 : stageLevel 0

	void Start () {
        StarLevelCheck();
        FreeItemCheck();
        // Both mission arrays get four slots here.
        MissionMatchSprite = new int[4];
        MissionMatchCount = new int[4];
	}

    public void StarLevelCheck()
    {
        // Each threshold overwrites the previous result, so the highest threshold passed wins: a
        // ClearLevel of 150 passes 70 and 140 and gives 2.
        StarLevel = 0;

        if (MonoSingleton<DataSave>.inst.ClearLevel > 70)
            StarLevel = 1;

        if (MonoSingleton<DataSave>.inst.ClearLevel > 140)
            StarLevel = 2;
        
        if (MonoSingleton<DataSave>.inst.ClearLevel > 210)
            StarLevel = 3;

        if (MonoSingleton<DataSave>.inst.ClearLevel > 280)
            StarLevel = 4;
    }

    public int GetStarLevel()
    {
        return StarLevel;
    }

    public void FreeItemCheck()
    {
        // Tiers by ClearLevel: up to 70 the item is fixed at 2, and higher tiers read the saved
        // "selectItem" choice, which defaults to 2.
        if (MonoSingleton<DataSave>.inst.ClearLevel <= 70)
        {
            FreeItem = 2;

        }

        else if (MonoSingleton<DataSave>.inst.ClearLevel <= 140)
        {
            FreeItem = PlayerPrefs.GetInt("selectItem",2);

            // In this tier only 1 or 2 are kept, and anything else falls back to 2.
            if ((FreeItem != 1) && (FreeItem != 2)) FreeItem = 2;
        }
        else if (MonoSingleton<DataSave>.inst.ClearLevel <= 210)
        {
            FreeItem = PlayerPrefs.GetInt("selectItem", 2);

            if ((FreeItem != 0) && (FreeItem != 1) && (FreeItem != 2)) FreeItem = 2;           

        }
        else
        {
            // Above 210 the stored value is used without a range check.
            FreeItem = PlayerPrefs.GetInt("selectItem", 2);

        }

    }

    public int GetFreeInGameItem()
    {
        return FreeItem;

    }

    public int MoveCountCheck()
    {
        int[] myArray = new int[]
        {
            26,
            26,26,26,26,26,26,26,26,26,26,
            25,25,25,25,25,25,25,25,25,25,25,28,28,28,28,30,30,30,30,30,30,30,30,30,30,30,30,35,30,30,30,30,30,30,30,30,30,30,30,35,30,30,30,30,30,30,30,30,30,30,35,30,30,30,30,30,30,30,28,28,28,33,33,28,28,33,38,38,38,38,38,38,38,38,38,
            33,33,38,38,38,38,38,38,
            33,33,33,33,33,33,33,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,38,31,31,31,31,38,38,38,38,38,38,38,38,38,38,
            28,28,28,28,28,28,28,28,28,28,28,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,48,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,33,
            35,35,35,35,35,35,35,35,35,35,40,40,40,40,
            30,30,30,30,30,30,30,30,30,30,30,
            35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,
            50,
            35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,35,
            35,30,30,30,30,30,30,30,30,30,30,35,35,35,35,
            25,25,25,25,25,25,25,25,25,25,25,
            30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,
            45,
            30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30,30
        };
        // Indexed directly by LevelNum, so level 1 reads the second entry, not the first.
        return myArray[LevelNum];
    }

    public int NumOfActiveTypeCheck()
    {
        // Bands: up to 136 gives 5, 137 to 166 gives 4, 167 to 204 gives 3, and everything above
        // gives 4.
        if (LevelNum <= 136) return 5;
        else if (LevelNum <= 166) return 4;
        else if (LevelNum <= 204) return 3;
        else if (LevelNum <= 272) return 4;
        else return 4;
    }

}
