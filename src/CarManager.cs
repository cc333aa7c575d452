/*
 * Animates a car that drives in when enabled and honks twice if DataSave's XmasOneAdayTimer is at
 * or below zero. It becomes clickable only after that entrance. Clicking opens the Board popup,
 * and CarRunaway drives the car back out. Sounds play only while b_SBGX is false.
 */
using UnityEngine;
using System.Collections;

public class CarManager : MonoSingleton<CarManager>
{
    public GameObject Car;

    public AudioClip klaxon;
    public AudioClip engine;
    public AudioClip TextScaleClip;

    public RoulletePopup Board;
  
    private void OnEnable()
    {
        StartCoroutine("CarEvent");

        // The car shows only from 10:00 to 21:59 device time; deactivating the object outside that
        // window also stops the CarEvent coroutine just started.
        if(System.DateTime.Now.Hour >= 10 && System.DateTime.Now.Hour < 22)
            gameObject.SetActive(true);
        else gameObject.SetActive(false);

		// When the server time request failed, the car is faded to 60% alpha and its tk2dUIItem
		// disabled.
		if(LormeroSocial.instance.GetServerTimeProcess() == LormeroProcess._Failed)
		{
			Car.GetComponent<tk2dUIItem>().enabled = false;
			Car.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
		}
    }

    IEnumerator CarEvent()
    {
        yield return new WaitForSeconds(1f);

        LeanTween.moveLocal(Car, new Vector3(2, 9.5f, 0), 1.5f);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(engine);

        if (MonoSingleton<DataSave>.inst.XmasOneAdayTimer <= 0)
        {
            yield return new WaitForSeconds(1.5f);

            if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(klaxon);
            LeanTween.scale(Car, Vector3.one * 1.1f, 0.1f).setLoopCount(2).setLoopPingPong();

            yield return new WaitForSeconds(0.3f);

            if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(klaxon);
            LeanTween.scale(Car, Vector3.one * 1.1f, 0.1f).setLoopCount(2).setLoopPingPong();
        }

        yield return new WaitForSeconds(0.3f);

        Car.transform.localScale = Vector3.one;
        // The collider is enabled only here, so taps during the entrance are ignored.
        Car.collider.enabled = true;
    }
   
    IEnumerator CarClick()
    {
        // The collider is disabled first so repeated taps cannot reopen the board.
        Car.collider.enabled = false;

        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(klaxon);
        yield return new WaitForSeconds(0.5f);

        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(TextScaleClip);
        Board.gameObject.SetActive(true);
    }

    public IEnumerator CarRunaway()
    {
        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(TextScaleClip);
        yield return new WaitForSeconds(0.5f);

        LeanTween.moveLocal(Car, new Vector3(17.5f, 18.5f, 0), 1.5f);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false) audio.PlayOneShot(engine);
    }
}
