using System;
using UnityEngine;

public class SniperTutorialManager
{
    public static SniperTutorialManager Instance { get; }
    public T GetOrNew<T>() where T : class, new() { throw new NotImplementedException(); }
    public void StartTutorial<T>(params object[] messages) where T : class, new() { throw new NotImplementedException(); }
    public void StopTutorial() { throw new NotImplementedException(); }
}
