using UnityEngine;

/// <summary>
/// A man's states; the actions of his triggers name them ("WalkTo:A2").
/// </summary>
public enum ManState
{
    Idle, WalkTo, RunTo, Dead
}
