using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using jalriNor.Unity.Scenes;

/// <summary>
/// Spawns a mission's items from its SpawnInfo rows, finds them by name and keeps which of the
/// targets (tags "Enemy" and "Target") are dead.
/// </summary>
public class SpawnManager : SingletonScript<SpawnManager>
{
    public List<AbsSpawnItem> items = new List<AbsSpawnItem>();
    private readonly List<AbsSpawnItem> deads = new List<AbsSpawnItem>();

    /// <summary>
    /// Puts each item of the mission on its map position, then wakes them all, so an item can be
    /// attached to one spawned after it.
    /// </summary>
    public List<AbsSpawnItem> Spawn(string missionId)
    {
        foreach (SpawnInfo spawnInfo in GameData.Instance.SelectAll<SpawnInfo>().FindAll(s => s.mission_id == missionId))
        {
            AbsSpawnItem item = ResourcesProvider.InstantiateComponent<AbsSpawnItem>(spawnInfo.res_path);
            item.name = spawnInfo.name;
            item.transform.position = SceneMapDistrict.Instance.GetPosition(spawnInfo.position);
            item.spawnInfo = spawnInfo;
            if (!string.IsNullOrEmpty(spawnInfo.property_id))
            {
                item.propertyInfo = GameData.Instance.GetPropertyInfo(spawnInfo.property_id);
            }
            if (!string.IsNullOrEmpty(spawnInfo.character_id))
            {
                item.characterInfo = GameData.Instance.GetCharacterInfo(spawnInfo.character_id);
            }
            item.LoadFromSpawnInfo();
            items.Add(item);
        }
        foreach (AbsSpawnItem item in items)
        {
            item.WakeUp();
        }
        return items;
    }

    public AbsSpawnItem GetSpawnItem(string name)
    {
        return items.Find(i => i.name == name);
    }

    public void Dead(AbsSpawnItem item)
    {
        if (!deads.Contains(item)) { deads.Add(item); }
    }

    /// <summary>
    /// The targets still alive.
    /// </summary>
    public List<AbsSpawnItem> GetTargets()
    {
        return items.FindAll(i => (i.spawnInfo.tag == "Enemy" || i.spawnInfo.tag == "Target") && !deads.Contains(i));
    }

    /// <summary>
    /// True when the item (or the item a part of which it is) is the only target alive.
    /// </summary>
    public bool IsLastTarget(AbsItem item)
    {
        BodyPart part = item as BodyPart;
        AbsItem owner = part != null ? part.owner : item;
        List<AbsSpawnItem> targets = GetTargets();
        return targets.Count == 1 && targets[0] == owner;
    }
}
