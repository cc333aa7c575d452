// Stand-in for the match-3 board framework: the panel under a board cell, with the rules of its
// panel type (pnd) and the hits it can still take.
using System;
using UnityEngine;

public class BoardPanel
{
	public Board master;
	public PanelDefinition pnd;
	public int durability;
}
