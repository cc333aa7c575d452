using UnityEngine;
using System.Collections;

/// <summary>
/// First-purchase gift: one of each shop item, offered once after the first ruby purchase, guarded
/// by the "Received" flag of the "FirstBuyData" PlayerPref.
/// </summary>
public class FirstBuyScript : MonoBehaviour
{
	protected GameObject cMainObject_;
	protected bool bProcess_;

	void Awake()
	{
		cMainObject_ = transform.Find("MainObject").gameObject;
		cMainObject_.transform.localScale = Vector3.zero;
		cMainObject_.SetActive(false);
	}

	Hashtable FirstBuyData()
	{
		return BraroRa.JSON.JsonDecode(PlayerPrefs.GetString("FirstBuyData", "{}")) as Hashtable;
	}

	public void Do()
	{
		Hashtable cData = FirstBuyData();
		if (cData == null || !cData.ContainsKey("Received") || System.Convert.ToBoolean(cData["Received"].ToString()))
			return;

		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		cMainObject_.SetActive(true);

		LTDescr tween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
		tween.setEase(LeanTweenType.easeOutBack);
		tween.setUseEstimatedTime(true);
	}

	void OnReceiveButtonClicked()
	{
		// Blocks repeat taps during the close tween, so the items cannot be granted twice.
		if (bProcess_)
			return;

		bProcess_ = true;
		MonoSingleton<DataSave>.inst.ClickaudioPlay();

		Hashtable cData = FirstBuyData();
		cData["Received"] = true;
		string sJSON = BraroRa.JSON.JsonEncode(cData);
		PlayerPrefs.SetString("FirstBuyData", sJSON);
		LormeroSocial.instance.SetValue("FirstBuyData", sJSON, LocalOrOnline._Both);

		for (int i = (int)ITEMtype.치즈; i <= (int)ITEMtype.물감; i++)
			MonoSingleton<CurrentITEM>.inst.AddItem(i, 1);

		if (MonoSingleton<StoreManager>.inst.ChinaUI != null)
			MonoSingleton<StoreManager>.inst.ChinaUI.GetComponent<ChinaUIScript>().Relocate();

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
