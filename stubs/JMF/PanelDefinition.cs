// Stand-in for the match-3 board framework: the rules of a panel type. This base is the basic
// panel: it holds a piece that can be matched, swapped and fall, and a splash does nothing to it.
// splashDamage returns true when the panel handled the hit itself.
using System;
using UnityEngine;

public class PanelDefinition : MonoBehaviour
{
	public virtual bool splashDamage(BoardPanel bp) { return false; }
	public virtual bool allowsGravity(BoardPanel bp) { return true; }
	public virtual bool isMatchable(BoardPanel bp) { return true; }
	public virtual bool isSwitchable(BoardPanel bp) { return true; }
	public virtual bool isDestructible(BoardPanel bp) { return true; }
	public virtual bool isStealable(BoardPanel bp) { return true; }
	public virtual bool isFillable(BoardPanel bp) { return true; }
	public virtual bool isSolid(BoardPanel bp) { return false; }
	public virtual void playAudioVisuals(BoardPanel bp) { }
}
