/*
 * Enumerates game pages and outcomes, with None as a no-page value.
 */
using UnityEngine;

public enum eADS_STATE
{
    MENU_PAGE,
    LEVEL_COMPLETE,
    LEVEL_FAIL,
    OTHER_PAGE,
	INGAME_PAGE,
    None
}
