using UnityEngine;

/// <summary>
/// Playing is the default value 0.
/// </summary>
public enum eGAME_STATE
{
	Playing,
	LevelComplete
}
