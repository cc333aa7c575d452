/*
 * Drives a board where the player types a name to add as a friend and browses a list of suggested
 * friends. On enable it requests suggestions from LormeroFriends, and a coroutine polls every half
 * second until a list arrives. It then clones one row per entry under Contents, 2.5 units apart,
 * and sizes the scroll area to fit. The name typed into an OnGUI text field feeds FriendAddCall,
 * which checks the friend count and the existing names before it requests the add and shows a
 * waiting board. Button handlers are attached in OnEnable; OnDisable detaches them and destroys
 * the rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendInsertBoardManager : MonoBehaviour {
    
    public GameObject MainBoard;
    public GameObject Exit;
    public GameObject FriendAddBtn;
    public GameObject ReFindBtn;
    public GameObject InsertText;
    
    public GameObject ScrollArea;
    public Transform  Contents;
	public GameObject DefaultText;

    /// <summary>
    /// Prefab loaded from Resources and cloned for each suggested-friend row.
    /// </summary>
    protected GameObject cRandFriendTemplate_;

    /// <summary>
    /// Rows in display order; a row's index sets its vertical offset.
    /// </summary>
    protected List<GameObject> cRandFriendList_ = new List<GameObject>();
    
    protected string sFriendName_ = string.Empty;
    /// <summary>
    /// Static, so the font size and text rect are computed once and shared by every instance across
    /// re-activations.
    /// </summary>
    protected static int iFontSize_;
    protected static Rect fTextEditorRect_;

    private void Awake()
    {
        cRandFriendTemplate_ = Resources.Load("RandFriendObject") as GameObject;
        Exit        = transform.Find("EXIT").gameObject;
        InsertText  = transform.Find("Insert").gameObject;
        FriendAddBtn= transform.Find("FriendAdd").gameObject;
        ReFindBtn   = transform.Find("ReFind").gameObject;
		DefaultText   = transform.Find("Insert/DefaultText/Text").gameObject;


        ScrollArea  = transform.Find("ScrollArea").gameObject;
        Contents    = transform.Find("ScrollArea/Contents");

        Initialize();
    }

    /// <summary>
    /// Guards the one-time setup below; later instances reuse the rect measured by the first one.
    /// </summary>
    private static bool bInitialize_ = false;
    private void Initialize()
    {
        if (bInitialize_)
        {
            return;
        }

        // Example: a Screen.width of 720 gives a font size of 40.
        iFontSize_ = (int)(Screen.width / 18f);

        BoxCollider pCollider = transform.Find("TextField").GetComponent<BoxCollider>();
        // Converts the TextField collider to a screen rect so the IMGUI text field is drawn over
        // it.
        fTextEditorRect_ = BraroRa.Utils.GetScreenRenderRect(pCollider);

        bInitialize_ = true;
    }

    /// <summary>
    /// Suggestion result shared by FriendListShow, which polls for it, and FriendListInit, which
    /// reads it.
    /// </summary>
    LormeroFriendStruct temp;
    private void OnEnable()
    {
        // Requests ten suggestions; the FriendListShow coroutine collects the result when it
        // arrives.
        LormeroFriends.instance.TryToGetSuggestFriendList(10, 0);
        StartCoroutine("FriendListShow");

        Exit.GetComponent<tk2dUIItem>().OnClick += ExitBtn;
        FriendAddBtn.GetComponent<tk2dUIItem>().OnClick += FriendAddCall;
        ReFindBtn.GetComponent<tk2dUIItem>().OnClick += ReFindCall;
    }
    
    

    private void OnGUI()
    {
        // The text field is not drawn while the pause panel is active.
        if (MonoSingleton<Option>.inst.pause.activeSelf == false)
        {
            Input.imeCompositionMode = IMECompositionMode.On;

            GUI.skin.textField.fontSize = iFontSize_;
            // Input is capped at 30 characters.
            sFriendName_ = GUI.TextField(fTextEditorRect_, sFriendName_, 30);
        }
    }


    
    public void FriendAddCall()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        // Adding is allowed only below 20 friends; at 20 or more the click is only logged.
        if (MonoSingleton<FriendBoardManager>.inst.m_iFriendList < 20)
        {
            if (sFriendName_ == string.Empty)
            {
                return;
            }

            // Returns without a request when the typed name matches the name shown on an existing
            // friend entry.
            for (int i = 0; i < MonoSingleton<FriendBoardManager>.inst.FriendInfoList.Length; i++)
            {
                if (MonoSingleton<FriendBoardManager>.inst.FriendInfoList[i].gameObject != null && MonoSingleton<FriendBoardManager>.inst.FriendInfoList[i].GetComponent<FriendInfoObject>()._Name.Text == sFriendName_)
                {
                    return;
                }
            }
            
            LormeroFriends.instance.FindAndAddMyFriendList(sFriendName_, 0);
            StartCoroutine("ProcessFriendAdd");

			Debug.Log (" Friend ADD ");
        }
		else
		{
			Debug.Log (" Friend Over Count ");
			
		}
    }

    IEnumerator ProcessFriendAdd()
    {
        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);

        // Polls every 0.1 s and keeps the waiting board up while the friend request is still
        // processing.
        while (LormeroFriends.instance.GetFriendProcess() == LormeroProcess._Processing)
        {
            yield return new WaitForSeconds(0.1f);
        }

        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
    }

    IEnumerator FriendListShow()
    {
        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(true);
        temp = null;

        // Each poll is followed by a 0.5 s wait, so even an immediate result is shown after half a
        // second.
        while (temp == null)
        {
            temp = LormeroFriends.instance.GetSuggestFriendList();
            yield return new WaitForSeconds(0.5f);
        }

        FriendListInit();

        MonoSingleton<DataSave>.inst.WaitingBoard.SetActive(false);
    }
    
    void FriendListInit()
    {
        // Clears only the tracking list; the old row objects are destroyed by ReFindCall or
        // OnDisable.
        cRandFriendList_.Clear();

        int iCount = temp.FriendLists.Count;
        
        for (int i = 0; i < iCount; ++i)
        {
            Dictionary<LormeroFriendEnum, string> cResult = temp.FriendLists[i] as Dictionary<LormeroFriendEnum, string>;
            
            GameObject cObject = Instantiate(cRandFriendTemplate_) as GameObject;
            cRandFriendList_.Add(cObject);
            cObject.transform.parent = Contents; 
            // Row i sits 2.5 units below row i-1; for example, the fourth row (i = 3) sits at y =
            // -7.5.
            cObject.transform.localPosition = new Vector3(0.0f, 0.0f - i * 2.5f, -0.5f);

            RandFriendobject cRandFriend = cObject.GetComponent<RandFriendobject>();
            cRandFriend.cBoard_ = this.gameObject;
            cRandFriend._Head           = cRandFriend.transform.FindChild("HEAD").GetComponent<tk2dSprite>();
            cRandFriend._Name            = cRandFriend.transform.FindChild("NAME/SysFont").GetComponent<SysFontText>();
            cRandFriend._Level          = cRandFriend.transform.FindChild("LEVEL").GetComponent<tk2dTextMesh>();
            cRandFriend._Score          = cRandFriend.transform.FindChild("SCORE").GetComponent<tk2dTextMesh>();

            // Face types start at 0, while the sprite names start at 1: face type 4 becomes
            // "fc005".
            int i_head = System.Convert.ToInt16(cResult[LormeroFriendEnum._FaceType])+  1;
            string str_head = string.Format("fc{0:000}", i_head);
            cRandFriend._Head.spriteId = cRandFriend._Head.GetSpriteIdByName(str_head);
            cRandFriend._Name.Text =cResult[LormeroFriendEnum._Name];
            cRandFriend._Level.SetText(cResult[LormeroFriendEnum._Rank]);
            cRandFriend._Score.SetText(cResult[LormeroFriendEnum._Score]);
            cRandFriend._UDID = cResult[LormeroFriendEnum._UserID];
           
        }

        // The content length matches the row spacing, so 6 rows give 15 units. The scroll position
        // is then reset to the top without firing scroll events.
        ScrollArea.GetComponent<tk2dUIScrollableArea>().ContentLength = iCount * 2.5f;
        ScrollArea.GetComponent<tk2dUIScrollableArea>().SetScrollPercentWithoutEvent(0.0f);
    }
	

    /// <summary>
    /// Repacks the remaining rows after a removal so no gap is left.
    /// </summary>
    void RelocateRandFriends()
    {
        for (int i = 0; i < cRandFriendList_.Count; ++i)
        {
            cRandFriendList_[i].transform.localPosition = new Vector3(0.0f, 0.0f - i * 2.5f, -0.5f);
        }

        ScrollArea.GetComponent<tk2dUIScrollableArea>().ContentLength = cRandFriendList_.Count * 2.5f;
    }
	
	private void ReFindCall()
	{
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        foreach (Transform child in Contents) Destroy(child.gameObject);
        // Re-find asks for six suggestions, not the ten requested on enable.
        LormeroFriends.instance.TryToGetSuggestFriendList(6, 0);
        StartCoroutine("FriendListShow");
	}

    private void OnDisable()
    {
        // Because the rows are destroyed here, each enable rebuilds the list from a fresh request.
        foreach (Transform child in Contents) Destroy(child.gameObject);
        ReFindBtn.GetComponent<tk2dUIItem>().OnClick-=ReFindCall;
        FriendAddBtn.GetComponent<tk2dUIItem>().OnClick -= FriendAddCall;
        Exit.GetComponent<tk2dUIItem>().OnClick -= ExitBtn;
    }

    private void ExitBtn()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        // Resets the main friend board before it is shown again.
        MonoSingleton<FriendBoardManager>.inst.FriendReset();
        gameObject.SetActive(false);
        MainBoard.SetActive(true);
    }

    /// <summary>
    /// Removes the row from the layout list and closes the gap; the row object itself is not
    /// destroyed here.
    /// </summary>
    public void RemoveRandFriend(GameObject cRemoveObject)
    {
        cRandFriendList_.Remove(cRemoveObject);
        RelocateRandFriends();
    }
}
