/*
 * Shows one suggested player with an add-friend button. A click hides the button and runs a
 * coroutine that sends a request for _UDID, waits for it to finish, and asks the board in cBoard_
 * to drop this row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RandFriendobject : MonoBehaviour
{	
	public tk2dSprite _Head;
	public SysFontText _Name;
	public tk2dTextMesh _Level;
	public tk2dTextMesh _Score;
	public GameObject cBoard_;

	public GameObject InsertBtn;
	public string _UDID;

    void OnEnable()
	{
		_Head = transform.FindChild("HEAD").GetComponent<tk2dSprite>();
		_Name = transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();	
		_Level = transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
		_Score = transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();
		
		InsertBtn=transform.FindChild("Insert").gameObject ;
		InsertBtn.GetComponent<tk2dUIItem>().OnClick +=FriendAdd;
	}
	
	void OnDisable()
	{
		// Destroy takes effect at the end of the frame, so InsertBtn is still reachable for the
		// unsubscribe below.
		Destroy (gameObject);
		InsertBtn.GetComponent<tk2dUIItem>().OnClick -=FriendAdd;
	}

	void FriendAdd ()
	{
		DataSave.inst.ClickaudioPlay();
		InsertBtn.SetActive(false);
		StartCoroutine("ProcessFriendAdd");
	}

	IEnumerator ProcessFriendAdd ()
	{
		DataSave.inst.WaitingBoard.SetActive(true);
		LormeroFriends.instance.AddMyFriendList(_UDID,0);
		// Polls every 0.1 s while the request is still processing; any other status ends the wait.
		while (LormeroFriends.instance.GetFriendProcess() == LormeroProcess._Processing)
		{
			yield return new WaitForSeconds (0.1f);
		}
		cBoard_.GetComponent<FriendInsertBoardManager>().RemoveRandFriend(gameObject);
		DataSave.inst.WaitingBoard.SetActive(false);
		Destroy (gameObject);
	}
}
