/*
 * Shows DataSave.SelectMoney as five digit sprites named by digit plus "y", with the ones digit at
 * index 0, and can count the shown amount down to zero. OnEnable reads the amount and sets which
 * digits are visible; CountDown starts the drain, and OnDisable stops it.
 */
using UnityEngine;
using System.Collections;

public class SellMoney : MonoBehaviour {

	public tk2dSprite[] Money; 
	int GetMoney;

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Reads the amount each time the panel is enabled; sprites 3 and 4 are switched on or off here
	/// to match its width.
	/// </summary>
	void OnEnable() {
		// Reading the value again on each enable also restores the amount after an earlier
		// countdown drained the local copy.
		GetMoney = MonoSingleton<DataSave>.inst.SelectMoney;
		Money [1].gameObject.SetActive(true);
		Money [2].gameObject.SetActive(true);
		Money [0].spriteId = Money [0].GetSpriteIdByName (GetMoney % 10 + "y");
		Money [1].spriteId = Money [1].GetSpriteIdByName (GetMoney / 10 % 10 + "y");
		Money [2].spriteId = Money [2].GetSpriteIdByName (GetMoney / 100 % 10 + "y");

		// Only sprites 3 and 4 depend on the width; the lower three digits always show, so 7
		// displays as 0, 0, 7.
		Money [3].gameObject.SetActive(GetMoney >= 1000);
		if (GetMoney >= 1000) {
			Money [3].spriteId = Money [3].GetSpriteIdByName (GetMoney / 1000 % 10 + "y");
		}
		
		Money [4].gameObject.SetActive(GetMoney >= 10000);
		if (GetMoney >= 10000) {
			Money [4].spriteId = Money [4].GetSpriteIdByName (GetMoney / 10000 % 10 + "y");
		}
	}

	public void CountDown(){
		StartCoroutine ("CoinDown");
	}

	void OnDisable(){

		StopCoroutine("CoinDown");
	}

	IEnumerator CoinDown(){

		// Each step takes a twentieth of the starting amount, at least 1. For 250 the step is 12:
		// after 20 steps 10 is left, and the 21st step clamps to 0, so the drain takes about 1.05
		// s.
		int Persent = Mathf.Max(1, GetMoney/20);

		while (GetMoney >0)
		{
			GetMoney -= Persent;
			if (GetMoney < 0)
				GetMoney = 0;
			yield return new WaitForSeconds(0.05f);

			// The value is lowered before the wait, and the display catches up afterwards, hiding
			// sprites as the digit count shrinks.
			if (GetMoney.ToString().Length < 5)
				Money[4].gameObject.SetActive (false);
			if (GetMoney.ToString().Length < 4)
				Money[3].gameObject.SetActive (false);
			if (GetMoney.ToString().Length < 3)
				Money[2].gameObject.SetActive (false);
			if (GetMoney.ToString().Length < 2)
				Money[1].gameObject.SetActive (false);
			// A single digit hides every sprite except index 0; this also covers the final 0.
			if (GetMoney.ToString().Length == 1)
				for (int i=1;i<Money.Length;i++)
					Money[i].gameObject.SetActive (false);


			Money[0].spriteId = Money[0].GetSpriteIdByName(GetMoney%10+"y");
			Money[1].spriteId = Money[1].GetSpriteIdByName(GetMoney/10%10+"y");
			Money[2].spriteId = Money[2].GetSpriteIdByName(GetMoney/100%10+"y");
			Money[3].spriteId = Money[3].GetSpriteIdByName(GetMoney/1000%10+"y");
			Money[4].spriteId = Money[4].GetSpriteIdByName(GetMoney/10000%10+"y");
			
		}
	}
}
