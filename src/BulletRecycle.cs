/*
 * Keeps a single pool of bullet objects, created from a Resources prefab on the first Retain. Each
 * retained object is activated and handed out paired with its Bullet component.
 */
using System;
using UnityEngine;
using jalriNor.Unity;

/// <summary>
/// The pool of the slow-motion bullets (Resources/Effect/bullet).
/// </summary>
public class BulletRecycle : SingletonScript<BulletRecycle>
{
    /// <summary>
    /// Null until the first Retain; the prefab is loaded only then.
    /// </summary>
    private GameObjectRecycle recycle;

    public RecycleItem Retain()
    {
        if (recycle == null)
        {
            recycle = new GameObjectRecycle((GameObject)Resources.Load("Effect/bullet", typeof(GameObject)));
        }
        GameObjectRecycle.GoRecycleItem goItem = recycle.Retain();
        // Activates the whole hierarchy, so pooled copies come back visible.
        goItem.go.SetActiveRecursively(true);
        return new RecycleItem { comp = goItem.go.GetComponent<Bullet>(), goItem = goItem };
    }

    public class RecycleItem
    {
        public Bullet comp;
        public GameObjectRecycle.GoRecycleItem goItem;
    }
}
