/*
 * Serializable enum of seven states covering touches, character movement and camera control.
 */
using System;
[Serializable]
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
