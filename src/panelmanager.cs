/*
 * Hides background cells listed by LevelManager in an 8-by-8 grid stored row by row in BGPanel.
 */
using UnityEngine;

public class panelmanager : MonoBehaviour {
	
	[SerializeField] public GameObject[] BGPanel;

	// Use this for initialization
	void Start () {

		// Each row is read as (flag, x, y). A flag of 1 hides cell x + y*8, so (1, 2, 3) hides
		// cell 26. Coordinates outside 0 to 7 match no loop value and are skipped.
		int[,] temp = MonoSingleton<LevelManager>.inst.LevelObject ();
		if (temp != null) {
			if(temp.Length!=0)
				for (int i=0;i<temp.Length/3;i++)
					if (temp[i,0]==1)
						for (int j=0;j<8;j++)
							if (temp[i,1]==j)
								for (int a=0;a<8;a++)
									if (temp[i,2]==a)
										BGPanel[j+a*8].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
