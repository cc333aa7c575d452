using UnityEngine;

public class AppJumpManager
{
    private static AndroidJavaObject _plugin;

    // 무조건 한번 호출한다.
    static AppJumpManager()
    {
        // On other platforms _plugin stays null, so every method below checks the platform again
        // before using it.
        if (Application.platform != RuntimePlatform.Android) return;

        using (AndroidJavaClass jc = new AndroidJavaClass("com.appjump.AppJumpActivity"))
        {
            // The Java side exposes a static singleton; the class handle is disposed but the
            // returned instance is kept.
            _plugin = jc.CallStatic<AndroidJavaObject>("instance");
        }
    }

    /// <summary>
    ///  해당앱이 설치되어있는지 확인한다
    /// </summary>
    /// <param name="packageName">패키지네임</param>
    /// <returns></returns>
    public static bool isInstalledApplication(string packageName)
    {
        // Always false off Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            return _plugin.Call<bool>("isInstalledApplication", packageName);
        }
        else return false;
    }

    /// <summary>
    /// 클릭시 해당 앱으로 넘어감
    /// </summary>
    /// <param name="packageName">다운로드 페이지 패키지네임</param>
    public static void anotherAppJump(string packageName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            _plugin.Call("anotherAppJump", packageName);
        }
    }

    /// <summary>
    /// 클릭시 다운로드 페이지로 넘어감
    /// </summary>
    /// <param name="packageName">다운로드 페이지 패키지네임</param>
    public static void goDownloadLink(string packageName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            _plugin.Call("goDownloadLink", packageName);
        }
    }
}
