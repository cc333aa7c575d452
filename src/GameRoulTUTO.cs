/*
 * Runs a two-step tutorial during play. Clicking the info panel hides it, slides the text board in
 * and starts a coroutine that shows the first hint with a ping-ponging hand. The coroutine then
 * polls the game manager's move count every 0.3 s. One move switches to the second hint, and two
 * moves hide the hints and deactivate the tutorial object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;




public class GameRoulTUTO : MonoBehaviour
{
    public GameObject TextBoard;
    public SysFontText TutoText;
    public GameObject TutoHand;
    private int TutoState;

    public GameObject GameSceneInfo;

    void OnEnable()
    {
        // Falls back to the GameSceneInfo assigned in the inspector when no child of that name
        // exists.
        if (transform.FindChild("GameSceneInfo") != null)
        {
            GameSceneInfo = transform.FindChild("GameSceneInfo").gameObject; ;
        }
        GameSceneInfo.GetComponent<tk2dUIItem>().OnClick += UI_InfoOff;

        TutoState = 0;
        TutoHand = transform.FindChild("Hand").gameObject; ;
        TextBoard = transform.FindChild("TextBoard").gameObject;
    }
    private void UI_InfoOff()
    {
        GameSceneInfo.SetActive(false);
        LeanTween.moveLocalY(TextBoard, 8.0f, 0.5f).setUseEstimatedTime(true);
        TutoText = TextBoard.transform.FindChild("TEXT/TEXT").GetComponent<SysFontText>();
        

        StartCoroutine("Tuto");

        // Unsubscribes so that a second click cannot start another tutorial coroutine.
        GameSceneInfo.GetComponent<tk2dUIItem>().OnClick -= UI_InfoOff;
    }
    private IEnumerator Tuto()
    {
        transform.FindChild("Level1").transform.localScale= Vector3.one;
        TutoHand.transform.localPosition = new Vector3(5.5f, -5.0f, -11.0f);
        TutoText.Text = "向左滑动\"紫色毛线团\"，\n使3个紫色毛线团相连，即可消除";

        // The hand tween loops until it is cancelled when its step completes.
        LeanTween.moveLocalX(TutoHand, 2.5f, 0.5f).setLoopType(LeanTweenType.easeInSine).setLoopPingPong();
        TutoState = 1;
        while (TutoState == 1)
        {
            // A single move completes the first step.
            if (MonoSingleton<GameManager1>.inst.gm.moves == 1)
            {
                transform.FindChild("Level1").transform.localScale= Vector3.zero;
                LeanTween.cancel(TutoHand);
                transform.FindChild("Level2").transform.localScale = Vector3.one;
                TutoHand.transform.localPosition = new Vector3(0.0f, -5.0f, -11.0f);
                TutoText.Text = "向下滑动\"红色毛线团\"，\n使三个红色毛线团相连，即可消除";

                LeanTween.moveLocalY(TutoHand, -8.0f, 0.5f).setLoopType(LeanTweenType.easeInSine).setLoopPingPong();
                TutoState = 2;
            }
            yield return new WaitForSeconds(0.3f);
        }
        // This loop runs only after the first loop has moved TutoState to 2.
        while (TutoState == 2)
        {
            if (MonoSingleton<GameManager1>.inst.gm.moves == 2)
            {
                LeanTween.cancel(TutoHand);
                transform.FindChild("Level2").transform.localScale = Vector3.zero;
                break;
            }
            yield return new WaitForSeconds(0.3f);
        }

        // The tutorial object deactivates itself once both steps are done.
        gameObject.SetActive(false);
    }
}
