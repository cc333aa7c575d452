// Stand-in for the match-3 board framework: a block panel (chocolate, ice or spider web). Like the
// game's RockPanel it holds no piece, stops falls, can't be matched or swapped, and loses one
// durability to each splash hit beside it.
using System;
using UnityEngine;

public class BlockPanel : PanelDefinition
{
	public override bool splashDamage(BoardPanel bp)
	{
		bp.durability--;
		return true;
	}

	public override bool allowsGravity(BoardPanel bp) { return false; }
	public override bool isMatchable(BoardPanel bp) { return false; }
	public override bool isSwitchable(BoardPanel bp) { return false; }
	public override bool isDestructible(BoardPanel bp) { return false; }
	public override bool isStealable(BoardPanel bp) { return false; }
	public override bool isFillable(BoardPanel bp) { return false; }
	public override bool isSolid(BoardPanel bp) { return true; }
}
