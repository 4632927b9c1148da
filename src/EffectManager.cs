using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

/// <summary>
/// Plays the effects of Resources/Effect/NAME from one pool per name; a played effect goes back
/// to its pool after its time.
/// </summary>
public class EffectManager : SingletonScript<EffectManager>
{
    public float defaultTime = 2f;
    private readonly Dictionary<string, GameObjectRecycle> recycles = new Dictionary<string, GameObjectRecycle>();

    public void Play(string name, Vector3 position, Vector3 eulerAngles, Transform parent = null, float time = 0)
    {
        GameObjectRecycle.GoRecycleItem item = GetEffect(name);
        item.go.transform.parent = parent;
        item.go.transform.position = position;
        item.go.transform.eulerAngles = eulerAngles;
        item.go.SetActiveRecursively(true);
        StartCoroutine(ReleaseC(item, time > 0 ? time : defaultTime));
    }

    private IEnumerator ReleaseC(GameObjectRecycle.GoRecycleItem item, float time)
    {
        yield return new WaitForSeconds(time);
        item.Release();
    }

    /// <summary>
    /// A pooled copy of the effect, left inactive for the caller to show.
    /// </summary>
    public GameObjectRecycle.GoRecycleItem GetEffect(string name)
    {
        GameObjectRecycle recycle;
        if (!recycles.TryGetValue(name, out recycle))
        {
            recycle = new GameObjectRecycle((GameObject)Resources.Load("Effect/" + name, typeof(GameObject)));
            recycles[name] = recycle;
        }
        return recycle.Retain();
    }
}
