using System;
using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class SpawnManager : SingletonScript<SpawnManager>
{
    public AbsSpawnItem GetSpawnItem(string name) { throw new NotImplementedException(); }
    public bool IsLastTarget(AbsItem item) { throw new NotImplementedException(); }
}
