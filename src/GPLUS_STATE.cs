/*
 * A two-value state for showing or hiding, with no behavior attached.
 */
using UnityEngine;

public enum GPLUS_STATE {
	SHOW,HIDE
}
