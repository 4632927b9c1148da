using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using System.Data;
using jalriNor.Achievements;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;
using jalriNor.Ai.BehaviorTree.Tickers;
using jalriNor.Async;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Devs;
using jalriNor.Excel;
using jalriNor.FSM;
using jalriNor.Legion;
using jalriNor.Legion.Events;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.UI;
using jalriNor.Net;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Sqlite;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using jalriNor.Unity.Scenes;
using jalriNor.Unity.Screens;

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
