/*
 * Serializable enum of three states: Idle, Attack and Die, nothing more.
 */
using System;
[Serializable]
public enum EnemyColeoAIStatusABoss
{
Idle,
Attack,
Die,
}
