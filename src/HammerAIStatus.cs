/*
 * Serializable enum of six states: Idle, Attack, Die, Hide, Eat, Stike.
 */
using System;
[Serializable]
public enum HammerAIStatus
{
Idle,
Attack,
Die,
Hide,
Eat,
Stike,
}
