/*
 * Holds one friend row's display components and user ID, filled in by FriendBoardManager.
 */
using UnityEngine;
using System.Xml.Serialization;

public class FriendInfoObject : MonoBehaviour {
	
	public tk2dSprite _Head;
	public SysFontText _Name;
	public tk2dTextMesh _Level;
	public tk2dTextMesh _Score;
	
	public string _UDID;
	
	void OnEnable() {

	}
	
}
