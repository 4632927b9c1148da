using UnityEngine;

public enum PlayerState
{
    Reload
}
