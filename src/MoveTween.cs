using UnityEngine;

/// <summary>
/// Marks a bottom-bar icon that has its own movement; ChinaUIScript turns it off before sliding the
/// icon in.
/// </summary>
public class MoveTween : MonoBehaviour
{
}
