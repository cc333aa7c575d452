/*
 * Flips a card between its back image and its face sprite using two 0.1-second Y rotations,
 * swapping the visible image at 90 degrees, where the card is edge-on. CardOpen ignores calls
 * while Open is true. CardClose clears Open only after its 0.2-second animation, so a CardOpen
 * during closing is ignored.
 */
using UnityEngine;
using System.Collections;

public class Card : MonoBehaviour {

    public GameObject Back_Img;
    public tk2dSprite D_Img;
	public bool Open = false;

    void SpinBack()
    {
        Back_Img.SetActive(true);
        D_Img.gameObject.SetActive(false);
       
    }
    void SpinFront()
    {
        Back_Img.SetActive(false);
        D_Img.gameObject.SetActive(true);

    }

	public void CardOpen()
	{
		if(Open) return;

		Open = true;
        StartCoroutine("Spin");
       
        if (!DataSave.inst.b_SBGX)
            audio.Play();
	}

	public void CardClose()
	{
        StartCoroutine("InitObject");
        if (!DataSave.inst.b_SBGX)
        audio.Play();
	}


    IEnumerator Spin()
    {
        SpinBack();

        // Rotation runs to 90 degrees first so the image swap happens while the card is edge-on.
        LeanTween.rotateY(gameObject, 90, 0.1f);
        yield return new WaitForSeconds(0.1f);

        SpinFront();

        LeanTween.rotateY(gameObject, 0, 0.1f);


    }

    IEnumerator InitObject()
    {
        SpinFront();
       

        LeanTween.rotateY(gameObject, 90, 0.1f);

        yield return new WaitForSeconds(0.1f);

        SpinBack();
        LeanTween.rotateY(gameObject, 0, 0.1f);

        yield return new WaitForSeconds(0.1f);
        // Open is cleared last, after the card has turned back to 0 degrees.
        Open = false;
 
    }
   
}
