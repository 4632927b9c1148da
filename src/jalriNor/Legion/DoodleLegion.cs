using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.UI;
using jalriNor.Unity.Scenes;

namespace jalriNor.Legion
{
    /// <summary>
    /// The game's entry to the framework: the UI stack (through the "PROVIDER_UI" provider), the
    /// event bus, scene loading with params, the router of providers and time.
    /// </summary>
    public class DoodleLegion : Singleton<DoodleLegion>
    {
        private readonly Router router = new Router();
        private readonly Dictionary<string, ISceneParam> sceneParams = new Dictionary<string, ISceneParam>();
        private bool sceneLoading;

        private UIProvider UI()
        {
            return router.GetProvider<UIProvider>("PROVIDER_UI");
        }

        /// <summary>
        /// Opens the state of type T over the current one; it gets the messages in its Reset.
        /// </summary>
        public void UINext<T>(params object[] messages) where T : IUIState
        {
            UI().Next(typeof(T).Name, messages);
        }

        /// <summary>
        /// Goes back from the current state to its LastState.
        /// </summary>
        public void UILast()
        {
            UI().Last();
        }

        public IUIState UICurrent()
        {
            return UI().Current();
        }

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

        /// <summary>
        /// Loads the scene over the next frames, through the loading scene when one is named; the
        /// param is kept for the scene to read. Progress and the end go to the UI provider.
        /// </summary>
        public void SceneLoadAsync(string sceneName, string loadingSceneName = null, ISceneParam sceneParam = null)
        {
            sceneParams[sceneName] = sceneParam;
            sceneLoading = true;
            Handler.Instance.StartCoroutine(SceneLoadC(sceneName, loadingSceneName));
        }

        private IEnumerator SceneLoadC(string sceneName, string loadingSceneName)
        {
            if (loadingSceneName != null)
            {
                Application.LoadLevel(loadingSceneName);
                yield return null;
            }
            AsyncOperation operation = Application.LoadLevelAsync(sceneName);
            while (!operation.isDone)
            {
                UI().OnLoadingProgress(operation.progress);
                yield return null;
            }
            UI().OnLoadingProgress(1f);
            sceneLoading = false;
            UI().OnLoadingFinish();
        }

        public bool SceneIsLoading()
        {
            return sceneLoading;
        }

        /// <summary>
        /// The param the last load of that scene was given; default when there was none.
        /// </summary>
        public T SceneGetSceneParam<T>(string sceneName) where T : ISceneParam
        {
            ISceneParam param;
            sceneParams.TryGetValue(sceneName, out param);
            return param is T ? (T)param : default(T);
        }

        public void SetTimeScale(float timeScale)
        {
            Time.timeScale = timeScale;
        }

        public void SetFixedDeltaTime(float fixedDeltaTime)
        {
            Time.fixedDeltaTime = fixedDeltaTime;
        }

        /// <summary>
        /// The framework part of type T (the router for IRouter).
        /// </summary>
        public T Get<T>()
        {
            return (T)(object)router;
        }

        public TimeProvider.BgTimer GetBgTimer(string key)
        {
            return router.GetProvider<TimeProvider>("PROVIDER_TIME").GetBgTimer(key);
        }
    }
}
