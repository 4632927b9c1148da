using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.UI;
using jalriNor.Unity.Scenes;

namespace jalriNor.Legion
{
    public class DoodleLegion : Singleton<DoodleLegion>
    {
        public void UINext<T>(params object[] messages) where T : IUIState { throw new NotImplementedException(); }
        public void UILast() { throw new NotImplementedException(); }
        public IUIState UICurrent() { throw new NotImplementedException(); }
        public void EventRegister<T>(Action<T> handler) { throw new NotImplementedException(); }
        public void EventUnregister<T>(Action<T> handler) { throw new NotImplementedException(); }
        public void EventPost(object evt) { throw new NotImplementedException(); }
        public void SceneLoadAsync(string sceneName, string loadingSceneName = null, ISceneParam sceneParam = null) { throw new NotImplementedException(); }
        public bool SceneIsLoading() { throw new NotImplementedException(); }
        public T SceneGetSceneParam<T>(string sceneName) where T : ISceneParam { throw new NotImplementedException(); }
        public void SetTimeScale(float timeScale) { throw new NotImplementedException(); }
        public void SetFixedDeltaTime(float fixedDeltaTime) { throw new NotImplementedException(); }
        public T Get<T>() { throw new NotImplementedException(); }
        public TimeProvider.BgTimer GetBgTimer(string key) { throw new NotImplementedException(); }
    }
}
