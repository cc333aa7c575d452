/*
 * Shows a tutorial hint by scale while the level-up text is showing, until the "stage1-0"
 * preference becomes nonzero.
 */
using UnityEngine;

public class SELLINFOTUTO : MonoBehaviour {

	bool b_SetActive=false;
	void Start () {
		if (PlayerPrefs.GetInt("stage1-0" ,0) !=0)
		{
			Destroy(gameObject);

		}

	}

	void Update ()
	{
		
		if (MonoSingleton<GameManager1>.inst.LevelUpText.activeSelf)
		{
			if (PlayerPrefs.GetInt ("stage1-0" ,0)==0 && !b_SetActive)
			{
				// Scaling instead of deactivating keeps the object active, so Update keeps
				// polling.
				transform.localScale =Vector3.one;
				b_SetActive=true;
			}
		}	
		else
		{
			if (b_SetActive)
			{
				transform.localScale =Vector3.zero;
				b_SetActive=false;
			}
		}



	}
}
