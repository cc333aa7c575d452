/*
 * Shows the friend list panel. Open scales it in, and when the tween ends it requests the friend
 * list and starts FriendOn. FriendOn polls each second until the list arrives, then builds one row
 * per friend under Contents. FriendInfoList and m_iFriendList stay filled after building so the
 * delete board can copy them. Close and FriendReset destroy the rows, and FriendReset then
 * requests and builds the list again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

public class FriendBoardManager : MonoSingleton<FriendBoardManager> {
		
	public GameObject ScrollArea;
	
	public GameObject Exit;
	public GameObject FriendInsert;
    public GameObject FriendDelete;
	
	public GameObject MainObject;
	public GameObject FriendMainBoard;
	public GameObject FriendInsertBaord;
    public GameObject FriendDeleteBaord;
	
	public int m_iFriendList;
	public GameObject[] FriendInfoList;
	private LormeroFriendStruct temp;
	
	private Transform Contents;

    protected GameObject cMainObject_;

    /// <summary>
    /// Hides and shrinks the main object up front so every Open tween grows it from zero scale.
    /// </summary>
    void Awake() {
        cMainObject_ = transform.Find("MainObject").gameObject;
        FriendMainBoard = cMainObject_.transform.Find("MainBoard").gameObject;

        ScrollArea = FriendMainBoard.transform.Find("ScrollArea").gameObject;
        Contents = FriendMainBoard.transform.Find("ScrollArea/Contents");


        Exit = FriendMainBoard.transform.Find("EXIT").gameObject;
        FriendInsert = FriendMainBoard.transform.Find("FriendInsert").gameObject;
        FriendDelete = FriendMainBoard.transform.Find("FriendDelete").gameObject;

        FriendInsertBaord = cMainObject_.transform.Find("FriendInsertBOARD").gameObject;
        FriendDeleteBaord = cMainObject_.transform.Find("FriendDeleteBOARD").gameObject;


        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);
    }

    void Start() 
    {
    }

    public void OpenButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        Open();
    }

    public void CloseButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        Close();
    }

    void Open()
    {
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);

        cMainObject_.SetActive(true);
        LTDescr cTween = LeanTween.scale(cMainObject_, Vector3.one , 0.3f);
        cTween.setEase(LeanTweenType.easeOutBack);
        cTween.setUseEstimatedTime(true);
        cTween.onComplete += () =>
        {
            LormeroFriends.instance.TryToGetMyFriendList(0);
            StartCoroutine("FriendOn");
        };
    }

    void Close()
    {
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);

        // Remove Childs
        foreach (Transform cChildTrans in Contents)
        {
            UnityEngine.Object.Destroy(cChildTrans.gameObject);
        }
       
        LTDescr cTween = LeanTween.scale(cMainObject_, Vector3.zero , 0.3f);
        cTween.setEase(LeanTweenType.easeInBack);
        cTween.setUseEstimatedTime(true);
        // Deactivated only after the scale-out finishes, so the shrink stays visible.
        cTween.onComplete += () => 
        {
            cMainObject_.SetActive(false);
        };
    }

    /// <summary>
    /// Rebuilds the list after a change. Clearing temp makes FriendOn wait for a fresh list instead
    /// of reusing the old one.
    /// </summary>
    public void FriendReset()
    {
        // Because Destroy is deferred, childCount and GetChild(j) stay stable through this loop.
        for(int i =Contents.childCount , j = 0 ; j< i ; j++)
        {
            if(((Contents).transform.GetChild(j)) != null)
            {
                Destroy(((Contents).transform.GetChild(j)).gameObject);
            }
        }
        temp = null;
        LormeroFriends.instance.TryToGetMyFriendList(0);

        StartCoroutine("FriendOn");
    }

    void OnEnable() 
    {
    }

    void OnDisable()
    {
    }

    void FriendInsertBoardCall()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        FriendMainBoard.SetActive(false);
        FriendInsertBaord.SetActive(true);
    }

    /// <summary>
    /// The delete board copies rows from FriendInfoList when it is enabled, so FriendOn must have
    /// finished building them first.
    /// </summary>
    void FriendDeleteBoardCall()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        FriendMainBoard.SetActive(false);
        FriendDeleteBaord.SetActive(true);
    }

    /// <summary>
    /// Polls once per second with no limit, and the waiting board stays up until a list arrives.
    /// The row array is sized from the list before any rows are built into it.
    /// </summary>
    IEnumerator FriendOn()
    {
        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
        temp = LormeroFriends.instance.GetMyFriendList();

        while (temp == null)
        {
            yield return new WaitForSeconds(1f);
            temp = LormeroFriends.instance.GetMyFriendList();
        }

        m_iFriendList = temp.FriendLists.Count;
        FriendInfoList = new GameObject[temp.FriendLists.Count];

        FriendSuccessBoardOn();

        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
    }

    void FriendSuccessBoardOn()
    {
        if (temp != null)
        {
            int j;
            int i = 0;
            foreach (Dictionary<LormeroFriendEnum, string> item in temp.FriendLists)
            {
                FriendInfoList[i] = UnityEngine.Object.Instantiate(Resources.Load("FriendInfoObject")) as GameObject;
                FriendInfoList[i].transform.parent = Contents;
                // Rows are spaced 2.5 units apart downward, matching the ContentLength of count *
                // 2.5 below. Six friends give a length of 15.
                FriendInfoList[i].transform.localPosition = new Vector3(0, i * -2.5f, -0.5f);
                FriendInfoObject _FriendInfoObject = FriendInfoList[i].GetComponent<FriendInfoObject>();
                _FriendInfoObject._Head = _FriendInfoObject.transform.FindChild("HEAD").GetComponent<tk2dSprite>();
                _FriendInfoObject._Name = _FriendInfoObject.transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();
                _FriendInfoObject._Level = _FriendInfoObject.transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
                _FriendInfoObject._Score = _FriendInfoObject.transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();

                // Face sprite names are 1-based and zero-padded, so a FaceType of 4 becomes fc005.
                // Convert.ToInt16 throws if the value is not numeric.
                j = Convert.ToInt16(item[LormeroFriendEnum._FaceType])+1;
                string aOutData = string.Format("fc{0:000}", j);
                _FriendInfoObject._Head.spriteId = _FriendInfoObject._Head.GetSpriteIdByName(aOutData);

                _FriendInfoObject._Name.Text = item[LormeroFriendEnum._Name];
				_FriendInfoObject._Level.SetText(item[LormeroFriendEnum._Rank]);
                _FriendInfoObject._Score.SetText(item[LormeroFriendEnum._Score]);

                
                // Kept on the row so the delete board can copy it when removing a friend.
                _FriendInfoObject._UDID = item[LormeroFriendEnum._UserID];

                i++;
            }
        }

        ScrollArea.GetComponent<tk2dUIScrollableArea>().ContentLength = m_iFriendList * 2.5f;
        // Resets the scroll to the top after each rebuild.
        ScrollArea.GetComponent<tk2dUIScrollableArea>().SetScrollPercentWithoutEvent(0);
    }

    void ExitBtn()
    {
        CloseButtonClicked();
    }
}
