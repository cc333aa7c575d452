using UnityEngine;

public class GoldPinUnlock : MonoBehaviour {

	public int UnLockPrice;
	bool LockBtn;
	// Use this for initialization
	void Start () {
		// A saved value other than 0 means this button was already unlocked, so it is removed; a
		// key never saved reads as an empty string.
		if (int.TryParse(LormeroSocial.instance.GetValue(gameObject.name,LocalOrOnline._Both), out int unlocked) && unlocked!=0)
			Destroy(gameObject);
	}
	
	/// <summary>
	/// The LockBtn flag makes later taps do nothing during the half second before the object is
	/// destroyed.
	/// </summary>
	void BtnLock()
	{
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
			audio.Play ();
		if(LockBtn)
			return;	
		else if (MonoSingleton<DataSave>.inst.GoldPinNumber >= UnLockPrice) {
			LockBtn = true;
			// The unlock is stored both in PlayerPrefs and through LormeroSocial under the object's
			// name, so names must be unique.
			PlayerPrefs.SetInt (gameObject.name, 1);
			LormeroSocial.instance.SetValue(gameObject.name,"1",LocalOrOnline._Both);

			if(UnLockPrice != 0){
				MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange (-UnLockPrice);
				// More pins fly for larger prices, e.g. a price of 20 flies 20 pins.
				MonoSingleton<GoldPinInfo>.inst.GoldPinMove (10 + UnLockPrice / 2,
			                                                     MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position,
			                                                     new Vector3 (0f, -7f, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.z));			
			}
			Instantiate (Resources.Load ("paper"), transform.position.sXYZ (-5f, 5f, -25f), Quaternion.identity);
			Instantiate (Resources.Load ("paper"), transform.position.sXYZ (5f, 0f, -25f), Quaternion.identity);
			Instantiate (Resources.Load ("paper"), transform.position.sXYZ (0f, -5f, -25f), Quaternion.identity);
			Destroy (gameObject,0.5f);
		} else {
			MonoSingleton<DataSave>.inst.GoldPinPopUp();
		}
	}
}
