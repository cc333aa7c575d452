/*
 * Lays out the menu buttons on Awake. Relocate hides LEFT TOP entries according to stored
 * PlayerPrefs values, then stacks the visible LEFT TOP children in one column that slides in from
 * the left. The visible BOTTOM children are then tweened to local y 0, one after another.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChinaUIScript : MonoBehaviour
{
    protected List<GameObject> cLeftTopList_ = new List<GameObject>();

    void Awake()
    {
        Relocate();
    }

    void HideBottomObjectsForIOS()
    {
        transform.Find("BOTTOM/UI_16Gift").gameObject.SetActive(false);
        transform.Find("BOTTOM/UI_15ItemBag").localPosition = new Vector3(-5.6f, -4f, 0.0f);
        transform.Find("BOTTOM/UI_17Friends").localPosition = new Vector3(0.0f, -4f, 0.0f);
        transform.Find("BOTTOM/UI_18CashShop").localPosition = new Vector3(5.6f, -4f, 0.0f);
	}

    void HideLeftObjectsForIOS()
    {
        transform.Find("LEFT TOP/UI_23FriendInvite").gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start ()
    {
	  
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    public void Relocate()
    {
        // 신규지원꾸러미 
        if (PlayerPrefs.GetInt("ReceiveRookieGift", 0) != 0)
        {
            transform.Find("LEFT TOP/UI_22RookieItemPack").gameObject.SetActive(false);
        }

        string cSevenDayEventEssentialEndDate = PlayerPrefs.GetString("7DayEventEnd",string.Empty); 
        //조건에 맞는 경우 '매일매일출석부' 비활성화 시킴
        if(cSevenDayEventEssentialEndDate != string.Empty)
        {
            // DateTime.Parse throws on a string it can't read; the entry hides only when
            // DataSave's current time is strictly after the end date.
            System.DateTime cSevenDayEventEndDate = System.DateTime.Parse(cSevenDayEventEssentialEndDate);
            System.DateTime cCurTime = MonoSingleton<DataSave>.inst.GetCurTime();
            if(cCurTime.CompareTo(cSevenDayEventEndDate)>0)
            {
                transform.Find("LEFT TOP/UI_21DailyMissionCheck").gameObject.SetActive(false);
            }
        }

        //첫결재상품
        string chFirstBuyItemList = PlayerPrefs.GetString("FirstBuyData",string.Empty);
        if(chFirstBuyItemList!=string.Empty)
        {
            // The stored JSON must decode to a Hashtable holding "Received", whose text
            // Convert.ToBoolean reads as "True" or "False".
            Hashtable cFirstBuyItemList = BraroRa.JSON.JsonDecode(chFirstBuyItemList) as System.Collections.Hashtable;

            //받았다면
            bool bReceived = System.Convert.ToBoolean(cFirstBuyItemList["Received"].ToString());
            if(bReceived)
            {
                transform.Find("LEFT TOP/UI_19FirstChargeITEMPack").gameObject.SetActive(false);
            }
           
        }

        // 1. 요즘 기기는 해상도가 높아지고 사이즈도 다양하기 때문에 해상도가 비율에 맞지 않으면 UI가 살짝 잘리는 문제가 있습니다.
        // 따라서 각 UI가 해상도에 상관 없이 하나씩 모이도록 수정하는 것입니다.
        int cLeftTopIndex = 0;
        // Hidden children are skipped before the index grows, so visible ones pack with no gaps: y
        // 15.5, 12, 8.5, each starting at x -10 and sliding to 0 after 0.2, 0.4 or 0.6 s.
        foreach (Transform cItem in transform.Find("LEFT TOP"))
        {
            if (cItem.gameObject.activeSelf == false)
                continue;

            cItem.localPosition = new Vector3(-10f, 15.5f - 3.5f * cLeftTopIndex++, 0f);
            // Estimated time keeps the slide moving even when Time.timeScale is 0.
            LeanTween.moveLocalX(cItem.gameObject, 0f, 0.5f).setDelay(0.2f * cLeftTopIndex).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
        }

		int cBottomIndex = 0;
        foreach (Transform cItem in transform.Find("BOTTOM"))
        {
            if (cItem.gameObject.activeSelf == false)
                continue;

            // Each visible BOTTOM child must carry a MoveTween, which is disabled before its
            // tween; the post-increment delay starts the first item at once and the rest 0.2 s
            // apart.
            cItem.GetComponent<MoveTween>().enabled = false;
            LeanTween.moveLocalY(cItem.gameObject, 0f, 0.5f).setDelay(0.2f * (cBottomIndex++)).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
        }
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }
}
