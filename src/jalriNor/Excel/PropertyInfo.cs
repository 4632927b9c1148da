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

namespace jalriNor.Excel
{
    public class PropertyInfo
    {
    }
}
