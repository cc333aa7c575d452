/*
 * Handles one removable friend row. It wires its Delete button while enabled, and a click asks
 * LormeroFriends to remove this _UDID and waits for the request to finish. It then tells the
 * owning delete board to drop and re-space the row, and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class FriendDelObject : MonoBehaviour {
	
	public tk2dSprite _Head;
	public SysFontText _Name;
	public tk2dTextMesh _Level;
	public tk2dTextMesh _Score;
	
	public GameObject _DelBtn;
	public string _UDID;
	
	public GameObject cBoard_;
	
	void OnEnable() {
		_Head = transform.FindChild("HEAD").GetComponent<tk2dSprite>();
		_Name = transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();
		_Level = transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
		_Score = transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();
		_DelBtn = transform.FindChild("Delete").gameObject;
        // Unsubscribed in OnDisable, so destroying the row also detaches this handler.
        _DelBtn.GetComponent<tk2dUIItem>().OnClick += DelBtnCall;
	}

    void OnDisable()
	{
        _DelBtn.GetComponent<tk2dUIItem>().OnClick -= DelBtnCall;
    }

    void DelBtnCall()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        StartCoroutine("ProcessDelete");
    }

    IEnumerator ProcessDelete()
    {
        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
        LormeroFriends.instance.RemoveMyFriendList(_UDID, 0); 
        // Polls every 0.1 seconds until the friend process leaves _Processing. cBoard_ must be set
        // by then.
        while (LormeroFriends.instance.GetFriendProcess() == LormeroProcess._Processing)
        {
            yield return new WaitForSeconds(0.1f);
        }

        cBoard_.GetComponent<FriendDeleteBoardManager>().RemoveFriend(gameObject);

        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);

        Destroy(gameObject);

        yield break;
    }
	
}
