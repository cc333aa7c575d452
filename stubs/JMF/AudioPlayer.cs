// Stand-in for the match-3 board framework: the board's sound and animation players. There is no
// sound or art here, so they play nothing.
using System;
using UnityEngine;

public class AudioPlayer
{
	public void playSound(PlayFx fx) { }
}

public class AnimPlayer
{
	public void doAnim(animType type, int x, int y) { }
}
