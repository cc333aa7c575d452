// Stand-in for the match-3 board framework: a block panel (chocolate, ice or spider web). It keeps
// the rules of the game's RockPanel (it holds no piece, stops falls, can't be matched or swapped)
// and loses one durability to each splash hit beside it, with no goal event of its own.
using System;
using UnityEngine;

public class BlockPanel : RockPanel
{
	public override bool splashDamage(BoardPanel bp)
	{
		bp.durability--;
		return true;
	}
}
