using System;
using System.Collections.Generic;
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
        private readonly Dictionary<Type, List<Delegate>> eventHandlers = new Dictionary<Type, List<Delegate>>();

        public void EventRegister<T>(Action<T> handler)
        {
            List<Delegate> handlers;
            if (!eventHandlers.TryGetValue(typeof(T), out handlers))
            {
                handlers = new List<Delegate>();
                eventHandlers[typeof(T)] = handlers;
            }
            if (!handlers.Contains(handler)) { handlers.Add(handler); }
        }

        public void EventUnregister<T>(Action<T> handler)
        {
            List<Delegate> handlers;
            if (eventHandlers.TryGetValue(typeof(T), out handlers)) { handlers.Remove(handler); }
        }

        /// <summary>
        /// Hands the event to the handlers of its type, of its base types and of its interfaces.
        /// </summary>
        public void EventPost(object evt)
        {
            if (evt == null) { return; }
            List<Type> types = new List<Type>();
            for (Type t = evt.GetType(); t != null; t = t.BaseType) { types.Add(t); }
            types.AddRange(evt.GetType().GetInterfaces());
            foreach (Type t in types)
            {
                List<Delegate> handlers;
                if (!eventHandlers.TryGetValue(t, out handlers)) { continue; }
                foreach (Delegate handler in handlers.ToArray()) { handler.DynamicInvoke(evt); }
            }
        }
        public void SceneLoadAsync(string sceneName, string loadingSceneName = null, ISceneParam sceneParam = null) { throw new NotImplementedException(); }
        public bool SceneIsLoading() { throw new NotImplementedException(); }
        public T SceneGetSceneParam<T>(string sceneName) where T : ISceneParam { throw new NotImplementedException(); }
        public void SetTimeScale(float timeScale) { throw new NotImplementedException(); }
        public void SetFixedDeltaTime(float fixedDeltaTime) { throw new NotImplementedException(); }
        public T Get<T>() { throw new NotImplementedException(); }
        public TimeProvider.BgTimer GetBgTimer(string key) { throw new NotImplementedException(); }
    }
}
