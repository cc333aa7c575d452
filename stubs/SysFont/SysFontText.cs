// Stand-in for the SysFont plugin's text component, which draws a string with a system font.
// Here it only keeps the text and font size it is given.
using UnityEngine;

public class SysFontText : MonoBehaviour
{
    public string Text = "";
    public int FontSize;
}
