// Stand-in for the match-3 board framework: the panel under a board cell.
using System;
using UnityEngine;

public class BoardPanel
{
	public Board master;
	public PanelDefinition pnd;
	public int durability;
}
