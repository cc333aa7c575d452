/*
 * Fills a card screen's labels when it starts. The money text comes from DataSave.BattingMoney and
 * the Gop label from DataSave.CardLevel, each only if its child object exists.
 */
using UnityEngine;
using System;

public class ChinaCardMoney : MonoBehaviour {
	
	public SysFontText BattingMoney;
	public tk2dTextMesh Gop;
	
	void Start () {
		if(transform.FindChild("MONEY/CurrentMoney/TEXT") != null) {
			BattingMoney = transform.FindChild("MONEY/CurrentMoney/TEXT").GetComponent<SysFontText>();
			BattingMoney.Text =Convert.ToString(MonoSingleton<DataSave>.inst.BattingMoney);
		}
		
		if(transform.FindChild("Gop") != null) {
			Gop = transform.FindChild("Gop").GetComponent<tk2dTextMesh>();
			// Card levels other than easy, normal and hard leave the Gop text unchanged.
			switch(MonoSingleton<DataSave>.inst.CardLevel){
				case "easy" :
					Gop.SetText("1:5");
				break;
				case "normal" :
					Gop.SetText("2");
				break;
				case "hard" :
					Gop.SetText("3");
				break;
			}
		}
	}
}
