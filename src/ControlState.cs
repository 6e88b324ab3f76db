/*
 * Enumerates seven input states, from waiting for touches to camera zoom and rotation.
 */
using UnityEngine;

public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
