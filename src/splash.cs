/*
 * Shows a splash while the Title scene loads in the background and the LormeroSocial backend
 * starts up. Go_Title starts the async load with activation held, waits for LormeroSocial, asks it
 * for server time and a login, and fades both logos in. Once neither request is still processing,
 * the logos fade out, and only then is the Title scene allowed to activate.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;

public class splash : MonoBehaviour
{
    public GameObject GoogleLogo;
    public GameObject MyLogo;

    AsyncOperation async;

	void Awake()
	{
		// WaitForSeconds follows scaled time, so a timeScale left at 0 would stall every wait in
		// this class.
		Time.timeScale = 1;

        Debug.Log(string.Format("{0}:{1}", Camera.main.pixelWidth, Camera.main.pixelHeight));
	}

	void Start () 
	{
        StartCoroutine("Go_Title");        
	}


    void FacebookInitComplete()
    {
        print("Facebook Init Complete");
    }

    IEnumerator Go_Title()
    {
        GameObject logo = MyLogo.transform.FindChild("Sprite0").gameObject;
        tk2dSprite _logo = logo.GetComponent<tk2dSprite>();
        tk2dSprite _GoogleLogo = GoogleLogo.GetComponent<tk2dSprite>();
 
        async = Application.LoadLevelAsync("Title");
        // Holds the loaded scene back until FadeOut finishes.
        async.allowSceneActivation = false;

        // Polls until the LormeroSocial instance exists before any call is made on it.
        while (null == LormeroSocial.instance) 
        { 
            yield return new WaitForSeconds(0.1f);
        }

        LormeroSocial.instance.GetServerTime();

        LormeroSocial.instance.TryToLogin("nothing", "nothing", 0);

        StartCoroutine(FadeIn(_GoogleLogo, _logo));

        yield return new WaitForSeconds(0.5f);

        // Any state other than _Processing ends the wait, so a failed request still lets the title
        // load.
        while (LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Processing)
        {
            yield return new WaitForSeconds(0.1f);
        }

        while( LormeroSocial.instance.GetLoginProcess() == LormeroProcess._Processing )
        {
            yield return new WaitForSeconds(0.1f);
        }

        StartCoroutine(FadeOut(_GoogleLogo, _logo));
    }

    IEnumerator FadeIn(tk2dSprite logo, tk2dSprite logo2)
    {
        // 21 steps raise alpha from 0 to 1, each waiting at least 0.01 s.
        for (int i = 0; i <= 20; i++)
        {
            logo.color = new Color(1f, 1f, 1f, (float)i / 20);
            logo2.color = new Color(1f, 1f, 1f, (float)i / 20);
            yield return new WaitForSeconds(0.01f);
        }
    }

    IEnumerator FadeOut(tk2dSprite logo, tk2dSprite logo2)
    {
        for (int i = 20; i >= 0; i-- )
        {
            logo.color = new Color(1f, 1f, 1f, (float)i / 20);
            logo2.color = new Color(1f, 1f, 1f, (float)i / 20); 
            yield return new WaitForSeconds(0.01f);
        }

        // Activation is released only after the fade-out reaches alpha 0.
        async.allowSceneActivation = true;
    }
}
