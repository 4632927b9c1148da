using System;
using UnityEngine;
using jalriNor.Unity;

public class EffectManager : SingletonScript<EffectManager>
{
    public void Play(string name, Vector3 position, Vector3 eulerAngles, Transform parent = null, float time = 0) { throw new NotImplementedException(); }
    public GameObjectRecycle.GoRecycleItem GetEffect(string name) { throw new NotImplementedException(); }
}
