/*
 * Fills one leaderboard row from the values passed to RankInfo.
 */
using UnityEngine;

public class RankingObject : MonoBehaviour
{	
	public tk2dTextMesh _Ranking;
	public tk2dSprite _Head;
	public SysFontText _Name;
	public tk2dTextMesh _Level;
	public tk2dTextMesh _Score;

	/// <summary>
	/// Looks the child widgets up on every call, so it works on a freshly created row; the head
	/// sprite is picked by name and the numbers are written as decimal text.
	/// </summary>
	public void RankInfo(int Ranking,string HEADtype,string Name,int Level,int Score)
	{
		
		_Ranking = transform.FindChild("RANKING").GetComponent<tk2dTextMesh>();
		_Head = transform.FindChild("HEAD").GetComponent<tk2dSprite>();
		_Name = transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();	
		_Level = transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
		_Score = transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();
		

        _Ranking.SetText(System.Convert.ToString(Ranking));
        _Head.spriteId = _Head.GetSpriteIdByName(HEADtype);
        _Name.Text = Name;
        _Level.SetText(System.Convert.ToString(Level));
        _Score.SetText(System.Convert.ToString(Score));
	}
}
