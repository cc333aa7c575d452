/*
 * Each enable loads the StarBoard prefab from Resources and attaches a new copy under this object,
 * offset via sXZ and scaled to 0.9.
 */
using UnityEngine;

public class SuccessTextSetting : MonoBehaviour {

	public tk2dTextMesh SuccessText;
	public GameObject StarBoard;
	string[] Text = new string[7];

	void OnEnable() {
		StarBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
		StarBoard.transform.parent = transform;
		StarBoard.transform.localPosition = Vector3.zero.sXZ(5.5f, -1);
		StarBoard.transform.localScale = new Vector3 (0.9f, 0.9f, 1);
	}
}
