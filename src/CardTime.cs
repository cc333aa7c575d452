/*
 * Shows the seconds left on two digit sprites, with ones in Timer[0] and tens in Timer[1].
 * CountDown lowers Count once per second and, after showing 0, starts CardManager's CardFail.
 */
using UnityEngine;
using System.Collections;

public class CardTime : MonoBehaviour
{
    //카드게임 남은시간 표시
    public tk2dSprite[] Timer;
    public int Count = 30;

    void OnEnable()
    {
        //카드
        Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
        // Example: Count 30 sets tens to "match-clock-3" and ones to "match-clock-0".
        Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);
    }

    public IEnumerator CountDown()
    {
        while (Count >= 0)
        {
            Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
            Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);

            Count--;
            yield return new WaitForSeconds(1.0f);
        }

        StartCoroutine(MonoSingleton<CardManager>.inst.CardFail());
    }
}
