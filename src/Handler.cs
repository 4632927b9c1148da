using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Async;
using jalriNor.Unity;

/// <summary>
/// Runs delayed calls, per-frame actions and coroutines for code that is not a script.
/// </summary>
public class Handler : SingletonScript<Handler>
{
    private readonly List<Action> updateActions = new List<Action>();

    /// <summary>
    /// Calls the action after delay seconds of game time, or of real time when ignoreTimeScale.
    /// </summary>
    public void HandleDelay(Action action, float delay, bool ignoreTimeScale = false)
    {
        StartCoroutine(DelayC(action, delay, ignoreTimeScale));
    }

    private IEnumerator DelayC(Action action, float delay, bool ignoreTimeScale)
    {
        if (ignoreTimeScale) { yield return new WaitForRealSeconds(delay); }
        else { yield return new WaitForSeconds(delay); }
        action();
    }

    public void AddUpdateAction(Action action)
    {
        updateActions.Add(action);
    }

    public void RemoveUpdateAction(Action action)
    {
        updateActions.Remove(action);
    }

    public void StartCoroutineCustom(IEnumerator routine)
    {
        StartCoroutine(routine);
    }

    void Update()
    {
        foreach (Action action in updateActions.ToArray()) { action(); }
    }
}
