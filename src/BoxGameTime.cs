/*
 * Draws a two-digit countdown with sprites: Timer[0] shows the ones digit and Timer[1] the tens,
 * both as "match-clock-" plus the digit. CountDown shows each value from Count down to 0, one
 * second apart, and leaves Count at -1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class BoxGameTime : MonoBehaviour {

    public tk2dSprite[] Timer;
    public int Count = 30;
    void OnEnable()
    {
        Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
        // Example: Count 30 selects "match-clock-0" for the ones and "match-clock-3" for the tens.
        Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);
    }
    public IEnumerator CountDown()
    {
        while (Count >= 0)
        {
            Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
            Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);
            Count--;
            yield return new WaitForSeconds(1f);
        }        
    }
   
}
