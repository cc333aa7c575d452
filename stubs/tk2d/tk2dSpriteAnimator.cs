// Stand-in for 2D Toolkit's sprite animator: there are no frames to show, so it only keeps which clip
// was asked for, whether it plays, and the frame number (which a caller may set).
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    public string CurrentClipName;
    public bool Playing;
    public int CurrentFrame;

    // Plays the current clip again from its first frame.
    public void Play()
    {
        Play(CurrentClipName);
    }

    public void Play(string name)
    {
        CurrentClipName = name;
        CurrentFrame = 0;
        Playing = true;
    }

    public void StopAndResetFrame()
    {
        Playing = false;
        CurrentFrame = 0;
    }
}
