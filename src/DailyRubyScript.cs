/*
 * Shows a 75-ruby daily bonus popup at most once per day while the current UTC time lies inside
 * the window stored in DataSave. Start decides whether to show it and stamps the update time. The
 * OK handler grants the rubies, plays the ruby animation and shrinks the popup.
 */
using UnityEngine;

public class DailyRubyScript : MonoBehaviour {
	/// <summary>
	/// Sets both the displayed count and the grant; the animation uses 75 / 10 = 7 rubies because
	/// of integer division.
	/// </summary>
	protected int iDailyRuby_ = 75;

	void Awake() {
		gameObject.transform.localScale = Vector3.zero;
		transform.Find ("OkButton").GetComponent<tk2dUIItem> ().OnClick += OnOkButtonClicked;
		transform.Find ("Bonus/Count").GetComponent<tk2dTextMesh> ().text = iDailyRuby_.ToString ();
	}

	void Start() {
		System.DateTime cUtcNow = BraroRa.Time.GetCurrentUTC ();

		// Shows only if today's day-of-year differs from the last stamp, now lies after the start
		// time and before the expiry, and now is later than the last stamp.
		if (cUtcNow.DayOfYear != MonoSingleton<DataSave>.inst.tDailyRubyUpdate_.DayOfYear &&
			cUtcNow.CompareTo(MonoSingleton<DataSave>.inst.tDailyRubyStart_) > 0 &&
			cUtcNow.CompareTo(MonoSingleton<DataSave>.inst.tDailyRubyExpire_) < 0 &&
			cUtcNow.CompareTo(MonoSingleton<DataSave>.inst.tDailyRubyUpdate_) > 0) {

			// The stamp is set when the popup is shown, before OK is pressed.
			MonoSingleton<DataSave>.inst.tDailyRubyUpdate_ = cUtcNow;
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive (true);
			LTDescr cTween = LeanTween.scale (gameObject, Vector3.one, 0.3f);
			cTween.setDelay (0.5f);
			cTween.setEase (LeanTweenType.easeOutBack);
			cTween.setUseEstimatedTime (true);
		}
	}

	void Update() {
	}

	bool CheckTime(ref string rErrMsg) {
		bool retVal = false;

		return retVal;
	}

	void OnOkButtonClicked() {
		// Unsubscribing first makes any later click do nothing, so the reward is granted only
		// once.
		transform.Find ("OkButton").GetComponent<tk2dUIItem> ().OnClick -= OnOkButtonClicked;
		MonoSingleton<DataSave>.inst.ClickaudioPlay ();
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive (false);

		MonoSingleton<DataSave>.inst.SaveDailyRubyInfo ();
		MonoSingleton<RubyInfo>.inst.RubyChange (iDailyRuby_, false);
		MonoSingleton<RubyInfo>.inst.RubyMove (iDailyRuby_ / 10,
			gameObject.transform.position, 
			MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ (gameObject.transform.position.z - 5.0f));

		LTDescr cTween = LeanTween.scale (gameObject, Vector2.zero, 0.3f);
		cTween.setDelay (0.5f);
		cTween.setEase (LeanTweenType.easeInBack);
		cTween.setUseEstimatedTime (true);
	}
}
