using System;
using System.Collections;
using UnityEngine;
using jalriNor.Unity;

public class Handler : SingletonScript<Handler>
{
    public void HandleDelay(Action action, float delay, bool ignoreTimeScale = false) { throw new NotImplementedException(); }
    public void AddUpdateAction(Action action) { throw new NotImplementedException(); }
    public void RemoveUpdateAction(Action action) { throw new NotImplementedException(); }
    public void StartCoroutineCustom(IEnumerator routine) { throw new NotImplementedException(); }
}
