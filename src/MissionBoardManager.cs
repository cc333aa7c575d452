using UnityEngine;

/// <summary>
/// The album board of the Store. The first five albums are open; each unlock bought in the
/// StageOpen popup opens the next one and raises LockCount, which is read back here. Child 0 of
/// each StageAlbum entry is its lock cover; the cover of the next locked album opens the popup.
/// </summary>
public class MissionBoardManager : MonoSingleton<MissionBoardManager>
{
	const int FreeAlbums = 5;

	public GameObject[] StageAlbum;
	public int[] OpenRubyTable;
	public int[] OpenMoneyTable;
	public GameObject StageOpen;
	public GameObject BlackBG;
	public GameObject StageObject;
	public int AlbumName;
	public int LockCount;
	public bool b_MissionStageOn;

	void OnEnable()
	{
		LockCount = PlayerPrefs.GetInt("LockCount", 0);
		for (int i = 0; i < StageAlbum.Length; i++)
		{
			GameObject cCover = StageAlbum[i].transform.GetChild(0).gameObject;
			cCover.SetActive(i >= FreeAlbums + LockCount);
			tk2dUIItem cButton = cCover.GetComponent<tk2dUIItem>();
			if (cButton != null)
				cButton.OnClick -= NextAlbumPopup;
			if (cButton != null && i == FreeAlbums + LockCount)
				cButton.OnClick += NextAlbumPopup;
		}
	}

	void NextAlbumPopup()
	{
		StageOpenPopup(FreeAlbums + LockCount);
	}

	public void StageOpenPopup(int iAlbum)
	{
		AlbumName = iAlbum;
		BlackBG.SetActive(true);
		StageOpen.SetActive(true);
		StageOpen.GetComponent<StageOpenManager>().OpenPopup();
	}

	/// <summary>
	/// Closes the popup. After an unlock (b_MissionStageOn) the opened album's stages are shown as
	/// StageObject until the back key closes them.
	/// </summary>
	public void StageOpenExit()
	{
		StageOpen.SetActive(false);
		if (b_MissionStageOn)
		{
			StageObject = Instantiate(Resources.Load("Stage" + (AlbumName + 1))) as GameObject;
			StageObject.transform.parent = transform;
			OnEnable();
		}
		else
		{
			BlackBG.SetActive(false);
		}
	}

	/// <summary>
	/// The tutorial's last unlock step: closes what the unlock opened.
	/// </summary>
	public void Tuto_StageOpen()
	{
		StageOpen.SetActive(false);
		if (StageObject != null)
			Destroy(StageObject);
		StageObject = null;
		b_MissionStageOn = false;
		BlackBG.SetActive(false);
	}
}
