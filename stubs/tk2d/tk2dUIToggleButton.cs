// Stand-in for 2D Toolkit's toggle button: an on/off state.
using UnityEngine;

public class tk2dUIToggleButton : MonoBehaviour
{
    public bool IsOn;
}
