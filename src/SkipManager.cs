/*
 * Runs a popup that offers to skip the current stage for rubies. Awake finds the buttons and shows
 * the ruby price, and the click handlers are attached only while the component is enabled.
 */
using UnityEngine;

public class SkipManager : MonoBehaviour {

	public GameObject MainObject;
	public tk2dUIItem RubyButton ;
	public tk2dUIItem Exit ;
	public SysFontText RubyCount ;
	public SysFontText GoldCount ;
	
	void Awake()
	{
		MainObject = transform.FindChild("MainObject").gameObject;
		RubyButton = MainObject.transform.FindChild("RubyButton").GetComponent<tk2dUIItem>();
		Exit = MainObject.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>();

		if (MainObject.transform.FindChild("RubyButton/RubyCount/Text") != null)
		{
			RubyCount = MainObject.transform.FindChild("RubyButton/RubyCount/Text").GetComponent<SysFontText>();
			// The price is read once in Awake, indexed by the current stage number.
			RubyCount.Text=System.Convert.ToString(MonoSingleton<GameManager1>.inst._SkipRubyTable[MonoSingleton<LevelManager>.inst.Stage()]);
		}
	}

	void OnEnable()
	{
		RubyButton.OnClick +=RubyEvent;
		Exit.OnClick +=ExitEvent;
	}

	void OnDisable()
	{
		RubyButton.OnClick -=RubyEvent;
		Exit.OnClick -=ExitEvent;
	}

	void RubyEvent()
	{
		DataSave.inst.ClickaudioPlay();

		GameManager1.inst.StartCoroutine(GameManager1.inst.FailNextBtn("Ruby"));
	}

	void ExitEvent()
	{
		DataSave.inst.ClickaudioPlay();

		// Only MainObject is hidden, so this component stays enabled and its handlers stay
		// attached.
		MainObject.SetActive(false);
	}
}
