using UnityEngine;
using System.Collections.Generic;
public partial class LevelManager : MonoSingleton<LevelManager> {
	/// <summary>
	/// Loads levels from 1 upward until any step throws, then restores the level that was current
	/// before the test and rebuilds its objects.
	/// </summary>
	public void LevelValidityTester()
	{
		// 现在的 LevelNum值
		int ipSaveLevelNum = LevelNum;
		GalsafenDebug.Log("* Level Test Start");
		
		int iTestLevelNum = 1;
		try
		{
			// There is no upper bound, so the loop ends only by an exception, normally when
			// SetLevel is asked for a level that does not exist.
			for (;;)
			{
				SetLevel(iTestLevelNum, false);
				MoveCountCheck();
				MissionCheck();
				LevelObject();
				
				iTestLevelNum++;
			}
		}
		catch
		{
			// The level that threw is not counted, so the logged total is the last level that
			// passed every check. If level 1 fails, the total is 0.
			iTestLevelNum -= 1;
		}
		
		GalsafenDebug.Log("* Level Test Done : " + iTestLevelNum + " Level");
		
		// 원래 LevelNum 로 셋팅하고
		SetLevel(ipSaveLevelNum, true);
		LevelObject();

	}

	private int[,] LevelObjectConverter(string[] sLevelObjectList)
	{
		List<Vector3> cLevelTemp = new List<Vector3>();
		
		// 유효성 테스트
		if (sLevelObjectList.Length < 8 || sLevelObjectList.Length > 9)
			GalsafenDebug.Log("! Invalid ObjectList Count: [" + sLevelObjectList.Length + "]");
		
		// 위치 수정
		// 줄 길이: 높이 (1줄에 9개, 하단이 y0 시작) = 파일상 상위 0 スミ
		for (int i = 0; i < sLevelObjectList.Length; i++)
		{
			// 파일 상의 i번째 줄 (0 ~ 8 까지 총 9 줄)
			string sLevelObject = sLevelObjectList[i];
			
			// 유효성 검사
			if (sLevelObject.Length < 8 || sLevelObject.Length > 9)
				GalsafenDebug.Log("! Invalid Object: [" + sLevelObject + "]");
			
			// 0 ~ 9 (4까지는 enum E_OBJ_POS 참고)
			for (int j = 0; j < sLevelObject.Length; j++)
			{
				// The row index is flipped so the last text line becomes row 0. The flip uses the
				// number of lines as the height: with 9 lines, line 0 maps to row 8.
				int k = sLevelObjectList.Length - i - 1;
				
				switch (sLevelObject.Substring(j, 1))
				{
				case ".":
					break;
				case "B":	// Box
					cLevelTemp.Add(new Vector3(0, j, k));
					break;
				case "X":	// 초콜릿
					cLevelTemp.Add(new Vector3(1, j, k));
					break;
				case "I":	// 얼음 덩어리
					cLevelTemp.Add(new Vector3(2, j, k));
					break;
				case "W":	// 거미줄
					cLevelTemp.Add(new Vector3(3, j, k));
					break;
				case "D":	// Deco
					cLevelTemp.Add(new Vector3(4, j, k));
					break;
				case "C":	// 얼음 덩어리 + Deco
					cLevelTemp.Add(new Vector3(2, j, k));
					cLevelTemp.Add(new Vector3(4, j, k));
					break;
				case "V":	// 거미줄 + Deco
					cLevelTemp.Add(new Vector3(3, j, k));
					cLevelTemp.Add(new Vector3(4, j, k));
					break;
				default:	// 쓰레기값 파일에 이상한거 입력되어있음
					GalsafenDebug.Log("! Invalid Object Tile: [" + sLevelObject + "]");
					break;
				}
			}
		}
		
		// Each entry is one obstacle as (layer, column, row). Layer ids 0 to 4 match the cases in
		// the switch above.
		int[,] iaLevel = new int[cLevelTemp.Count, 3];
		
		// 레이어 순서대로 정렬 (뒤에 있는것 부터:=0 부터 출력)
		int l = 0;
		// Entries are grouped by layer from 0 to 4, and file order is kept within each layer, so
		// lower layers come first. C and V cells add two entries, one in layer 2 or 3 and one in
		// layer 4.
		for (int i = 0; i < 5; i++)
		{
			foreach (Vector3 Item in cLevelTemp)
			{
				if ((int)Item.x == i)
				{
					iaLevel[l, 0] = (int)Item.x;
					iaLevel[l, 1] = (int)Item.y;
					iaLevel[l, 2] = (int)Item.z;
					l++;
				}
			}
		}
		
		return iaLevel;
	}
}
