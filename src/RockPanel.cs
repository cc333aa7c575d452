using UnityEngine;

/// <summary>
/// Panel type: Rock
/// </summary>

[AddComponentMenu("JMF/Panels/RockPanel")]
public class RockPanel : PanelDefinition {

	/// <summary>
	/// Rocks take damage only from nearby blasts, since every other way of removing or moving them
	/// is refused below.
	/// </summary>
	public override bool splashDamage(BoardPanel bp) {

		// The list holding the current GameType sets the weight passed with event 40: 1, 2 or 3. A
		// GameType in none of the lists adds nothing to the count, though the hit still lands
		// below.
		if (MonoSingleton<LevelManager>.inst.GameType == "OB" || MonoSingleton<LevelManager>.inst.GameType == "OBI" || MonoSingleton<LevelManager>.inst.GameType == "OBT" ||
			MonoSingleton<LevelManager>.inst.GameType == "OBIT"	|| MonoSingleton<LevelManager>.inst.GameType == "SBTSS" || MonoSingleton<LevelManager>.inst.GameType == "SBITSS" ||
					MonoSingleton<LevelManager>.inst.GameType == "SBITSSS" || MonoSingleton<LevelManager>.inst.GameType == "OBWT" || MonoSingleton<LevelManager>.inst.GameType == "SBIDSS" ||
					MonoSingleton<LevelManager>.inst.GameType == "SBIDWSS" || MonoSingleton<LevelManager>.inst.GameType == "SBTSSD")
			{
			MonoSingleton<GameManager1>.inst.DesEventCount(40, 1, bp.master.position);
		} else if (MonoSingleton<LevelManager>.inst.GameType == "OOB" || MonoSingleton<LevelManager>.inst.GameType == "OWB" || MonoSingleton<LevelManager>.inst.GameType == "OOBT" ||
					MonoSingleton<LevelManager>.inst.GameType == "SWBS" || MonoSingleton<LevelManager>.inst.GameType == "SSBTS" || MonoSingleton<LevelManager>.inst.GameType == "SWBSD" ||
					MonoSingleton<LevelManager>.inst.GameType == "SSBDS" || MonoSingleton<LevelManager>.inst.GameType == "SWB")
		{
			MonoSingleton<GameManager1>.inst.DesEventCount(40, 2, bp.master.position);
		} else if (MonoSingleton<LevelManager>.inst.GameType == "OOOB" || MonoSingleton<LevelManager>.inst.GameType == "OOWB" || MonoSingleton<LevelManager>.inst.GameType == "SOWB")
		{
			MonoSingleton<GameManager1>.inst.DesEventCount(40, 3, bp.master.position);
		}

		// Durability drops by one on every splash hit, whatever the GameType.
		bp.durability--;

		// The sound and animation play on every hit, after durability has already dropped.
		playAudioVisuals(bp);
		return true; // Just handled the damage - no base class required
	}

	// If any piece is falling onto this type, the one that falls should stop here
	public override bool allowsGravity(BoardPanel bp) {
		return false;
	}

	// This piece should never be matchable
	public override bool isMatchable(BoardPanel bp) {
		return false;
	}
	
	// This piece can't be swapped
	public override bool isSwitchable(BoardPanel bp) {
		return false;
	}
	
	// No sort of destruction destroys this piece
	public override bool isDestructible(BoardPanel bp) {
		return false;
	}

	// A steal special can't take this type
	public override bool isStealable(BoardPanel bp) {
		return false;
	}
	
	// A piece can't fall into this piece
	public override bool isFillable(BoardPanel bp) {
		return false;
	}
	
	public override bool isSolid(BoardPanel bp) {
		return true;
	}
	
	public override void playAudioVisuals(BoardPanel bp) {

		// Play audio and visual
		bp.master.gm.audioScript.playSound(PlayFx.ROCKP);
		bp.master.gm.animScript.doAnim(animType.ROCKHIT,bp.master.arrayRef[0],bp.master.arrayRef[1]);		
	}
}
