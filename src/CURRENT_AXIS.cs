/*
 * Names the three spatial axes so code can record which one is current.
 */
using UnityEngine;

public enum CURRENT_AXIS
{
    X_AXIS,
    Y_AXIS,
    Z_AXIS
}
