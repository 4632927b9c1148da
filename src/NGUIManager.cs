using System;
using UnityEngine;
using jalriNor.UI;
using jalriNor.Unity;

public class NGUIManager : SingletonScript<NGUIManager>
{
    public bool IsLocked { get; set; }
    public IUIState CurrentState { get; }
    public Camera uiCamera;
    public NGUIRootHolder nguiRootHolder;
    public void Init() { throw new NotImplementedException(); }
    public IUIState GetState(string name) { throw new NotImplementedException(); }
    public T GetState<T>() where T : IUIState { throw new NotImplementedException(); }
    public void OnLoadingProgress(float progress) { throw new NotImplementedException(); }
    public void OnLoadingFinish() { throw new NotImplementedException(); }
}
