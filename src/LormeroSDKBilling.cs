/*
 * Forwards Unity C# calls to methods on the current Android activity, covering billing,
 * leaderboards, screenshot sharing and other platform features. Each method gets the UnityPlayer
 * class, reads its static currentActivity, calls one Java method by name with its arguments in
 * order, and disposes both Java handles through using blocks. No state is kept between calls, so
 * the Java activity must define each named method with matching parameter types, order and return
 * type.
 */
using UnityEngine;

public class LormeroSDKBilling
{
	static LormeroSDKBilling m_instance;
	public LormeroSDKBilling ()
	{

	}
	
	/// <summary>
	/// Creates the shared object on first read and returns that same object afterwards; the
	/// constructor is public, so other instances can still be made.
	/// </summary>
	public static LormeroSDKBilling instance {
		get {
			if (m_instance == null) {
				m_instance = new LormeroSDKBilling ();
			}
			return m_instance;
		}
	}


	void Start ()
	{
		m_instance = this;
	}
	
	//initialize sdk
	public void InitializeApp (string ANYSDK_appKey,
			    string ANYSDK_appSecret,
			    string ANYSDK_privateKey,
			    string ANYSDK_authLoginURL,
			    string MM_appID,
			    string MM_appKey,
			    string Company_name,
			    string QAPhone_number,
			    string APP_name)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				
				Debug.Log ("Quametor Unity : real init");
				
				// The nine strings are passed by position, so the Java OnInit must take nine
				// string parameters in exactly this order.
				javaObj.Call ("OnInit",
						ANYSDK_appKey, 
						ANYSDK_appSecret, 
						ANYSDK_privateKey, 
						ANYSDK_authLoginURL,
						MM_appID,
						MM_appKey,
						Company_name,
						QAPhone_number,
						APP_name);
				
				Debug.Log ("Quametor Unity : init finished");
			}
		}
	}

	public void DoBilling (string Product_Id, 
				string vaccode_Ext, 
				string Product_Name, 
				string Product_Price,
				string callbackGameObject,
				string callbackFunc)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				// The callback object and function names go to OnBuy as plain strings, and this
				// method reports no purchase result itself.
				javaObj.Call("OnBuy", 
						Product_Id, 
						vaccode_Ext,
						Product_Name,
						Product_Price,
						callbackGameObject,
						callbackFunc);
			}
		}
	}

	public bool CheckActivate (string ProductID)
	{
		bool OutPut = false;

		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				// Call<bool> needs the Java method to return a boolean; the initial false is only
				// returned if that call completes and yields false.
				OutPut = javaObj.Call<bool> ("CheckingItemActivate", ProductID);	
			}
		}

		return OutPut;
	}

	public void ShowMoreGames ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				javaObj.Call ("viewMoreGames");	
			}
		}
	}

	public bool IsMusicEnabled ()
	{
		bool OutPut;

		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				OutPut = javaObj.Call<bool> ("isMusicEnabled");
			}
		}

		return OutPut;
	}

	public void ExitWithUI ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				javaObj.Call ("exitGame");
			}
		}
	}

// ====================== Leader Board ======================

	public void InitLeaderboard (string key, string secret, string appId)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				// Key, secret and app id are forwarded unchanged, in this order.
				javaObj.Call ("Leaderboard_init", key, secret, appId);
			}
		}
	}

	public void ShowLeaderboard ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				javaObj.Call ("Leaderboard_show");
			}
		}
	}

	public void Leaderboard_setscore (int score)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				// The score is passed as a Java int.
				javaObj.Call ("Leaderboard_SetScore", score);
			}
		}
	}
	
	public void Share_Screenshot ()
	{
		// On Android a relative name given to CaptureScreenshot is placed under
		// persistentDataPath, so this full path names the same file and is what the Java side
		// receives.
		string _path = Application.persistentDataPath + "/ShareScreenShot.png";
		Application.CaptureScreenshot ("ShareScreenShot.png");
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				javaObj.Call ("screenShotShare", _path);
			}
		}
	}
	
	public ChinaMobileType CheckMobileType()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				// The int from CheckMobile is cast with no range check, so a number with no named
				// ChinaMobileType member still comes back as that enum type.
				return (ChinaMobileType)javaObj.Call<int> ("CheckMobile");
			}
		}
	}
	
	public void ShowAboutUs()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (var javaObj = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				javaObj.Call ("AboutUs");
			}
		}
	}
}
