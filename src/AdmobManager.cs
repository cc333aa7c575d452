/*
 * Singleton that stays alive across scene loads through DontDestroyOnLoad and holds the banner
 * calls; its reset checks go on only while the network is reachable and the stored "noad" value is
 * not 1.
 */
using UnityEngine;


public class AdmobManager : MonoSingleton<AdmobManager>
{
	// Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this);
    }

 
    public void ResetAD()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable && PlayerPrefs.GetInt("noad", 0) != 1)
        {
        }
    }

    public void BannerReset()
    {
        if (PlayerPrefs.GetInt("noad", 0) == 1)
            return;

        if (Application.internetReachability == NetworkReachability.NotReachable)
            return;
    }

    public void BannerOn()
    {
    }

    public void BannerClose()
    {
       
    }
}
