// Stand-in for 2D Toolkit's press-tween on a UI item: nothing animates here, so it is a component only.
using UnityEngine;

public class tk2dUITweenItem : MonoBehaviour
{
}
