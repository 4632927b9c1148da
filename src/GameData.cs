using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;

public class GameData
{
    public static GameData Instance { get; }
    public static void WorkaroundNewGenerator() { throw new NotImplementedException(); }
    public List<T> SelectAll<T>() { throw new NotImplementedException(); }
    public void Update<T>(T item) { throw new NotImplementedException(); }
    public ItemInfo GetItemInfo(string id) { throw new NotImplementedException(); }
    public List<ItemInfo> GetItemInfos(LtoInfo ltoInfo) { throw new NotImplementedException(); }
    public List<ItemInfo> GetPowerUps() { throw new NotImplementedException(); }
    public void UpdateItemInfo(string id, int delta, bool save) { throw new NotImplementedException(); }
    public bool BuyItemInfoPack(string id, int count) { throw new NotImplementedException(); }
    public bool CostEnergy(int energy) { throw new NotImplementedException(); }
    public bool FillEnergy() { throw new NotImplementedException(); }
    public bool IsEnergyFull() { throw new NotImplementedException(); }
    public int GetEnergyCostCount() { throw new NotImplementedException(); }
    public VipInfo GetCurrentVipInfo() { throw new NotImplementedException(); }
    public VipInfo GetNextVipInfo() { throw new NotImplementedException(); }
    public int GetCurrentVipInfoIndex() { throw new NotImplementedException(); }
    public string GetVipName() { throw new NotImplementedException(); }
    public void VipReward() { throw new NotImplementedException(); }
    public Levelup GetCurrentLevelup() { throw new NotImplementedException(); }
    public Levelup GetNextLevelup() { throw new NotImplementedException(); }
    public float GetLevelupProgress() { throw new NotImplementedException(); }
    public WeaponInfo GetWeaponInfo(string id) { throw new NotImplementedException(); }
    public List<WeaponInfo> GetWeaponInfos(FestivalInfo festivalInfo) { throw new NotImplementedException(); }
    public List<WeaponInfo> GetWeaponInfosByLtoKey(string ltoKey) { throw new NotImplementedException(); }
    public WeaponInfo GetEquipedWeaponInfo(int weaponType) { throw new NotImplementedException(); }
    public void SetEquipedWeaponInfo(WeaponInfo weaponInfo) { throw new NotImplementedException(); }
    public WeaponInfo WeaponInfoCalc(WeaponInfo weaponInfo) { throw new NotImplementedException(); }
    public WeaponInfo RandomRecommendWeaponInfo(int weaponType) { throw new NotImplementedException(); }
    public WeaponUpgrade GetWeaponUpgrade(string id) { throw new NotImplementedException(); }
    public WeaponUpgrade GetWeaponUpgrade(string weaponId, string partName, int level) { throw new NotImplementedException(); }
    public PaintInfo GetPaintInfo(string id) { throw new NotImplementedException(); }
    public PaintInfo GetPaintInfoByWeapon(string weaponId) { throw new NotImplementedException(); }
    public List<PaintInfo> GetPaintInfos(string weaponId) { throw new NotImplementedException(); }
    public void InstallPaintInfo(string weaponId, string paintId) { throw new NotImplementedException(); }
    public MissionInfo GetMissionInfo(string id) { throw new NotImplementedException(); }
    public MissionInfo GetMissionInfo(int group, int type, int index) { throw new NotImplementedException(); }
    public List<MissionInfo> GetMissionInfos(int group, int type) { throw new NotImplementedException(); }
    public MissionInfo GetNextMissionInfo(MissionInfo missionInfo) { throw new NotImplementedException(); }
    public MissionInfo GetLastMissionInfo(MissionInfo missionInfo) { throw new NotImplementedException(); }
    public int GetNextMissionInfoIndex(int groupIndex, int type) { throw new NotImplementedException(); }
    public int GetIndex(MissionInfo missionInfo) { throw new NotImplementedException(); }
    public int GetMissionCount(int group, int type) { throw new NotImplementedException(); }
    public float GetMissionInfoProgress(int group, int type) { throw new NotImplementedException(); }
    public string GetMissionInfoProgressStr(int group, int type) { throw new NotImplementedException(); }
    public MissionInfo GetDailyMission() { throw new NotImplementedException(); }
    public bool IsDailyMissionDone() { throw new NotImplementedException(); }
    public MissionGroup GetMissionGroup(int index) { throw new NotImplementedException(); }
    public List<MissionGroup> GetMissionGroups() { throw new NotImplementedException(); }
    public bool IsMissionUnlock(string key) { throw new NotImplementedException(); }
    public MissionUnlock GetMissionUnlock(string key) { throw new NotImplementedException(); }
    public PropertyInfo GetPropertyInfo(string id) { throw new NotImplementedException(); }
    public LtoInfo GetLtoInfo(string id) { throw new NotImplementedException(); }
    public LtoInfo GetLtoInfoByKey(string key) { throw new NotImplementedException(); }
    public List<LtoInfo> GetLtoInfos(FestivalInfo festivalInfo) { throw new NotImplementedException(); }
    public List<LtoInfo> GetOfferingLtoInfos() { throw new NotImplementedException(); }
    public List<LtoInfo> GetOfferingLtoInfosWithoutWeapon() { throw new NotImplementedException(); }
    public LtoInfo RandomLtoInfo(int type) { throw new NotImplementedException(); }
    public bool IsOffering(int type) { throw new NotImplementedException(); }
    public bool BuyLtoInfo(LtoInfo ltoInfo) { throw new NotImplementedException(); }
    public List<EventInfo> GetEventInfos(FestivalInfo festivalInfo) { throw new NotImplementedException(); }
    public DailyRewardInfo GetDailyRewardInfo(int day) { throw new NotImplementedException(); }
    public bool IsAvailableDailyChallenge() { throw new NotImplementedException(); }
    public bool IsAvailableAchievement() { throw new NotImplementedException(); }
    public GuideInfo GetAvailableGuideInfo(string uiPage) { throw new NotImplementedException(); }
    public void TriggerGuideInfo(GuideInfo guideInfo) { throw new NotImplementedException(); }
}
