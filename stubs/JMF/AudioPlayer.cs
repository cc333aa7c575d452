// Stand-in for the match-3 board framework: the board's sound and animation players.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AudioPlayer
{
	public List<PlayFx> played = new List<PlayFx>();
	public void playSound(PlayFx fx) { played.Add(fx); }
}

public class AnimPlayer
{
	public List<animType> played = new List<animType>();
	public void doAnim(animType type, int x, int y) { played.Add(type); }
}
