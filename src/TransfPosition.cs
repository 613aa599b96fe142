using UnityEngine;

/// <summary>
/// POSITION is the default value 0.
/// </summary>
public enum TransfPosition
{
	POSITION,
	LOCAL_POSITION
}
