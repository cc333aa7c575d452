/*
 * Shows the stored item counts and localized descriptions for a toggle group of item buttons, and
 * marks the selected button with a star and a larger scale. The counts are read from the same
 * "ITEM" plus index PlayerPrefs keys that CurrentITEM and the buy boards write.
 */
using UnityEngine;

public class ItemBoardManager : MonoSingleton<ItemBoardManager>
{
	public tk2dTextMesh[] m_CurrentItemText;
	public int[] m_CurrentItemCount;
	public ItemBuyBoard m_ItemBuyBoard;
	public tk2dTextMesh[] m_ItemInfoText;
	public tk2dUIToggleButtonGroup m_ToggleGroup;
	public Transform m_Star;
	
	public SysFontText[] m_ItemInfoSysFont;
	// Use this for initialization
	void OnEnable () {
		m_CurrentItemCount = new int[m_CurrentItemText.Length];
		// m_ItemInfoSysFont is read with the same index, so it must be at least as long as
		// m_CurrentItemText.
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM"+i,0);
			m_CurrentItemText[i].SetText(""+m_CurrentItemCount[i]);
			
			print("ITEMINFO_"+i);
			m_ItemInfoSysFont[i].Text = BraroRa.Lang.Get("ITEMINFO_"+i);
			m_ItemInfoSysFont[i].FontSize = 40;
		}
		
		OriScale();
	}
	
	void StarMove()
	{
		// The star is re-parented under the selected button and sits at its local origin, 0.01
		// nearer on z.
		m_Star.parent = m_ToggleGroup.ToggleBtns[m_ToggleGroup.SelectedIndex].transform;
		m_Star.localPosition = Vector3.zero.pZ(-0.01f);
	}
	
	public void ChangeCount()
	{
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM"+i,0);
			m_CurrentItemText[i].SetText(""+m_CurrentItemCount[i]);
		}
	}
	public void SaveItem()
	{
		for(int i=0; i<m_CurrentItemText.Length; i++)
		{
			PlayerPrefs.SetInt("ITEM"+i, m_CurrentItemCount[i]);

			LormeroSocial.instance.SetValue("ITEM"+i,m_CurrentItemCount[i].ToString(),LocalOrOnline._Both); 
		}
		
		ChangeCount();
	}
	
	void ItemTween()
	{
		m_Star.position = m_ToggleGroup.ToggleBtns[m_ToggleGroup.SelectedIndex].transform.position.pZ
		(-0.01f);
		
		// The selected button pulses to 0.9 scale over 0.1 seconds, ping-ponging with a repeat of
		// 2, and then calls OriScale.
		LeanTween.scale(m_ToggleGroup.ToggleBtns[m_ToggleGroup.SelectedIndex].gameObject,
			new Vector3(0.9f, 0.9f, 1.0f),0.1f)
		.setLoopPingPong().setRepeat(2).setUseEstimatedTime(true).setOnComplete(OriScale);
	}
	
	void OriScale()
	{
		for( int i = 0; i < m_ToggleGroup.ToggleBtns.Length; ++i )
		{
			// Buttons that are still tweening keep their scale; the selected button is always set
			// to 1.2.
			if(LeanTween.isTweening(m_ToggleGroup.ToggleBtns[i].gameObject) == false)
			{
				 m_ToggleGroup.ToggleBtns[i].transform.localScale = Vector3.one;
			}
		}
		
		m_ToggleGroup.ToggleBtns[m_ToggleGroup.SelectedIndex].gameObject.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
	}
}
