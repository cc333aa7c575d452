/*
 * Picks the goals for the level in LevelNum and stores them in fields of LevelManager, which
 * callers read once MissionCheck returns. MissionCheck first clears GameType, Spider, Mouse and
 * the four goal slots, then walks one long else-if chain on LevelNum. The matching branch fills
 * MissionObjectNum, the first MissionObjectNum entries of MissionMatchSprite and
 * MissionMatchCount, and ObjectList; from level 33 on it also sets GameType, from 273 on Mouse,
 * and from 351 on Spider. Balloon goals copy a cell of ObjectColorList, so that table must be
 * filled before the call, while the other goals store fixed numbers. A LevelNum outside 1 to 400
 * falls through to a default single goal.
 */
using UnityEngine;

public partial class LevelManager : MonoSingleton<LevelManager> 
{
	/// <summary>
	/// Returns nothing; its whole result is the set of fields it writes. Any reader of
	/// MissionObjectNum, MissionMatchSprite, MissionMatchCount, ObjectList, GameType, Mouse or
	/// Spider sees the previous level's values until this has run for the current LevelNum. It
	/// reads LevelNum and ObjectColorList but none of the fields it writes, so calling it twice for
	/// the same level gives the same result as long as ObjectColorList has not changed between the
	/// calls.
	/// </summary>
	public void MissionCheck()
	{
		// Default label for the branches that set no GameType of their own. Levels 1 to 32 and the
		// fallback leave this string in place, while each branch from level 33 on overwrites it.
		// Resetting first keeps a label from the previous level out of a level that sets none: a
		// call for level 5 made after a call for level 33 would otherwise still report "OB".
		GameType="GetTypeGame";
		// Cleared on each call because only the branches for levels 351 to 400 raise it. The field
		// persists between calls, so without this reset a call for level 1 made after a call for
		// level 351 would leave the flag true and carry that level's setting into a level that
		// never asks for it.
		Spider=false;
		// Same reset pattern as Spider. Mouse turns true only in the branches for levels 273 to
		// 400, so every lower level and the fallback rely on this false. For example, a call for
		// level 272 after one for level 273 gets false only because of this line.
		Mouse=false;
		// Zeroes all four goal slots before any branch runs. Four is the most slots any branch
		// fills, and each branch writes only slots 0 up to MissionObjectNum minus 1, so the unused
		// tail keeps these zeros. Example: after level 47 puts 9 with a count of 12 into slot 3, a
		// later call for level 1 writes only slot 0, and slots 1 to 3 read 0 and 0 only because of
		// this loop. Indices 0 to 3 are written here, so both arrays must hold at least four
		// entries or this loop throws.
		for (int i=0;i<4;i++)
		{
			// MissionMatchSprite and MissionMatchCount are written in step, so slot i of one and
			// slot i of the other describe the same goal. Every branch below assigns a sprite and
			// its count side by side; keep them paired when adding, removing or reordering a goal,
			// or a count will end up attached to the wrong sprite.
			MissionMatchSprite[i]=0;
			MissionMatchCount[i]=0;
		}
		// Tests LevelNum against one value per branch, in ascending order from 1. The first equal
		// test wins and the rest are skipped, so level n is reached after n comparisons. Each
		// level from 1 to 400 has its own branch. A new level needs its own else-if placed before
		// the final else. A LevelNum of 0, a negative number or anything above 400 reaches the
		// fallback at the bottom.
		if (LevelNum==1)
		{
			// One goal, so only slot 0 carries data and slots 1 to 3 keep the zeros the loop
			// wrote. Levels 1 to 10 all use this single-goal shape and differ only in the
			// ObjectColorList row and the target count.
			MissionObjectNum=1;
			// ObjectColorList is read as [row, column]. The branch picks one row for the level and
			// uses column 0 for the first balloon goal, column 1 for a second and column 2 for a
			// third. Level 1 reads row 0, column 0. The cell is read at the moment MissionCheck
			// runs, so ObjectColorList must already be filled by then, or slot 0 receives whatever
			// the table holds at that time.
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			// Target of 24 for the single goal. Levels 1 to 8 all ask for 24, and levels 9 and 10
			// raise it to 30. Changing this number changes only level 1, since each branch holds
			// its own literal.
			MissionMatchCount[0]=24;
			// ObjectList repeats the row used for slot 0, here 0. Every branch keeps the two equal
			// (row 9 with ObjectList 9 at level 49, row 8 with 8 at level 50), so moving a level
			// to another ObjectColorList row means changing both the index in the sprite
			// assignments and this value.
			ObjectList=0;
		}
		else if (LevelNum==2)
		{
			// Level 2 switches to row 5 with ObjectList 5. Levels 1 to 4 walk rows 0, 5, 3 and 2
			// in that order, each with a single goal of 24. After this branch: MissionObjectNum 1,
			// slot 0 holds the row-5 column-0 cell with 24, slots 1 to 3 are zero.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=24;
			ObjectList=5;
		}
		else if (LevelNum==3)
		{
			// Level 3 uses row 3 with the same target of 24, so only the row and ObjectList differ
			// from levels 1 and 2.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=24;
			ObjectList=3;
		}
		else if (LevelNum==4)
		{
			// Level 4 closes the first cycle of rows with row 2. After it, MissionObjectNum is 1,
			// ObjectList 2, and GameType still holds the reset string, as in all of levels 1 to
			// 32.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=24;
			ObjectList=2;
		}
		else if (LevelNum==5)
		{
			// Level 5 writes exactly the values of level 1, and levels 6 to 8 likewise repeat
			// levels 2 to 4. Each branch holds its own copy of the literals, so editing level 1
			// leaves level 5 unchanged and the other way round.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=24;
			ObjectList=0;
		}
		else if (LevelNum==6)
		{
			// Level 6 copies level 2: row 5, column 0, 24, ObjectList 5.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=24;
			ObjectList=5;
		}
		else if (LevelNum==7)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=24;
			ObjectList=3;
		}
		else if (LevelNum==8)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=24;
			ObjectList=2;
		}
		else if (LevelNum==9)
		{
			// Level 9 brings in row 6 for the first time and a higher target, 30 instead of the 24
			// of levels 1 to 8. ObjectList follows the row and becomes 6.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			ObjectList=6;
		}
		else if (LevelNum==10)
		{
			// Level 10 uses row 1, again with a target of 30. It is the last single-goal level
			// before two-goal levels start. Rows 0 to 6 have all been used by now; row 7 first
			// appears at level 25.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			ObjectList=1;
		}
		else if (LevelNum==11)
		{
			// First branch with two goals. Both come from row 0 and differ only in column, 0 and
			// 1, each with a target of 40. After this branch: MissionObjectNum 2, slot 0 the row-0
			// column-0 cell with 40, slot 1 the row-0 column-1 cell with 40, slots 2 and 3 zero,
			// ObjectList 0. Levels 11 to 14 share this shape on rows 0, 3, 6 and 4.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			ObjectList=0;
		}
		else if (LevelNum==12)
		{
			// Level 12 applies the two-column shape to row 3: column 0 in slot 0 and column 1 in
			// slot 1, each needing 40.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=40;
			ObjectList=3;
		}
		else if (LevelNum==13)
		{
			// Level 13 repeats the shape of level 11 on row 6, so ObjectList is 6.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=40;
			ObjectList=6;
		}
		else if (LevelNum==14)
		{
			// Level 14 is the first level to use row 4, again for two goals of 40 each.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=40;
			ObjectList=4;
		}
		else if (LevelNum==15)
		{
			// First three-goal branch: columns 0, 1 and 2 of row 0, each 35. ObjectColorList
			// therefore needs at least three columns, or reading column 2 throws. Only slot 3
			// keeps its reset zero. Levels 15 to 17 share this shape on rows 0, 2 and 4.
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=35;
			ObjectList=0;
		}
		else if (LevelNum==16)
		{
			// Level 16 applies the three-column shape to row 2, so slots 0 to 2 hold the three
			// row-2 cells with 35 each.
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=35;
			ObjectList=2;
		}
		else if (LevelNum==17)
		{
			// Level 17 uses row 4 for all three goals, each with 35.
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=35;
			ObjectList=4;
		}
		else if (LevelNum==18)
		{
			// Level 18 drops back to one goal. The reset loop has already cleared slots 1 and 2
			// that a three-goal level such as 17 may have filled, and MissionObjectNum of 1 marks
			// slot 0 as the only goal.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=35;
			ObjectList=0;
		}
		else if (LevelNum==19)
		{
			// Levels 18 to 20 follow the row order 0, 5, 3 of levels 1 to 3, with the single
			// target raised from 24 to 35.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=35;
			ObjectList=5;
		}
		else if (LevelNum==20)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=35;
			ObjectList=3;
		}	
		else if (LevelNum==21)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			// Level 21 asks 40 for its single goal, the highest single-goal target among levels 1
			// to 25.
			MissionMatchCount[0]=40;
			ObjectList=2;
		}
		else if (LevelNum==22)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			// Levels 22 to 25 each use a target of 33, on rows 6, 1, 4 and 7 in turn.
			MissionMatchCount[0]=33;
			ObjectList=6;
		}
		else if (LevelNum==23)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=33;
			ObjectList=1;
		}
		else if (LevelNum==24)
		{
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=33;
			ObjectList=4;
		}
		else if (LevelNum==25)
		{
			MissionObjectNum=1;
			// Row 7 appears for the first time at level 25, so ObjectColorList needs at least
			// eight rows from here on; ObjectList follows with 7.
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=33;
			ObjectList=7;
		}
		else if (LevelNum==26)
		{
			// Level 26 writes the same values as level 11: row 0, columns 0 and 1, 40 each,
			// ObjectList 0.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			ObjectList=0;
		}
		else if (LevelNum==27)
		{
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			// Level 27 keeps the row of level 12 but lowers each target from 40 to 35.
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=35;
			ObjectList=3;
		}
		else if (LevelNum==28)
		{
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			// Level 28 also uses 35 per goal, on row 6.
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=35;
			ObjectList=6;
		}
		else if (LevelNum==29)
		{
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			// Level 29 returns to 40 per goal, on row 4, the same values as level 14.
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=40;
			ObjectList=4;
		}
		else if (LevelNum==30)
		{
			// Level 30 is a third copy of the values of levels 11 and 26.
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			ObjectList=0;
		}
		else if (LevelNum==31)
		{
			// Levels 31 and 32 are three-goal levels of 30 each, on rows 2 and 4, five fewer per
			// goal than levels 15 to 17. Slot 3 stays zero.
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=30;
			ObjectList=2;
		}
		else if (LevelNum==32)
		{
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=30;
			ObjectList=4;
		}
		else if (LevelNum==33)
		{
			// Level 33 is the first branch to set GameType itself, replacing the reset string.
			// Every branch from here to level 400 does the same, so no level above 32 reports the
			// reset string.
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=45;
			// This slot receives the literal 9 instead of a cell of ObjectColorList, so it is the
			// same whatever row the level uses, and ObjectList still follows only slot 0's row.
			// After this branch: MissionObjectNum 2, slot 0 the row-0 column-0 cell with 45, slot
			// 1 the value 9 with 12, slots 2 and 3 zero.
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			ObjectList=0;
		}
		else if (LevelNum==34)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			// Levels 33 to 40 all pair one balloon goal of 45 with the value 9. Only the row, and
			// from level 36 the count for 9, change between them.
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			ObjectList=5;
		}
		else if (LevelNum==35)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			ObjectList=3;
		}
		else if (LevelNum==36)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			// From level 36 the target for the value 9 rises from 12 to 18, and stays at 18
			// through level 40.
			MissionMatchCount[1]=18;
			ObjectList=2;
		}
		else if (LevelNum==37)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			ObjectList=6;
		}
		else if (LevelNum==38)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			ObjectList=1;
		}
		else if (LevelNum==39)
		{
			GameType="OB";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			ObjectList=4;
		}
		else if (LevelNum==40)
		{
			GameType="OB";
			MissionObjectNum=2;
			// Level 40 uses row 7 together with the value 9, the first time the two appear in one
			// level.
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=45;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			ObjectList=7;
		}
		else if (LevelNum==41)
		{
			// Level 41 has three goals: columns 0 and 1 of row 0 at 40 each in slots 0 and 1, then
			// the value 9 with 12 in slot 2. Slot 3 stays 0 and 0 from the reset. Levels 41 to 46
			// share this shape on rows 0, 3, 6, 4, 0 and 2.
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			// The fixed value 9 now sits in slot 2 instead of slot 1 as in levels 33 to 40. The
			// position of a goal kind therefore depends on the branch, and a given value is not
			// tied to one slot index across levels.
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=0;
		}
		else if (LevelNum==42)
		{
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=3;
		}
		else if (LevelNum==43)
		{
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=6;
		}
		else if (LevelNum==44)
		{
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=4;
		}
		else if (LevelNum==45)
		{
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			// Level 45 writes the same values as level 41.
			ObjectList=0;
		}
		else if (LevelNum==46)
		{
			GameType="OOB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=2;
		}
		else if (LevelNum==47)
		{
			// Level 47 fills all four slots: three columns of row 4 at 40 each, and the value 9
			// with 12 in slot 3. No slot keeps a zero from the reset, which is the most any branch
			// holds.
			GameType="OOOB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=40;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=12;
			ObjectList=4;
		}
		else if (LevelNum==48)
		{
			GameType="OOOB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=40;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=12;
			ObjectList=0;
		}
		else if (LevelNum==49)
		{
			GameType="OOOB";
			MissionObjectNum=4;
			// Level 49 reads row 9, the highest row index in the chain, so ObjectColorList needs
			// at least ten rows or this read throws. ObjectList becomes 9 to match.
			MissionMatchSprite[0]=ObjectColorList[9,0];//inb_green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[9,1];//inb_green Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=ObjectColorList[9,2];//inb_green Balloon3
			MissionMatchCount[2]=40;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=12;
			ObjectList=9;
		}
		else if (LevelNum==50)
		{
			GameType="OOOB";
			MissionObjectNum=4;
			// Level 50 uses row 8. Rows 8 and 9 appear only in levels 50 and 49, so a change to
			// those rows of ObjectColorList touches no other level.
			MissionMatchSprite[0]=ObjectColorList[8,0];//ink_blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[8,1];//ink_blue Balloon2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=ObjectColorList[8,2];//ink_blue Balloon3
			MissionMatchCount[2]=40;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=12;
			ObjectList=8;
		}
		else if (LevelNum==51)
		{
			// Level 51 introduces the literal 8 in slot 1, with a target of 30. Like 9, it is
			// fixed and does not depend on the level's row; ObjectList 5 follows the balloon goal
			// only.
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			ObjectList=5;
		}
		else if (LevelNum==52)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			// Level 52 lowers the target for 8 to 18. Across levels 51 to 57 the count for 8 moves
			// between 12 and 54 while the balloon goal stays at 40.
			MissionMatchCount[1]=18;
			ObjectList=3;
		}
		else if (LevelNum==53)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			ObjectList=2;
		}
		else if (LevelNum==54)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			ObjectList=6;
		}
		else if (LevelNum==55)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			ObjectList=1;
		}
		else if (LevelNum==56)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			ObjectList=4;
		}
		else if (LevelNum==57)
		{
			GameType="OI";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=8;//Ice
			// 54 for the value 8 at level 57 is the largest target among levels 51 to 57; row 7
			// supplies the balloon goal.
			MissionMatchCount[1]=54;
			ObjectList=7;
		}
		else if (LevelNum==58)
		{
			// Level 58 puts two balloon columns before 8: slots 0 and 1 from row 0, 30 each, and
			// slot 2 the value 8 with 24. Slot 3 stays zero. Levels 58 to 62 share this shape.
			GameType="OOI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=0;
		}
		else if (LevelNum==59)
		{
			GameType="OOI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=3;
		}
		else if (LevelNum==60)
		{
			GameType="OOI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=6;
		}
		else if (LevelNum==61)
		{
			GameType="OOI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=4;
		}
		else if (LevelNum==62)
		{
			GameType="OOI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=8;//Ice
			// Level 62 repeats level 58 value for value.
			MissionMatchCount[2]=24;
			ObjectList=0;
		}
		else if (LevelNum==63)
		{
			// Level 63 fills all four slots: three balloon columns of row 2 at 25 each and the
			// value 8 with 24 in slot 3.
			GameType="OOOI";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=25;
			MissionMatchSprite[3]=8;//Ice
			MissionMatchCount[3]=24;
			ObjectList=2;
		}
		else if (LevelNum==64)
		{
			GameType="OOOI";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=25;
			MissionMatchSprite[3]=8;//Ice
			MissionMatchCount[3]=24;
			ObjectList=4;
		}
		else if (LevelNum==65)
		{
			// Level 65 mixes both fixed values after one balloon goal of 40: 9 in slot 1 with 12
			// and 8 in slot 2 with 24. Slot 3 stays zero.
			GameType="OBI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=0;
		}
		else if (LevelNum==66)
		{
			GameType="OBI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=5;
		}
		else if (LevelNum==67)
		{
			GameType="OBI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=3;
		}
		else if (LevelNum==68)
		{
			GameType="OBI";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			// Level 68 raises the target for 9 to 18, as level 36 did for the two-goal levels,
			// while 8 stays at 24.
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			ObjectList=2;
		}
		else if (LevelNum==69)
		{
			// Level 69 introduces the literal 10 in slot 1 with a target of 8, after a balloon
			// goal of 40. Levels 69 to 72 differ only in the row and ObjectList.
			GameType="OW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=0;
		}
		else if (LevelNum==70)
		{
			GameType="OW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=5;
		}
		else if (LevelNum==71)
		{
			GameType="OW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=3;
		}
		else if (LevelNum==72)
		{
			GameType="OW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=2;
		}
		else if (LevelNum==73)
		{
			// Level 73 places 10 in slot 1 and 9 in slot 2, each with 12, after a balloon goal of
			// 40. After this branch MissionObjectNum is 3 and slot 3 is zero.
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=0;
		}
		else if (LevelNum==74)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			// At level 74 the counts for 10 and 9 part ways: 12 for 10 and 18 for 9.
			MissionMatchCount[2]=18;
			ObjectList=5;
		}
		else if (LevelNum==75)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			ObjectList=3;
		}
		else if (LevelNum==76)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			// Levels 76 and 77 use 24 for both 10 and 9; level 78 raises them to 32 and 36.
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=2;
		}
		else if (LevelNum==77)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=6;
		}
		else if (LevelNum==78)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=32;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=36;
			ObjectList=1;
		}
		else if (LevelNum==79)
		{
			// Level 79 fills four slots: two balloon columns of row 0 at 35, then 10 with 32 in
			// slot 2 and 9 with 36 in slot 3.
			GameType="OOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=0;
		}
		else if (LevelNum==80)
		{
			GameType="OOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=3;
		}
		else if (LevelNum==81)
		{
			GameType="OOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			// Levels 81 and 82 raise the target for 9 to 48, the highest for that value among
			// levels 79 to 82.
			MissionMatchCount[3]=48;
			ObjectList=6;
		}
		else if (LevelNum==82)
		{
			GameType="OOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=35;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=4;
		}
		else if (LevelNum==83)
		{
			// Level 83 uses three balloon columns of row 0 at 30 each and the value 10 with 32 in
			// slot 3. No 9 goal is set here.
			GameType="OOOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=0;
		}
		else if (LevelNum==84)
		{
			GameType="OOOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=2;
		}
		else if (LevelNum==85)
		{
			GameType="OOOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=10;//Wood
			// Level 85 raises the target for 10 to 40 on row 4.
			MissionMatchCount[3]=40;
			ObjectList=4;
		}
		else if (LevelNum==86)
		{
			// Level 86 returns to the three-slot layout of level 73 with a balloon target of 30
			// instead of 40, 10 with 8 and 9 with 18.
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			ObjectList=0;
		}
		else if (LevelNum==87)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=5;
		}
		else if (LevelNum==88)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=3;
		}
		else if (LevelNum==89)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			// Level 89 asks 30 of the value 9, the most among levels 86 to 90.
			MissionMatchCount[2]=30;
			ObjectList=2;
		}
		else if (LevelNum==90)
		{
			GameType="OWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			// Level 90 sets 16 for the value 10 and 18 for 9.
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			ObjectList=6;
		}
		else if (LevelNum==91)
		{
			// Level 91 brings in two more literals, 11 and 12, each with a target of 1, after one
			// balloon goal of 35. After this branch: MissionObjectNum 3, slots 0 to 2 filled, slot
			// 3 zero, ObjectList 1.
			GameType="OTT";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			ObjectList=1;
		}
		else if (LevelNum==92)
		{
			GameType="OTT";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brwon Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			ObjectList=4;
		}
		else if (LevelNum==93)
		{
			GameType="OTT";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=35;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			ObjectList=7;
		}
		else if (LevelNum==94)
		{
			// Level 94 uses two balloon columns of row 0 at 30, then 11 in slot 2 and 12 in slot
			// 3, each with 1, filling all four slots.
			GameType="OOTT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=12;//Concrete
			MissionMatchCount[3]=1;
			ObjectList=0;
		}
		else if (LevelNum==95)
		{
			GameType="OOTT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=12;//Concrete
			MissionMatchCount[3]=1;
			ObjectList=3;
		}
		else if (LevelNum==96)
		{
			GameType="OOTT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=12;//Concrete
			MissionMatchCount[3]=1;
			ObjectList=6;
		}
		else if (LevelNum==97)
		{
			GameType="OOTT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			// Levels 97 and 98 double the targets for 11 and 12 to 2; the balloon goals stay at
			// 30.
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=12;//Concrete
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==98)
		{
			GameType="OOTT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=12;//Concrete
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==99)
		{
			// Level 99 uses three balloon columns of row 2 at 25, then 11 with 3 in slot 3. The
			// value 12 is not a goal here.
			GameType="OOOT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=25;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=2;
		}
		else if (LevelNum==100)
		{
			GameType="OOOT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			// Level 100 keeps that layout on row 4 with balloon targets of 30 instead of 25.
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==101)
		{
			// Level 101 sets four different kinds: a balloon goal of 40, then 9 with 24, 10 with
			// 12 and 11 with 3.
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==102)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			// Level 102 lowers the target for 9 from 24 to 12; levels 104 to 108 set it to 18,
			// while 10 and 11 stay at 12 and 3.
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=5;
		}
		else if (LevelNum==103)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
		}
		else if (LevelNum==104)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=2;
		}
		else if (LevelNum==105)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
		}
		else if (LevelNum==106)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=1;
		}
		else if (LevelNum==107)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==108)
		{
			GameType="OBWT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=7;
		}
		else if (LevelNum==109)
		{
			// Level 109 uses two balloon columns of row 0 at 30, then 9 with 12 and 11 with 3.
			// Levels 109 to 115 keep these counts and change only the row.
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==110)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
		}
		else if (LevelNum==111)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
		}
		else if (LevelNum==112)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==113)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			// Level 113 repeats level 109 value for value.
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==114)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=2;
		}
		else if (LevelNum==115)
		{
			GameType="OOBT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brwon Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==116)
		{
			// Level 116 reuses the layout of level 99, with 30 per balloon column on row 0 and 11
			// with 3.
			GameType="OOOT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon 3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==117)
		{
			GameType="OOOT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[1,1];//orange Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[1,2];//orange Balloon 3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=1;
		}
		else if (LevelNum==118)
		{
			GameType="OOOT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon 3
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==119)
		{
			// Level 119 orders its fixed values 8, 11, 10 in slots 1 to 3, unlike level 101, which
			// orders 9, 10, 11. The kind of a goal comes from the value stored in the slot, not
			// from its index.
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=5;
		}
		else if (LevelNum==120)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			// From level 120 the balloon goal rises to 50 while 8 ranges from 12 to 24 and 11 and
			// 10 stay at 3 and 12.
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=3;
		}
		else if (LevelNum==121)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=2;
		}
		else if (LevelNum==122)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=6;
		}
		else if (LevelNum==123)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=1;
		}
		else if (LevelNum==124)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=4;
		}
		else if (LevelNum==125)
		{
			GameType="OITW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			// Level 125 drops the balloon goal to 30 and raises 8 to 90, tied with level 193 as
			// the largest target in the chain.
			MissionMatchCount[1]=90;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=7;
		}
		else if (LevelNum==126)
		{
			// Level 126 uses two balloon columns of row 0 at 40, then 8 with 24 and 11 with 3.
			// Levels 126 to 132 keep these counts and change only the row.
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==127)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
		}
		else if (LevelNum==128)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
		}
		else if (LevelNum==129)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==130)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			// Level 130 writes the same values as level 126.
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==131)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=2;
		}
		else if (LevelNum==132)
		{
			GameType="OOIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=40;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon 2
			MissionMatchCount[1]=40;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=4;
		}
		else if (LevelNum==133)
		{
			// Level 133 sets one balloon goal of 50, then 9, 8 and 11 with 12, 24 and 3.
			GameType="OBIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==134)
		{
			GameType="OBIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=5;
		}
		else if (LevelNum==135)
		{
			GameType="OBIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
		}
		else if (LevelNum==136)
		{
			GameType="OBIT";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=50;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=2;
		}
		else if (LevelNum==137)
		{
			// Level 137 has the same goal kinds as level 69, a balloon goal and 10 with 8, but a
			// balloon target of 65 and its own GameType. Apart from the counts, that string is
			// what tells the two levels apart.
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			// 65 is the highest balloon target in the chain, shared by levels 137 to 140 and 205
			// to 208.
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=0;
		}
		else if (LevelNum==138)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=5;
		}
		else if (LevelNum==139)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=3;
		}
		else if (LevelNum==140)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			ObjectList=2;
		}
		else if (LevelNum==141)
		{
			// Level 141 sets a balloon goal of 30, then 10 and 9 with 12 each. Slot 3 stays zero.
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			ObjectList=0;
		}
		else if (LevelNum==142)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			// Level 142 asks for 10 of the value 10 and 18 of the value 9.
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			ObjectList=5;
		}
		else if (LevelNum==143)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			ObjectList=3;
		}
		else if (LevelNum==144)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=2;
		}
		else if (LevelNum==145)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=6;
		}
		else if (LevelNum==146)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=32;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=36;
			ObjectList=1;
		}
		else if (LevelNum==147)
		{
			// Level 147 needs only 10 per balloon column but 32 of 10 and 36 of 9, filling all
			// four slots.
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=0;
		}
		else if (LevelNum==148)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=3;
		}
		else if (LevelNum==149)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=6;
		}
		else if (LevelNum==150)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=4;
		}
		else if (LevelNum==151)
		{
			// Level 151 uses three balloon columns of row 0 at 10 each and 10 with 32 in slot 3.
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=0;
		}
		else if (LevelNum==152)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=2;
		}
		else if (LevelNum==153)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			// Level 153 raises the target for 10 to 48 on row 4.
			MissionMatchCount[3]=48;
			ObjectList=4;
		}
		else if (LevelNum==154)
		{
			// Level 154 brings in the literal 13 with a target of 2 in slot 3. Spider stays false
			// here and first turns true at level 351, so 13 as a goal and the Spider flag are set
			// independently of each other.
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=8;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==155)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=5;
		}
		else if (LevelNum==156)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=3;
		}
		else if (LevelNum==157)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=2;
		}
		else if (LevelNum==158)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=6;
		}
		else if (LevelNum==159)
		{
			// Level 159 combines 11, 12 and 13 with one balloon goal of 15, filling four slots.
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=1;
		}
		else if (LevelNum==160)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==161)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=1;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=7;
		}
		else if (LevelNum==162)
		{
			// Level 162 uses two balloon columns of row 0 at 15, then 11 with 1 and 13 with 2.
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==163)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=3;
		}
		else if (LevelNum==164)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=6;
		}
		else if (LevelNum==165)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			// Levels 165 and 166 raise the target for 11 to 2.
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==166)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==167)
		{
			// Level 167 uses three balloon columns of row 2 at 15 and 13 with 2 in slot 3.
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=2;
		}
		else if (LevelNum==168)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==169)
		{
			// Level 169 sets a balloon goal of 20, then 9 with 12, 11 with 2 and 13 with 2.
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==170)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=5;
		}
		else if (LevelNum==171)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=3;
		}
		else if (LevelNum==172)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			// From level 172 to 176 the target for 9 is 18.
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=2;
		}
		else if (LevelNum==173)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=6;
		}
		else if (LevelNum==174)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=1;
		}
		else if (LevelNum==175)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==176)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=7;
		}
		else if (LevelNum==177)
		{
			// Level 177 uses two balloon columns of row 0 at 20, then 9 with 12 and 13 with 2.
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==178)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=3;
		}
		else if (LevelNum==179)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=6;
		}
		else if (LevelNum==180)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==181)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==182)
		{
			// Level 182 places 11 with 3 where its neighbours 177 to 183 place 9 with 12.
			GameType="SSTDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=2;
		}
		else if (LevelNum==183)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			// Level 183 keeps the layout of level 177 on row 4 with balloon targets of 15.
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==184)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			// Levels 184 to 186 use three balloon columns at 20 each with 13 at 2.
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==185)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[1,1];//orange Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[1,2];//orange Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=1;
		}
		else if (LevelNum==186)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==187)
		{
			// Level 187 has three goals, so 13 sits in slot 2 and slot 3 stays zero.
			GameType="SIDSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=2;
			ObjectList=5;
		}
		else if (LevelNum==188)
		{
			// Level 188 places 13 in slot 2 and 10 in slot 3, whereas level 154 places 10 before
			// 13.
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=3;
		}
		else if (LevelNum==189)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=2;
		}
		else if (LevelNum==190)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=12;
			ObjectList=6;
		}
		else if (LevelNum==191)
		{
			// Level 191 has only two goals though its neighbours have three or four; slots 2 and 3
			// keep the reset zeros.
			GameType="SISS";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			ObjectList=1;
		}
		else if (LevelNum==192)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			ObjectList=4;
		}
		else if (LevelNum==193)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			// Level 193 asks 90 of the value 8, tied with level 125 as the largest target in the
			// chain.
			MissionMatchCount[1]=90;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			ObjectList=7;
		}
		else if (LevelNum==194)
		{
			// Level 194 uses two balloon columns of row 0 at 15, then 8 with 24 and 11 with 2.
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=2;
			ObjectList=0;
		}
		else if (LevelNum==195)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=2;
			ObjectList=3;
		}
		else if (LevelNum==196)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=2;
			ObjectList=6;
		}
		else if (LevelNum==197)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			// Level 197 raises the target for 13 to 4, the first time above 2; levels 199 and 200
			// return to 2.
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==198)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==199)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=2;
		}
		else if (LevelNum==200)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=2;
			ObjectList=4;
		}
		else if (LevelNum==201)
		{
			// Level 201 sets a balloon goal of 30, then 9, 8 and 13 with 12, 24 and 4.
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==202)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
		}
		else if (LevelNum==203)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==204)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==205)
		{
			// Levels 205 to 272 run through the same GameType sequence as levels 137 to 204, 68
			// levels earlier, with some counts changed. Level 205 matches level 137 except that 10
			// rises from 8 to 20.
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=0;
		}
		else if (LevelNum==206)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=5;
		}
		else if (LevelNum==207)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=3;
		}
		else if (LevelNum==208)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=65;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=2;
		}
		else if (LevelNum==209)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			// Level 209 sets 16 for 10 and 24 for 9, above level 141's 12 and 12.
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=0;
		}
		else if (LevelNum==210)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			ObjectList=5;
		}
		else if (LevelNum==211)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=3;
		}
		else if (LevelNum==212)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=2;
		}
		else if (LevelNum==213)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=6;
		}
		else if (LevelNum==214)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=32;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=36;
			ObjectList=1;
		}
		else if (LevelNum==215)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			// Level 215 raises the balloon targets from level 147's 10 to 25.
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=0;
		}
		else if (LevelNum==216)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=3;
		}
		else if (LevelNum==217)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=6;
		}
		else if (LevelNum==218)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=4;
		}
		else if (LevelNum==219)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=0;
		}
		else if (LevelNum==220)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=2;
		}
		else if (LevelNum==221)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=48;
			ObjectList=4;
		}
		else if (LevelNum==222)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			// Levels 222 to 226 use 4 for the value 13, where levels 154 to 158 use 2.
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==223)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
		}
		else if (LevelNum==224)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==225)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==226)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
		}
		else if (LevelNum==227)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			// Level 227 raises 11 to 2 while 12 stays at 1 and 13 is 4.
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
		}
		else if (LevelNum==228)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==229)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
		}
		else if (LevelNum==230)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			// Levels 230 to 234 set 11 to 2 and 13 to 4.
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==231)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==232)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
		}
		else if (LevelNum==233)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==234)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==235)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==236)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==237)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			// Level 237 keeps the counts of level 169 except 13, which is now 4.
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==238)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
		}
		else if (LevelNum==239)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==240)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==241)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
		}
		else if (LevelNum==242)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
		}
		else if (LevelNum==243)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==244)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
		}
		else if (LevelNum==245)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			// Level 245 raises 9 from 12 to 18 compared with level 177.
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==246)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==247)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
		}
		else if (LevelNum==248)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==249)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==250)
		{
			GameType="SSTDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==251)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==252)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==253)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[1,1];//orange Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[1,2];//orange Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			// Level 253 keeps 13 at 2 while levels 252 and 254 on either side use 4.
			MissionMatchCount[3]=2;
			ObjectList=1;
		}
		else if (LevelNum==254)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==255)
		{
			GameType="SIDSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=13;//Spider eye
			// Level 255 has three goals, like level 187, with 13 at 4.
			MissionMatchCount[2]=4;
			ObjectList=5;
		}
		else if (LevelNum==256)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=3;
		}
		else if (LevelNum==257)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=2;
		}
		else if (LevelNum==258)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=6;
		}
		else if (LevelNum==259)
		{
			GameType="SISS";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			// Level 259 raises 8 to 30 compared with level 191's 24.
			MissionMatchCount[1]=30;
			ObjectList=1;
		}
		else if (LevelNum==260)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=4;
		}
		else if (LevelNum==261)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=54;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=7;
		}
		else if (LevelNum==262)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			// Level 262 asks 30 of 8, level 263 24 and level 264 30 again.
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
		}
		else if (LevelNum==263)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
		}
		else if (LevelNum==264)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
		}
		else if (LevelNum==265)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==266)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=36;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==267)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			// Level 267 sets 27 for 8.
			MissionMatchCount[2]=27;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==268)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
		}
		else if (LevelNum==269)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
		}
		else if (LevelNum==270)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
		}
		else if (LevelNum==271)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
		}
		else if (LevelNum==272)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
		}
		else if (LevelNum==273)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			// 55 here against 65 at level 205; the count for 10 stays at 20.
			MissionMatchCount[0]=55;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=0;
			// Level 273 is the first branch to set Mouse, and each branch from here to level 400
			// sets it. The GameType sequence of levels 205 to 272 also starts again here, 68
			// levels later.
			Mouse=true;
		}
		else if (LevelNum==274)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=55;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=5;
			Mouse=true;

		}
		else if (LevelNum==275)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=55;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=3;
			Mouse=true;

		}
		else if (LevelNum==276)
		{
			GameType="SW";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=55;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=20;
			ObjectList=2;
			Mouse=true;

		}
		else if (LevelNum==277)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=0;
			Mouse=true;

		}
		else if (LevelNum==278)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			ObjectList=5;
			Mouse=true;

		}
		else if (LevelNum==279)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=3;
			Mouse=true;

		}
		else if (LevelNum==280)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=2;
			Mouse=true;

		}
		else if (LevelNum==281)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			ObjectList=6;
			Mouse=true;

		}
		else if (LevelNum==282)
		{
			GameType="SWB";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=32;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=36;
			ObjectList=1;
			Mouse=true;

		}
		else if (LevelNum==283)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=0;
			Mouse=true;

		}
		else if (LevelNum==284)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=36;
			ObjectList=3;
			Mouse=true;

		}
		else if (LevelNum==285)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=6;
			Mouse=true;

		}
		else if (LevelNum==286)
		{
			GameType="SOWB";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=25;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=25;
			MissionMatchSprite[2]=10;//Wood
			MissionMatchCount[2]=32;
			MissionMatchSprite[3]=9;//Bomb
			MissionMatchCount[3]=48;
			ObjectList=4;
			Mouse=true;

		}
		else if (LevelNum==287)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=0;
			Mouse=true;

		}
		else if (LevelNum==288)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=32;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==289)
		{
			GameType="SSOW";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=10;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=10;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=10;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=48;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==290)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==291)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
		}
		else if (LevelNum==292)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			// Level 292 sets 14 for 10 where level 224 sets 12.
			MissionMatchCount[1]=14;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==293)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==294)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==295)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
		}
		else if (LevelNum==296)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==297)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
			Mouse=true;
		}
		else if (LevelNum==298)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==299)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==300)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==301)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==302)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==303)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==304)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brown Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==305)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==306)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
		}
		else if (LevelNum==307)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==308)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==309)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==310)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
		}
		else if (LevelNum==311)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==312)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
			Mouse=true;
		}
		else if (LevelNum==313)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==314)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==315)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==316)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==317)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==318)
		{
			GameType="SSTDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==319)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==320)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==321)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[1,1];//orange Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[1,2];//orange Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
		}
		else if (LevelNum==322)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==323)
		{
			GameType="SIDSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			ObjectList=5;
			Mouse=true;
		}
		else if (LevelNum==324)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==325)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==326)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==327)
		{
			GameType="SISS";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			ObjectList=1;
			Mouse=true;
		}
		else if (LevelNum==328)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==329)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=54;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=7;
			Mouse=true;
		}
		else if (LevelNum==330)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==331)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==332)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==333)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==334)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=36;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==335)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=27;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==336)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==337)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==338)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
		}
		else if (LevelNum==339)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==340)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
		}
		else if (LevelNum==341)
		{
			// Levels 341 to 343 come after the repeated sequence and reuse level 295's layout, but
			// 12 now needs 2 instead of 1.
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
		}
		else if (LevelNum==342)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==343)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
			Mouse=true;
		}
		else if (LevelNum==344)
		{
			// Levels 344 to 350 all use the same four-slot layout; 344, 348, 349 and 350 write
			// identical values on row 0.
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==345)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
		}
		else if (LevelNum==346)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
		}
		else if (LevelNum==347)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
		}
		else if (LevelNum==348)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==349)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==350)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
		}
		else if (LevelNum==351)
		{
			// From level 351 the GameType order follows level n minus 61, so 351 to 400 repeat the
			// order of levels 290 to 339 with both flags set.
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			// Level 351 is the first branch to set Spider; each branch from here to level 400 sets
			// both Mouse and Spider.
			Spider=true;
		}
		else if (LevelNum==352)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==353)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=14;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==354)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==355)
		{
			GameType="SWBSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=10;//Wood
			MissionMatchCount[1]=16;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==356)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==357)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==358)
		{
			GameType="OTTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=11;//Iron
			MissionMatchCount[1]=2;
			MissionMatchSprite[2]=12;//Concrete
			MissionMatchCount[2]=1;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==359)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==360)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==361)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==362)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==363)
		{
			GameType="SSTD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==364)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[2,2];//green Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==365)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brwom Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brwon Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=ObjectColorList[4,2];//brwon Balloon3
			MissionMatchCount[2]=15;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==366)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==367)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==368)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==369)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==370)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==371)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=1;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==372)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==373)
		{
			GameType="SBTSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=2;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=7;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==374)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==375)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==376)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==377)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==378)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=18;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==379)
		{
			GameType="SSTDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==380)
		{
			GameType="SSBDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=9;//Bomb
			MissionMatchCount[2]=12;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==381)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==382)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[1,1];//orange Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[1,2];//orange Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			// Level 382 sets 2 for 13 amid levels that use 4, as level 253 does.
			MissionMatchCount[3]=2;
			ObjectList=1;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==383)
		{
			GameType="SSSD";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=ObjectColorList[0,2];//red Balloon3
			MissionMatchCount[2]=20;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==384)
		{
			GameType="SIDSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			ObjectList=5;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==385)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==386)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==387)
		{
			GameType="SIDWSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=13;//Spider eye
			MissionMatchCount[2]=4;
			MissionMatchSprite[3]=10;//Wood
			MissionMatchCount[3]=16;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==388)
		{
			GameType="SISS";
			MissionObjectNum=2;
			MissionMatchSprite[0]=ObjectColorList[1,0];//orange Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=30;
			ObjectList=1;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==389)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=24;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==390)
		{
			GameType="SITSS";
			MissionObjectNum=3;
			MissionMatchSprite[0]=ObjectColorList[7,0];//pink Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=8;//Ice
			MissionMatchCount[1]=54;
			MissionMatchSprite[2]=11;//Iron
			MissionMatchCount[2]=3;
			ObjectList=7;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==391)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==392)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[3,1];//purple Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==393)
		{
			GameType="SSITS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[6,0];//blue Balloon
			MissionMatchCount[0]=15;
			MissionMatchSprite[1]=ObjectColorList[6,1];//blue Balloon2
			MissionMatchCount[1]=15;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=11;//Iron
			MissionMatchCount[3]=3;
			ObjectList=6;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==394)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==395)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[0,1];//red Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=36;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==396)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[2,0];//green Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[2,1];//green Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=27;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=2;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==397)
		{
			GameType="SSIDS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[4,0];//brown Balloon
			MissionMatchCount[0]=20;
			MissionMatchSprite[1]=ObjectColorList[4,1];//brown Balloon2
			MissionMatchCount[1]=20;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=4;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==398)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=12;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=0;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==399)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[5,0];//yellow Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=24;
			MissionMatchSprite[3]=13;//Spider eye
			MissionMatchCount[3]=4;
			ObjectList=5;
			Mouse=true;
			Spider=true;
		}
		else if (LevelNum==400)
		{
			GameType="SBIDSS";
			MissionObjectNum=4;
			MissionMatchSprite[0]=ObjectColorList[3,0];//purple Balloon
			MissionMatchCount[0]=30;
			MissionMatchSprite[1]=9;//Bomb
			MissionMatchCount[1]=18;
			MissionMatchSprite[2]=8;//Ice
			MissionMatchCount[2]=30;
			MissionMatchSprite[3]=13;//Spider eye
			// Level 400 is the last numbered branch; any higher LevelNum goes to the fallback
			// below.
			MissionMatchCount[3]=4;
			ObjectList=3;
			Mouse=true;
			Spider=true;
		}
		else
		{
			// Reached for any LevelNum with no branch. It reports the number through
			// GalsafenDebug.Log and still sets up a playable one-goal level of 30 pieces from row
			// 0 column 0. This avoids leaving MissionObjectNum at whatever the previous call set.
			// GameType, Mouse and Spider keep their reset values.
			GalsafenDebug.Log("! Invalid Level in MissionObj :"+LevelNum);
			// Only slot 0 needs writing here because the reset loop has already cleared slots 1 to
			// 3, and a MissionObjectNum of 1 marks them as unused.
			MissionObjectNum=1;
			MissionMatchSprite[0]=ObjectColorList[0,0];//red Balloon
			MissionMatchCount[0]=30;
			// ObjectList 0 matches the row read for slot 0, keeping the same pairing of row and
			// ObjectList as the numbered branches.
			ObjectList=0;
		}
	}
}
