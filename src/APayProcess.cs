/*
 * Bridges the game to a native billing library on Android: each method fetches the current Unity
 * activity through JNI and hands its raw handle to an exported native function. A purchase starts
 * in Billing, which stores the caller's delegate and item index and then asks the native side to
 * pay. The native side reports back by sending a message, by name, to OnBillingResult on this
 * GameObject. That handler reads the stored delegate and index, so a second Billing call made
 * before the result arrives replaces both. Awake initialises the native library, while the static
 * instance is only set later, in Start.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;


public class APayProcess : MonoBehaviour 
{
    
    /// <summary>
    /// Set in Start, so instance stays null for any other script that reads it in its own Awake
    /// before this component starts.
    /// </summary>
    private static APayProcess m_instance;

    /// <summary>
    /// Delegate for the pending purchase, set by Billing and cleared by OnBillingResult after each
    /// result.
    /// </summary>
    protected LormeroSDKCallback cBillingCallback_;


    /// <summary>
    /// Each import takes the activity's raw JNI object handle as its first argument.
    /// </summary>
    [DllImport("libsfunityoffline")]
    private static extern void onInit(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern void onExit(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern void onExitWithUI(IntPtr context);

    /// <summary>
    /// gameObject and runtimeScriptMethod name the Unity object and method that the native side
    /// sends the result string to.
    /// </summary>
    [DllImport("libsfunityoffline")]
    private static extern void pay(IntPtr context, string id, string gameObject, string runtimeScriptMethod);

    [DllImport("libsfunityoffline")]
    private static extern int isPaid(IntPtr context, string id);

    [DllImport("libsfunityoffline")]
    private static extern void viewMoreGames(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern int isMusicEnabled(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern void onPause(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern void onResume(IntPtr context);

    [DllImport("libsfunityoffline")]
    private static extern void setPaid(IntPtr context, string id);

    /// <summary>
    /// Item index of the pending purchase, passed back to the delegate as text on success.
    /// </summary>
    private int ProcessIdx;

    public delegate void LormeroSDKCallback(string sResult);

    public static APayProcess instance
    {
        get
        {
            return m_instance;
        }
    }

    void Start()
    {
        m_instance = this;
    }

    void Awake()
    {
        // Initialisation is skipped off Android, where there is no current Unity player activity
        // to fetch.
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject context = jo.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    onInit(context.GetRawObject());
                }
            }
        }
    }

    /// <summary>
    /// Example: iItemIdx 3 gives Product_Id "3", and on a successful payment the delegate receives
    /// "3".
    /// </summary>
    public void Billing(int iItemIdx, LormeroSDKCallback cBillingCallback)
    {
        cBillingCallback_       = cBillingCallback;
        ProcessIdx              = iItemIdx;
        DoBilling(iItemIdx.ToString("D"), "0", iItemIdx.ToString(), "2",
            this.gameObject.name, "OnBillingResult");
    }

    void OnBillingResult(string result)
    {
        // The native side reports the status as a decimal integer string.
        int payStatus = Int32.Parse(result);


        // Only status 0 counts as paid; any other value drops the delegate without invoking it.
        if (payStatus == 0)
        {
            cBillingCallback_(ProcessIdx.ToString());
        }

        cBillingCallback_ = null;
    }

    /// <summary>
    /// The activity is fetched fresh on each call, and the using blocks dispose the JNI wrappers
    /// once pay returns.
    /// </summary>
    public void DoBilling(string Product_Id,
        string vaccode_Ext,
        string Product_Name,
        string Product_Price,
        string callbackGameObject, string callbackFunc)
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject context = jo.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                pay(context.GetRawObject(), Product_Id, callbackGameObject, callbackFunc);
            }
        }

    }

    public void ShowMoreGames()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject context = jo.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                viewMoreGames(context.GetRawObject());
            }
        }
    }

    public bool IsMusicEnabled()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject context = jo.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                int isEnabled = isMusicEnabled(context.GetRawObject());
                // Only 1 means enabled; any other value returned by the native side reads as
                // disabled.
                if (isEnabled == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    public void ExitWithUI()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject context = jo.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                onExitWithUI(context.GetRawObject());
            }
        }
    }

    /// <summary>
    /// Returns a constant value whatever the device.
    /// </summary>
    public ChinaMobileType CheckMobileType()
    {
        return ChinaMobileType.CHINAMOBILE_MM;
    }
}
