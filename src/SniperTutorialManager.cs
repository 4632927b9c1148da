/*
 * Keeps one tutorial step object per step type, created by GetOrNew on first request and reused
 * afterwards, and tracks the step started last. StartTutorial stops that step before starting a
 * different one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial's steps, one of each type; the step started last runs until another starts or
/// StopTutorial.
/// </summary>
public class SniperTutorialManager
{
    private static readonly SniperTutorialManager sInstance = new SniperTutorialManager();
    private readonly Dictionary<Type, object> steps = new Dictionary<Type, object>();
    private AbsSniperTutorial current;

    public static SniperTutorialManager Instance
    {
        get { return sInstance; }
    }

    public T GetOrNew<T>() where T : class, new()
    {
        object step;
        // The lookup is keyed by the exact type T, so every request for one type returns the same
        // shared instance.
        if (!steps.TryGetValue(typeof(T), out step))
        {
            step = new T();
            steps[typeof(T)] = step;
        }
        return (T)step;
    }

    public void StartTutorial<T>(params object[] messages) where T : class, new()
    {
        AbsSniperTutorial step = GetOrNew<T>() as AbsSniperTutorial;
        // Starting the step that is already current skips Stop and just calls Start again.
        if (step != current) { StopTutorial(); }
        current = step;
        current.Start();
    }

    public void StopTutorial()
    {
        if (current != null) { current.Stop(); }
    }
}
