/*
 * Moves a tappable box along a curved path across the screen while it spins, for a box-tapping
 * mini game run by BoxGameManager. OnEnable picks a start height and side, mirrors it for the end
 * point and restarts the flight; Update moves the box until the flight time is used up. A tap
 * hides the box, spawns a particle effect, sometimes grants 10 coins, raises the manager's gauge,
 * and deactivates the box 0.2 s later; OnDisable restores its renderer and stops its tweens.
 */
using UnityEngine;
using System.Collections;

public class BoxEvent : MonoBehaviour
{
	public tk2dUIItem btn_Box;

	Vector3 vStartPos = Vector3.zero;
	Vector3 vEndPos = Vector3.zero;
	Vector3 vStartCenter = Vector3.zero;
	Vector3 vEndCenter = Vector3.zero;
	Vector3 vCenter = Vector3.zero;
	/// <summary>
	/// Flight duration in seconds, since Update divides the elapsed time by it: 2 s normally, 1.6 s
	/// on screens whose width-to-height ratio is 0.745 or more.
	/// </summary>
	float fSpeed = 2f;

	bool isMove = false;
	float fracComplete = 0f;

	// Use this for initialization
	void Start()
	{
		// Returns when a flight is already running, keeping the path that OnEnable set.
		if (isMove)
			return;

		vStartPos = transform.position;
		vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);
		vCenter = (vStartPos + vEndPos) * 0.5f;
		vCenter -= new Vector3(0f, 20f, 0f);

		vStartCenter = vStartPos - vCenter;
		vEndCenter = vEndPos - vCenter;

		fracComplete = 0f;
		isMove = true;

		LeanTween.rotateAround(gameObject, Vector3.back, 360f, Random.Range(1f, 3f)).setLoopClamp().setRepeat(-1);
	}

	void OnEnable()
	{
		btn_Box.OnDownUIItem += new System.Action<tk2dUIItem>(ClickBox);

		if ((1f * Screen.width) / (1f * Screen.height) >= 0.745f)
			fSpeed = 1.6f;

		int iRandPos = Random.Range(0, 2);
		// Start x is BoxGameManager's way times 22 and the end is mirrored across x = 0; the arc's
		// centre sits 20 units below their midpoint.
		vStartPos = new Vector3(MonoSingleton<BoxGameManager>.inst.way * 22f, Random.Range(-20f, 1f), 100);
		vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);
		vCenter = (vStartPos + vEndPos) * 0.5f;
		vCenter -= new Vector3(0f, 20f, 0f);

		vStartCenter = vStartPos - vCenter;
		vEndCenter = vEndPos - vCenter;

		fracComplete = 0f;
		isMove = true;

		if (!MonoSingleton<DataSave>.inst.b_SBGX)
			audio.Play();

		LeanTween.rotateAround(gameObject, Vector3.back, 360f, Random.Range(1f, 3f)).setLoopClamp().setRepeat(-1);
	}


	void OnDisable()
	{
		renderer.enabled = true;

		LeanTween.cancel(gameObject);

		isMove = false;
	}

	void ClickBox(tk2dUIItem source)
	{
		// A hidden renderer marks a box that was already tapped, so repeat taps do nothing.
		if (!source.renderer.enabled)
			return;

		isMove = false;

		btn_Box.renderer.enabled = false;

		Instantiate(MonoSingleton<BoxGameManager>.inst.Woodparticle, transform.position.pZ(-1), Quaternion.identity);

		// Random.Range(0, 100) gives 0..99, so values 0..30 (31 of 100) pay out coins.
		if (Random.Range(0, 100) <= 30)
		{
			MonoSingleton<BoxGameManager>.inst.CoinSound();

			MonoSingleton<MoneyInfo>.inst.MoneyChange(10);

			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(1, transform.position.sZ(MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z - 5.0f),
										  MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 5.0f));
		}

		MonoSingleton<BoxGameManager>.inst.GaugeUp();

		StartCoroutine(destroy());
	}

	IEnumerator destroy()
	{
		yield return new WaitForSeconds(0.2f);
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		if (!isMove)
			return;

		fracComplete += Time.deltaTime;
		// Slerp between the two centre offsets bends the path upward: for a start at (22, -5, 100)
		// the centre is (0, -25, 100), and halfway through both offsets have length about 29.7, so
		// the box passes near (0, 4.7, 100).
		transform.position = Vector3.Slerp(vStartCenter, vEndCenter, fracComplete / fSpeed);
		transform.position += vCenter;

		// Once the elapsed time passes fSpeed the flight ends and the box deactivates itself like
		// a tapped one.
		if (fracComplete > fSpeed)
		{
			isMove = false;
			StartCoroutine(destroy());
		}
	}
}
