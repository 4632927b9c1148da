using System;
using UnityEngine;

/// <summary>
/// Shows the target of the given index and hides the others; -1 hides them all.
/// </summary>
public class UISwitcher : MonoBehaviour
{
    public GameObject[] targets;

    public void Switch(int index)
    {
        for (int i = 0; i < targets.Length; i++) { targets[i].active = i == index; }
    }
}
