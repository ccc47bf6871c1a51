/*
 * Serializable enum of six states: Idle, Attack, Die, Hide, Eat, Stike.
 */
using System;
[Serializable]
public enum boss4AIStatus
{
Idle,
Attack,
Die,
Hide,
Eat,
Stike,
}
