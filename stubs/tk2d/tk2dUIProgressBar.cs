// Stand-in for 2D Toolkit's progress bar: keeps its fill between 0 and 1. Pos is a flag that the game
// sets on its gauge bar; it is only kept.
using UnityEngine;

public class tk2dUIProgressBar : MonoBehaviour
{
    public bool Pos;
    [SerializeField] float fill;

    public float Value
    {
        get { return fill; }
        set { fill = Mathf.Clamp01(value); }
    }
}
