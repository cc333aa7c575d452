/*
 * Pairs a MinorType with an integer amount as one value.
 */
using UnityEngine;

public struct RewardInfo {
	public MinorType eType_;
	public int iValue_;

	public RewardInfo(MinorType eType, int iValue) {
		eType_ = eType;
		iValue_ = iValue;
	}
}
