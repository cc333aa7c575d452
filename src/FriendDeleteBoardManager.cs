/*
 * Delete-friend board: on enable it copies every row of FriendBoardManager's list into deletable
 * rows, and on disable it destroys them. Each row reports back through RemoveFriend, which closes
 * the gap it leaves. Exit and OK both return to the main board and make it reload the friend list.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendDeleteBoardManager : MonoBehaviour
{

    public GameObject MainBoard;

    public GameObject _ScrollArea;      

	public GameObject Exit;
	public GameObject _OKbtn;

	public int m_iFriendList;

    protected GameObject cScrollArea_;
    protected GameObject cContents_;
    protected GameObject cDelFriendTemplate_;

    protected List<GameObject> cFriendList_ = new List<GameObject>();

	void Awake() 
    {
        Exit = transform.FindChild("EXIT").gameObject;
        _ScrollArea = transform.FindChild("ScrollArea").gameObject;
        _OKbtn = transform.FindChild("OK").gameObject;

        cScrollArea_ = transform.Find("ScrollArea").gameObject;
        cContents_ = transform.Find("ScrollArea/Contents").gameObject;

        cDelFriendTemplate_ = Resources.Load("FriendDeleteObject") as GameObject;
	}

    void OnEnable()
    {
        // Relies on FriendBoardManager.FriendInfoList holding at least this many entries; FriendOn
        // sets both together.
        m_iFriendList = MonoSingleton<FriendBoardManager>.inst.m_iFriendList;

        // Both buttons share ExitBtn. OnDisable removes these handlers, so re-enabling does not
        // stack them.
        Exit.GetComponent<tk2dUIItem>().OnClick += ExitBtn;
        _OKbtn.GetComponent<tk2dUIItem>().OnClick += ExitBtn;

        cFriendList_.Clear();

        for(int i = 0; i < m_iFriendList; i++)
        {
            GameObject cDel = UnityEngine.Object.Instantiate(cDelFriendTemplate_) as GameObject;
            cFriendList_.Add(cDel);

            cDel.transform.parent = cContents_.transform;
            cDel.transform.localPosition = new Vector3(0, i*-2.5f, 0);
            FriendDelObject _FriendInfoObject = cDel.GetComponent<FriendDelObject>();
            // Lets the row call RemoveFriend on this board once its delete finishes.
            _FriendInfoObject.cBoard_ = this.gameObject;


            _FriendInfoObject._Head = _FriendInfoObject.transform.FindChild("HEAD").GetComponent<tk2dSprite>();
            _FriendInfoObject._Name = _FriendInfoObject.transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();
            _FriendInfoObject._Level = _FriendInfoObject.transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
            _FriendInfoObject._Score = _FriendInfoObject.transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();




            FriendInfoObject _FriendInfoObjectOrigin 
                = MonoSingleton<FriendBoardManager>.inst.FriendInfoList[i].GetComponent<FriendInfoObject>();
            
            // Copies the sprite id and texts already resolved on the main board's row instead of
            // reading the friend data again.
            _FriendInfoObject._Head.spriteId = _FriendInfoObjectOrigin._Head.spriteId;
            _FriendInfoObject._Name.Text = _FriendInfoObjectOrigin._Name.Text;

			_FriendInfoObject._Level.SetText(_FriendInfoObjectOrigin._Level.text);
			_FriendInfoObject._Score.SetText(_FriendInfoObjectOrigin._Score.text);

            _FriendInfoObject._UDID = _FriendInfoObjectOrigin._UDID;
        }

        cScrollArea_.GetComponent<tk2dUIScrollableArea>().ContentLength = m_iFriendList * 2.5f;
    }

    void OnDisable()
    {
        Exit.GetComponent<tk2dUIItem>().OnClick -= ExitBtn;
        _OKbtn.GetComponent<tk2dUIItem>().OnClick -= ExitBtn;

        foreach (Transform childTrans in cContents_.transform)
        {
            UnityEngine.Object.Destroy(childTrans.gameObject);
        }
    }

    void ExitBtn()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        // Reloads the main list so friends deleted here disappear from it too.
        MonoSingleton<FriendBoardManager>.inst.FriendReset();

        gameObject.SetActive(false);
        MainBoard.SetActive(true);
        
    }

    void RelocateFriends()
    {
        // Re-packs the rows at 2.5-unit steps. Removing the second of four moves the last two up
        // to -2.5 and -5.
        for (int i = 0 ; i < cFriendList_.Count ; i++)
        {
            cFriendList_[i].transform.localPosition = new Vector3(0, i * -2.5f, 0);
        }
    }

    public void RemoveFriend(GameObject cRemoveObject)
    {
        // Called by a row just before it destroys itself.
        cFriendList_.Remove(cRemoveObject);
        RelocateFriends();
    }
}
