/*
 * Serializable enum of six states: Idle, Attack, Die, Hide, Eat, Stike.
 */
using System;
[Serializable]
public enum angleAIStatus
{
Idle,
Attack,
Die,
Hide,
Eat,
Stike,
}
