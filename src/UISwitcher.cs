using System;
using UnityEngine;

/// <summary>
/// Shows its child of the given index and hides the others; -1 hides them all.
/// </summary>
public class UISwitcher : MonoBehaviour
{
    public void Switch(int index)
    {
        for (int i = 0; i < transform.childCount; i++) { transform.GetChild(i).gameObject.active = i == index; }
    }
}
