/*
 * Shows a one-time starter gift panel and grants its fixed rewards. Awake fills the reward list
 * and hides the panel. Do opens it unless the "ReceiveRookieGift" PlayerPrefs flag is set.
 * OnReceiveButtonClicked sets that flag locally and through LormeroSocial, adds each reward to
 * MoneyInfo or CurrentITEM, clears the list and shrinks the panel. bProcess_ blocks repeat claims
 * until the close tween has finished.
 */
using UnityEngine;
using System.Collections.Generic;

public class RookieGiftScript : MonoBehaviour
{
	protected GameObject cMainObject_;
	protected GameObject cRewardIcons_;
	protected List<RewardInfo> cRewardInfoList_ = new List<RewardInfo>();
	protected bool bProcess_;

	void Awake()
	{
		cMainObject_ = transform.Find("MainObject").gameObject;
		cMainObject_.transform.localScale = Vector3.zero;
		cMainObject_.SetActive(false);
		cRewardIcons_ = cMainObject_.transform.Find("RewardIcons").gameObject;
		
		// The list is cleared before the fixed rewards are added: 10000 gold, 2 pins, 1 cheese and
		// 1 horizontal scissors.
		cRewardInfoList_.Clear();
		cRewardInfoList_.Add(new RewardInfo(MinorType.eGold, 10000));
		cRewardInfoList_.Add(new RewardInfo(MinorType.ePin, 2));
		cRewardInfoList_.Add(new RewardInfo(MinorType.eCheese, 1));
		cRewardInfoList_.Add(new RewardInfo(MinorType.eHScissors, 1));

	}

	void Start()
	{
	
	}

	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void Do()
	{
		// The flag defaults to 0; any nonzero value means the gift was already claimed, so the
		// panel does not open and no click sound plays.
		if(PlayerPrefs.GetInt("ReceiveRookieGift", 0) != 0)
		{
			return;
		}
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		if(MonoSingleton<StoreManager>.inst.BackBoard != null)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
		}
	
		cMainObject_.SetActive(true);

		// Estimated (real) time lets the open tween run even when the game's time scale is zero.
		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
	}
	
	void Close()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		if(MonoSingleton<StoreManager>.inst.BackBoard != null)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		}
		
		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		tween.onComplete += () =>
		{
			cMainObject_.SetActive(false);
		};
	}
	
	/// <summary>
	/// Lays the reward icons out in two columns, with even indices on the left and odd ones on the
	/// right, moving down 2 units per row. With 4 rewards, iTop = 2 * (3 / 2) = 2 and fOffset = (6
	/// - 2) / 10 = 0.4. Icons 0 and 1 land at x = -3.5 and 2.5 with y = 2, icons 2 and 3 at y = 0,
	/// and the container moves to y = -1.
	/// </summary>
	void SetRewardIcons()
	{
		int iTop = 2 * ((cRewardInfoList_.Count - 1) / 2);
		float fOffset = (6.0f - iTop) / 10.0f;
		
		cRewardIcons_.transform.localPosition = new Vector3(0.2f, (-1.0f) * ((cRewardInfoList_.Count - 1) / 2), -0.1f);
		
		for(int i = 0; i < cRewardInfoList_.Count; ++i)
		{
			RewardInfo cInfo = cRewardInfoList_[i];
			string sReward = string.Empty;
			switch(cInfo.eType_)
			{
			case MinorType.eGold:		sReward = "GoldIcon";	break;
			case MinorType.eCheese:		sReward = "Item1";		break;
			case MinorType.eSpider:		sReward = "Item2";		break;
			case MinorType.eHScissors:	sReward = "Item3";		break;
			case MinorType.eVScissors:	sReward = "Item4";		break;
			case MinorType.eXBomb:		sReward = "Item5";		break;
			case MinorType.eCrossBomb:	sReward = "Item6";		break;
			case MinorType.ePaint:		sReward = "Item7";		break;
			// Types with no icon here, such as ePin, are logged and skipped rather than failing
			// the Find below.
			default:
				{
					Debug.Log("Can't find object name");
					continue;
				}
			}
			
			GameObject cRewardObject = cRewardIcons_.transform.Find(sReward).gameObject;
			cRewardObject.SetActive(true);
			cRewardObject.transform.localScale = cRewardObject.transform.localScale.pXY(fOffset, fOffset);
			cRewardObject.transform.Find("Count").GetComponent<tk2dTextMesh>().text = cInfo.iValue_.ToString();
			// A single reward is placed at a fixed spot instead of in the two-column grid.
			if(cRewardInfoList_.Count == 1)
			{
				cRewardObject.transform.localPosition = new Vector3(-0.7f, 0.0f, -0.1f);
			}
			else
			{
				cRewardObject.transform.localPosition = new Vector3(i % 2 == 0 ? -3.1f - fOffset : 2.1f + fOffset, iTop - 2 * (i / 2), -0.1f);
			}
		}
	}
	
	void OnReceiveButtonClicked()
	{
		// bProcess_ stays true until the close tween completes, so a double tap cannot grant the
		// rewards twice.
		if(bProcess_)
			return;

		bProcess_ = true;
		
		if(MonoSingleton<StoreManager>.inst.BackBoard != null)
		{
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		}
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// The flag is stored both in PlayerPrefs, which Do checks, and in LormeroSocial.
		PlayerPrefs.SetInt("ReceiveRookieGift", 1);
		LormeroSocial.instance.SetValue("ReceiveRookieGift", "1", LocalOrOnline._Both);
		
		if(MonoSingleton<StoreManager>.inst.ChinaUI != null)
		{
			MonoSingleton<StoreManager>.inst.ChinaUI.GetComponent<ChinaUIScript>().Relocate();
		}
		
		// 보상 획득
		foreach(RewardInfo cInfo in cRewardInfoList_)
		{
			switch(cInfo.eType_)
			{
			case MinorType.eGold:		MonoSingleton<MoneyInfo>.inst.MoneyChange(cInfo.iValue_);			break;
			case MinorType.ePin:		MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.통핀, cInfo.iValue_);	break;
			case MinorType.eCheese:		MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.치즈, cInfo.iValue_);	break;
			case MinorType.eSpider:		MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.거미줄, cInfo.iValue_);	break;
			case MinorType.eHScissors:	MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.가위가로, cInfo.iValue_);	break;
			case MinorType.eVScissors:	MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.가위세로, cInfo.iValue_);	break;
			case MinorType.eCrossBomb:	MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.X폭탄, cInfo.iValue_);	break;
			case MinorType.eXBomb:		MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.십폭탄, cInfo.iValue_);	break;
			case MinorType.ePaint:		MonoSingleton<CurrentITEM>.inst.AddItem((int)ITEMtype.물감, cInfo.iValue_);	break;
			default:
				{
					break;
				}
			}
		}
		
		// 리스트 초기화.
		cRewardInfoList_.Clear();
		
		// Because the list was just cleared, any later claim would find no rewards to grant.
		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
		tween.setEase(LeanTweenType.easeInBack);
		tween.setUseEstimatedTime(true);
		tween.onComplete += () =>
		{
			cMainObject_.SetActive(false);
			bProcess_ = false;
		};
	}
}
