/*
 * A static index shared by every instance restores the toggle group's selection across disable and
 * enable.
 */
using UnityEngine;
using Dong;

public class MissionBoardSellectImg : MonoBehaviour {

	public tk2dUIToggleButtonGroup ToggleGroup; 

	static int SelectNum = 0;

	void OnEnable() {
		ToggleGroup.SelectedIndex = SelectNum;
	}
	void OnDisable() {
		SelectNum = ToggleGroup.SelectedIndex;
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
