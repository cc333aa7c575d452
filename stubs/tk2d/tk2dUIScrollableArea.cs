// Stand-in for 2D Toolkit's scrollable area: keeps the content length and the scroll position.
using UnityEngine;

public class tk2dUIScrollableArea : MonoBehaviour
{
    public float ContentLength;
    public float Value;

    // Moves to a place between 0 (top) and 1 (end) without telling listeners.
    public void SetScrollPercentWithoutEvent(float percent)
    {
        Value = Mathf.Clamp01(percent);
    }
}
