using UnityEngine;

public class RunwayManager : MonoBehaviour {

	public GameObject MainObject;
	public tk2dUIItem OK ;
	public tk2dUIItem Exit ;
	
	void Awake()
	{
		MainObject = transform.FindChild("MainObject").gameObject;
		OK = MainObject.transform.FindChild("OkButton").GetComponent<tk2dUIItem>();
		Exit = MainObject.transform.FindChild("CloseButton").GetComponent<tk2dUIItem>();
	}

	void OnEnable()
	{
		OK.OnClick +=OKEvent;
		Exit.OnClick +=ExitEvent;
	}

	void OnDisable()
	{
		OK.OnClick -=OKEvent;
		Exit.OnClick -=ExitEvent;
	}
	
	/// <summary>
	/// Hiding MainObject leaves this component enabled. The handlers attached in OnEnable
	/// therefore stay hooked.
	/// </summary>
	void OKEvent()
	{
		DataSave.inst.ClickaudioPlay();

		MainObject.SetActive(false);
	}

	void ExitEvent()
	{
		DataSave.inst.ClickaudioPlay();

		MainObject.SetActive(false);
	}
}
