/*
 * Serializable enum of four states: Idle, Attack, Die and Hide.
 */
using System;
[Serializable]
public enum EnemyAIStatus1
{
Idle,
Attack,
Die,
Hide,
}
