using UnityEngine;
using System.Collections;

/// <summary>
/// Shows up to three stars, held in children named "0", "1" and "2".
/// </summary>
public class StarManager : MonoBehaviour {

	public GameObject[] p_Star = new GameObject[3];
	
	int i_Moves;
	int i_StarCount;
	void Awake()
	{
		for (int i=0;i<p_Star.Length;i++)
		{
			p_Star[i]=transform.FindChild(System.Convert.ToString(i)).gameObject;
		}
	}

	/// <summary>
	/// Level is 1-based and the stored star index is 0-based. A stored count above p_Star.Length
	/// would run past the array.
	/// </summary>
	public void StarOn(int Level)
	{		
		i_StarCount =DataSave.inst.GetStarCount(Level-1);

		if(i_StarCount != 0)
		{  
			for (int i=0;i<i_StarCount;i++)
			{
				p_Star[i].transform.localScale=Vector3.one;
			}
		}
	}

	void OnEnable()
	{
		if (Application.loadedLevelName =="Store")
		{
			int Level =MonoSingleton<LevelManager>.inst.Level(); 
			
			// The count check keeps index Level-1 inside the saved star info.
			if ( MonoSingleton<StoreManager>.inst.MissionBuyBoard.activeSelf  && DataSave.inst.GetStarInfoCount() > Level -1)
			{
				i_StarCount =DataSave.inst.GetStarCount(Level-1);
				
				if(i_StarCount != 0)
				{  
					for (int i=0;i<i_StarCount;i++)
					{
						p_Star[i].transform.localScale=Vector3.one;
					}
				}
			}		
		}

		else
		{
			i_Moves = GameManager1.inst.m_moveCheck.MoveCount;
			// 6 or more moves gives 3 stars and 3 to 5 gives 2. Anything lower, including 0, gives
			// 1.
			if (i_Moves >= 6)i_StarCount = 3;
			else if (i_Moves >= 3) i_StarCount = 2;
			else i_StarCount = 1;
			
			StartCoroutine("StarEventOn");
		}

	}

	
	void OnDisable()
	{
		// Every disable destroys this widget, so each result needs a fresh instance. That ends the
		// star animation too, so the flag it holds in the game scenes is released here.
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
			DataSave.inst.b_BuyShopping=false;
		Destroy(gameObject);
	}

	IEnumerator StarEventOn()
	{
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
		{
			// The flag is held during the animation in the game scenes. The reset at the end only
			// runs if the coroutine finishes; a disable on the way releases it in OnDisable.
			DataSave.inst.b_BuyShopping=true;
		}
		
		yield return new WaitForSeconds(.1f);
		
		for(int i = 0 ; i <i_StarCount ; i++)
		{
			// The first argument is 3.5*i-3.5, giving -3.5, 0 and 3.5 for stars 0 to 2.
			p_Star[i].transform.localPosition = Vector3.zero.sXZ(3.5f*i-3.5f,-.1f);
			
			LeanTween.scale(p_Star[i],Vector3.one*1.6f,0.3f); 
			LeanTween.rotateAround(p_Star[i],Vector3.back,360,0.5f); // 별 보여줌
			
			yield return new WaitForSeconds(.3f);
			
			Instantiate(Resources.Load("runwayParticle"),p_Star[i].transform.position.pZ(-2f), Quaternion.identity);
			LeanTween.scale(p_Star[i],Vector3.one*1f,0.1f);
			
			yield return new WaitForSeconds(.2f);
			
			// The 0.5 s spin may not have finished, so it is cancelled and each star is reset to
			// upright, scale 1, in its slot.
			LeanTween.cancel(p_Star[i]);
			p_Star[i].transform.localRotation = Quaternion.identity;
			p_Star[i].transform.localPosition = Vector3.zero.sXZ(3.5f*i-3.5f,-.1f);
			p_Star[i].transform.localScale = Vector3.one;
		}
		
		yield return new WaitForSeconds(.3f);
		
		if (Application.loadedLevelName == "GameScene"  || Application.loadedLevelName == "GameScene2")
		{
			DataSave.inst.b_BuyShopping=false;
		}
	}
}
