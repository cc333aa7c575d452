/*
 * Shows DataSave.BuyCloth as digit sprites named by digit plus "y", with the ones digit at index
 * 0. On level 1 only the first sprite is shown, and its sprite is left as set. Otherwise the
 * number of active sprites matches the value's width.
 */
using UnityEngine;

public class Playmoney : MonoBehaviour {

	public tk2dSprite[] PlayMoney;		
	
	// Use this for initialization
	void Start () {

		int Money = MonoSingleton<DataSave>.inst.BuyCloth;
		if (MonoSingleton<LevelManager>.inst.Level() ==1)
		{
			for (int i=0;i<PlayMoney.Length;i++)
				PlayMoney[i].gameObject.SetActive(false);

			PlayMoney[0].gameObject.SetActive(true);
		}

		else
		{
			for (int i=0;i<PlayMoney.Length;i++)
				PlayMoney[i].gameObject.SetActive(true);

			// Below 1000, three digits always show, with leading zeros: 45 displays as 0, 4, 5.
			if (Money <1000)
			{
				for (int i=3;i<PlayMoney.Length;i++)
					PlayMoney[i].gameObject.SetActive(false);
				
				PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(Money/100+"y");
				PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(Money/10%10+"y");
				PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(Money%10+"y");
			}

			else if (Money <10000)
			{
				// For 4520, sprites 3 to 0 become 4, 5, 2, 0, and sprites from index 4 on are
				// hidden.
				for (int i=4;i<PlayMoney.Length;i++)
					PlayMoney[i].gameObject.SetActive(false);
				
				PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(Money/1000+"y");
				PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(Money/100%10+"y");
				PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(Money/10%10+"y");
				PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(Money%10+"y");
			}
			
			else if (Money <100000)
			{
				// This branch needs at least six sprites. Values of 100000 or more match no
				// branch, so all sprites stay active with their previous ids.
				PlayMoney[5].gameObject.SetActive(false);
				
				PlayMoney[4].spriteId = PlayMoney[4].GetSpriteIdByName(Money/10000+"y");
				PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(Money/1000%10+"y");
				PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(Money/100%10+"y");
				PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(Money/10%10+"y");
				PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(Money%10+"y");
			}
		}


		}

	
	// Update is called once per frame
	void Update () {
		

	}

}
