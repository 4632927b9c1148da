/*
 * An enum of five states, Idle (0) through Dead (4).
 */
using UnityEngine;

public enum CarState
{
    Idle, WalkTo, RunTo, SendEvent, Dead
}
