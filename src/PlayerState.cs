using UnityEngine;

/// <summary>
/// The player's states: the gun's coroutine of each runs when it is entered.
/// </summary>
public enum PlayerState
{
    Idle, Aim, Fire, Reload, Walk
}
