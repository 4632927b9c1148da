using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Excel;
using jalriNor.Legion;

/// <summary>
/// The game's tables in the SQLite file DB_NAME of the data folder, built or upgraded by
/// SniperGenerator when first opened and then held in memory: every read returns the same row
/// objects, and Update writes a row back.
/// </summary>
public class GameData
{
    public const string DB_NAME = "sniper.db";
    public const string ITEM_ENERGY = "item03";
    public const string ITEM_EXP = "itemexp";
    public const string ITEM_VIP = "itemvip";
    public static readonly string[] POWER_UPS = { "item04", "item05", "item06" };
    /// <summary>
    /// Product index of the first offer priced in "USD"; 0-5 are the Bucks packs, 6-11 the Golds.
    /// </summary>
    public const int PRODUCT_LTO = 12;

    private static readonly object sLock = new object();
    private static GameData sInstance;

    private YxSqliteOrmHelper orm;
    private Dictionary<Type, IList> tables = new Dictionary<Type, IList>();

    /// <summary>
    /// Built on first use, on whichever thread asks first.
    /// </summary>
    public static GameData Instance
    {
        get
        {
            lock (sLock)
            {
                if (sInstance == null) { sInstance = new GameData(); }
                return sInstance;
            }
        }
    }

    private GameData()
    {
        orm = new YxSqliteOrmHelper(Path.Combine(Application.persistentDataPath, DB_NAME));
        new SniperGenerator().Generate(orm, null);
        foreach (MissionInfo missionInfo in SelectAll<MissionInfo>())
        {
            missionInfo.missionGroup = SelectAll<MissionGroup>().Find(g => g.mission_group == missionInfo.mission_group);
            if (missionInfo.missionGroup != null && !string.IsNullOrEmpty(missionInfo.missionGroup.download_urls))
            {
                missionInfo.asNames = missionInfo.missionGroup.download_urls.Split(',');
            }
        }
        foreach (WeaponInfo weaponInfo in SelectAll<WeaponInfo>())
        {
            WeaponInfoCalc(weaponInfo);
        }
    }

    /// <summary>
    /// Closes the data in use, so that the next Instance opens the database of the current data
    /// folder afresh and runs the generator on it.
    /// </summary>
    public static void WorkaroundNewGenerator()
    {
        lock (sLock)
        {
            if (sInstance != null)
            {
                sInstance.orm.sqliteHelper.Close();
                sInstance = null;
            }
        }
    }

    public List<T> SelectAll<T>()
    {
        lock (tables)
        {
            IList list;
            if (!tables.TryGetValue(typeof(T), out list))
            {
                list = orm.SelectAll<T>();
                tables[typeof(T)] = list;
            }
            return (List<T>)list;
        }
    }

    /// <summary>
    /// Saves the row. A copy of a held row (same key) also updates the held row's columns.
    /// </summary>
    public void Update<T>(T item)
    {
        List<T> list = SelectAll<T>();
        System.Reflection.FieldInfo key = YxSqliteOrmHelper.GetPrimaryKey(typeof(T));
        int index = list.FindIndex(r => Equals(key.GetValue(r), key.GetValue(item)));
        if (index < 0)
        {
            list.Add(item);
        }
        else if (!ReferenceEquals(list[index], item))
        {
            foreach (System.Reflection.FieldInfo field in YxSqliteOrmHelper.GetColumns(typeof(T)))
            {
                field.SetValue(list[index], field.GetValue(item));
            }
        }
        orm.InsertOrUpdate(item);
    }

    #region items

    public ItemInfo GetItemInfo(string id)
    {
        return SelectAll<ItemInfo>().Find(i => i.ID == id);
    }

    /// <summary>
    /// What buying the offer grants: copies of the items with the counts of the offer.
    /// </summary>
    public List<ItemInfo> GetItemInfos(LtoInfo ltoInfo)
    {
        return SelectAll<RewardInfo>().FindAll(r => r.lto_key == ltoInfo.key).ConvertAll(r =>
        {
            ItemInfo itemInfo = GetItemInfo(r.item_id);
            return new ItemInfo { ID = itemInfo.ID, name = itemInfo.name, icon = itemInfo.icon, tips = itemInfo.tips, count = r.count };
        });
    }

    public List<ItemInfo> GetPowerUps()
    {
        return SelectAll<ItemInfo>().FindAll(i => POWER_UPS.Contains(i.ID));
    }

    /// <summary>
    /// Adds delta to the item's count, never below 0 nor, when it has one, past its count_limit
    /// by a gain. The item is posted as an event, and the new VipInfo when the VIP level changes.
    /// </summary>
    public void UpdateItemInfo(string id, int delta, bool save)
    {
        ItemInfo itemInfo = GetItemInfo(id);
        if (itemInfo == null)
        {
            return;
        }
        int vipIndex = GetCurrentVipInfoIndex();
        itemInfo.count = Math.Max(0, itemInfo.count + delta);
        if (itemInfo.count_limit > 0 && delta > 0)
        {
            itemInfo.count = Math.Min(itemInfo.count, itemInfo.count_limit);
        }
        if (save)
        {
            Update(itemInfo);
        }
        Singleton<DoodleLegion>.Instance.EventPost(itemInfo);
        if (GetCurrentVipInfoIndex() != vipIndex)
        {
            Singleton<DoodleLegion>.Instance.EventPost(GetCurrentVipInfo());
        }
    }

    /// <summary>
    /// Pays the item's price_count of its price currency for count more of it.
    /// </summary>
    public bool BuyItemInfoPack(string id, int count)
    {
        ItemInfo itemInfo = GetItemInfo(id);
        ItemInfo priceInfo = GetItemInfo(itemInfo.price);
        if (priceInfo == null || priceInfo.count < itemInfo.price_count)
        {
            return false;
        }
        UpdateItemInfo(priceInfo.ID, -itemInfo.price_count, true);
        UpdateItemInfo(id, count, true);
        return true;
    }

    /// <summary>
    /// Spends energy when there is enough, and starts the refill timer if none is running.
    /// </summary>
    public bool CostEnergy(int energy)
    {
        ItemInfo itemInfo = GetItemInfo(ITEM_ENERGY);
        if (itemInfo.count < energy)
        {
            return false;
        }
        UpdateItemInfo(ITEM_ENERGY, -energy, true);
        TimeProvider.BgTimer timer = TimeProvider.Instance.GetBgTimer("TIMER_ENERGY");
        if (itemInfo.count < itemInfo.count_limit && (timer == null || timer.IsDone()))
        {
            TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 10, 0);
        }
        return true;
    }

    /// <summary>
    /// Fills energy to its limit for GetEnergyCostCount() gold.
    /// </summary>
    public bool FillEnergy()
    {
        ItemInfo itemInfo = GetItemInfo(ITEM_ENERGY);
        if (GetItemInfo(itemInfo.price).count < GetEnergyCostCount())
        {
            return false;
        }
        UpdateItemInfo(itemInfo.price, -GetEnergyCostCount(), true);
        UpdateItemInfo(ITEM_ENERGY, itemInfo.count_limit - itemInfo.count, true);
        return true;
    }

    public bool IsEnergyFull()
    {
        ItemInfo itemInfo = GetItemInfo(ITEM_ENERGY);
        return itemInfo.count >= itemInfo.count_limit;
    }

    public int GetEnergyCostCount()
    {
        return GetItemInfo(ITEM_ENERGY).price_count;
    }

    #endregion

    #region vip and level

    /// <summary>
    /// The highest VIP level whose vip_point the player's VIP points reach.
    /// </summary>
    public int GetCurrentVipInfoIndex()
    {
        int points = GetItemInfo(ITEM_VIP).count;
        return SelectAll<VipInfo>().FindLastIndex(v => v.vip_point <= points);
    }

    public VipInfo GetCurrentVipInfo()
    {
        return SelectAll<VipInfo>()[GetCurrentVipInfoIndex()];
    }

    /// <summary>
    /// The level after the current one; the current one at the top.
    /// </summary>
    public VipInfo GetNextVipInfo()
    {
        List<VipInfo> vipInfos = SelectAll<VipInfo>();
        return vipInfos[Math.Min(GetCurrentVipInfoIndex() + 1, vipInfos.Count - 1)];
    }

    /// <summary>
    /// The level's number: the last character of its name.
    /// </summary>
    public string GetVipName()
    {
        string name = GetCurrentVipInfo().name;
        return name.Substring(name.Length - 1);
    }

    public void VipReward()
    {
        VipInfo vipInfo = GetCurrentVipInfo();
        UpdateItemInfo(vipInfo.daily_extra_id, vipInfo.daily_extra_count, true);
    }

    public Levelup GetCurrentLevelup()
    {
        int exp = GetItemInfo(ITEM_EXP).count;
        return SelectAll<Levelup>().FindLast(l => l.exp <= exp);
    }

    /// <summary>
    /// The level after the current one; the current one at the top.
    /// </summary>
    public Levelup GetNextLevelup()
    {
        List<Levelup> levelups = SelectAll<Levelup>();
        return levelups[Math.Min(levelups.IndexOf(GetCurrentLevelup()) + 1, levelups.Count - 1)];
    }

    /// <summary>
    /// The share of the way from the current level's exp to the next one's; 1 at the top.
    /// </summary>
    public float GetLevelupProgress()
    {
        Levelup current = GetCurrentLevelup();
        Levelup next = GetNextLevelup();
        if (next == current)
        {
            return 1f;
        }
        return (GetItemInfo(ITEM_EXP).count - current.exp) * 1f / (next.exp - current.exp);
    }

    #endregion

    #region weapons and paints

    public WeaponInfo GetWeaponInfo(string id)
    {
        return SelectAll<WeaponInfo>().Find(w => w.ID == id);
    }

    /// <summary>
    /// The weapons the festival's events and offers grant.
    /// </summary>
    public List<WeaponInfo> GetWeaponInfos(FestivalInfo festivalInfo)
    {
        List<string> ids = GetEventInfos(festivalInfo).ConvertAll(e => e.reward_id);
        foreach (LtoInfo ltoInfo in GetLtoInfos(festivalInfo))
        {
            ids.AddRange(GetWeaponInfosByLtoKey(ltoInfo.key).ConvertAll(w => w.ID));
        }
        return ids.Distinct().Select(GetWeaponInfo).Where(w => w != null).ToList();
    }

    public List<WeaponInfo> GetWeaponInfosByLtoKey(string ltoKey)
    {
        return SelectAll<RewardInfo>().FindAll(r => r.lto_key == ltoKey).Select(r => GetWeaponInfo(r.item_id)).Where(w => w != null).ToList();
    }

    /// <summary>
    /// The weapon of the type kept under its PLAYER_EQUIPED_ pref; at first the first one owned.
    /// </summary>
    public WeaponInfo GetEquipedWeaponInfo(int weaponType)
    {
        string id = Singleton<GameContext>.Instance.GetKvPref<string>(GetEquipKey(weaponType));
        if (string.IsNullOrEmpty(id))
        {
            return SelectAll<WeaponInfo>().Where(w => w.type == weaponType && w.IsOwned()).OrderBy(w => w.weapon_order).FirstOrDefault();
        }
        return GetWeaponInfo(id);
    }

    public void SetEquipedWeaponInfo(WeaponInfo weaponInfo)
    {
        Singleton<GameContext>.Instance.SetKvPref(GetEquipKey(weaponInfo.type), weaponInfo.ID);
    }

    private static string GetEquipKey(int weaponType)
    {
        switch (weaponType)
        {
            case WeaponInfo.TYPE_ASSUALT: return "PLAYER_EQUIPED_ASSUALT";
            case WeaponInfo.TYPE_PISTOL: return "PLAYER_EQUIPED_PISTOL";
            default: return "PLAYER_EQUIPED_SNIPER";
        }
    }

    /// <summary>
    /// Fills in the weapon's upgrade lists, the stats its part levels add, its stats at the top
    /// levels, its installed paint and its bundle names.
    /// </summary>
    public WeaponInfo WeaponInfoCalc(WeaponInfo weaponInfo)
    {
        List<WeaponUpgrade> upgrades = SelectAll<WeaponUpgrade>().FindAll(u => u.weapon_id == weaponInfo.ID);
        Func<string, List<WeaponUpgrade>> part = name => upgrades.FindAll(u => u.type == name).OrderBy(u => u.part).ToList();
        weaponInfo.muzzleUpgrades = part(WeaponInfo.PART_MUZZLE);
        weaponInfo.bodyUpgrades = part(WeaponInfo.PART_BODY);
        weaponInfo.scopeUpgrades = part(WeaponInfo.PART_SCOPE);
        weaponInfo.magazineUpgrades = part(WeaponInfo.PART_MAGAZINE);
        List<WeaponUpgrade> done = upgrades.FindAll(u => u.part <= weaponInfo.GetPartLevel(u.type));
        weaponInfo.damageUpgraded = done.Sum(u => u.damage);
        weaponInfo.reloadUpgraded = done.Sum(u => u.reload);
        weaponInfo.zoomUpgraded = done.Sum(u => u.zoom);
        weaponInfo.stabilityUpgraded = done.Sum(u => u.stability);
        weaponInfo.cartUpgraded = done.Sum(u => u.cart);
        weaponInfo.ratingUpgraded = done.Sum(u => u.rating);
        weaponInfo.damageMax = weaponInfo.damage + upgrades.Sum(u => u.damage);
        weaponInfo.reloadMax = weaponInfo.reload + upgrades.Sum(u => u.reload);
        weaponInfo.zoomMax = weaponInfo.zoom + upgrades.Sum(u => u.zoom);
        weaponInfo.stabilityMax = weaponInfo.stability + upgrades.Sum(u => u.stability);
        weaponInfo.cartMax = weaponInfo.cart + upgrades.Sum(u => u.cart);
        weaponInfo.ratingMax = weaponInfo.rating_init + upgrades.Sum(u => u.rating);
        weaponInfo.paintInfo = GetPaintInfoByWeapon(weaponInfo.ID);
        weaponInfo.asName = weaponInfo.model_id + "_asl";
        weaponInfo.partAsNames = string.IsNullOrEmpty(weaponInfo.download_url) ? new string[0] : weaponInfo.download_url.Split(',');
        return weaponInfo;
    }

    /// <summary>
    /// A weapon of the type the player does not own yet; null when he owns them all.
    /// </summary>
    public WeaponInfo RandomRecommendWeaponInfo(int weaponType)
    {
        List<WeaponInfo> weaponInfos = SelectAll<WeaponInfo>().FindAll(w => w.type == weaponType && !w.IsOwned() && !w.IsVIPInavailable());
        return weaponInfos.Count == 0 ? null : weaponInfos[UnityEngine.Random.Range(0, weaponInfos.Count)];
    }

    public WeaponUpgrade GetWeaponUpgrade(string id)
    {
        return SelectAll<WeaponUpgrade>().Find(u => u.ID == id);
    }

    /// <summary>
    /// The upgrade that brings the weapon's part to level; null past the top level.
    /// </summary>
    public WeaponUpgrade GetWeaponUpgrade(string weaponId, string partName, int level)
    {
        return SelectAll<WeaponUpgrade>().Find(u => u.weapon_id == weaponId && u.type == partName && u.part == level);
    }

    public PaintInfo GetPaintInfo(string id)
    {
        return SelectAll<PaintInfo>().Find(p => p.ID == id);
    }

    /// <summary>
    /// The paint installed on the weapon, or null.
    /// </summary>
    public PaintInfo GetPaintInfoByWeapon(string weaponId)
    {
        return SelectAll<PaintInfo>().Find(p => p.weapon_id == weaponId && p.install);
    }

    public List<PaintInfo> GetPaintInfos(string weaponId)
    {
        return SelectAll<PaintInfo>().FindAll(p => p.weapon_id == weaponId).OrderBy(p => p.paint_order).ToList();
    }

    /// <summary>
    /// Installs the paint on the weapon, taking off the one there; an empty ID only takes it off.
    /// </summary>
    public void InstallPaintInfo(string weaponId, string paintId)
    {
        foreach (PaintInfo paintInfo in GetPaintInfos(weaponId))
        {
            paintInfo.install = paintInfo.ID == paintId;
            Update(paintInfo);
        }
        GetWeaponInfo(weaponId).paintInfo = GetPaintInfoByWeapon(weaponId);
    }

    #endregion

    #region missions

    public MissionInfo GetMissionInfo(string id)
    {
        return SelectAll<MissionInfo>().Find(m => m.ID == id);
    }

    public MissionInfo GetMissionInfo(int group, int type, int index)
    {
        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        return missionInfos.Count == 0 ? null : missionInfos[Math.Max(0, Math.Min(index, missionInfos.Count - 1))];
    }

    /// <summary>
    /// The group's missions of the type in mission order; for the daily type, today's daily mission.
    /// </summary>
    public List<MissionInfo> GetMissionInfos(int group, int type)
    {
        if (type == MissionInfo.TYPE_DAILY)
        {
            return new List<MissionInfo> { GetDailyMission() };
        }
        return SelectAll<MissionInfo>().FindAll(m => m.mission_group == group && m.type == type).OrderBy(m => m.mission_order).ToList();
    }

    /// <summary>
    /// The next mission of the type in the group, else the first of the type in the next group;
    /// null after the last, and for daily and festival missions.
    /// </summary>
    public MissionInfo GetNextMissionInfo(MissionInfo missionInfo)
    {
        if (missionInfo.mission_group >= MissionInfo.GROUP_DAILY)
        {
            return null;
        }
        List<MissionInfo> missionInfos = GetMissionInfos(missionInfo.mission_group, missionInfo.type);
        int index = missionInfos.IndexOf(missionInfo);
        if (index + 1 < missionInfos.Count)
        {
            return missionInfos[index + 1];
        }
        return GetMissionInfos(missionInfo.mission_group + 1, missionInfo.type).FirstOrDefault();
    }

    public MissionInfo GetLastMissionInfo(MissionInfo missionInfo)
    {
        List<MissionInfo> missionInfos = GetMissionInfos(missionInfo.mission_group, missionInfo.type);
        int index = missionInfos.IndexOf(missionInfo);
        return index > 0 ? missionInfos[index - 1] : null;
    }

    /// <summary>
    /// The index of the first mission not done yet in the group (counted from 0) and type; the
    /// last one when all are done.
    /// </summary>
    public int GetNextMissionInfoIndex(int groupIndex, int type)
    {
        List<MissionInfo> missionInfos = GetMissionInfos(groupIndex + 1, type);
        int index = missionInfos.FindIndex(m => !m.is_done);
        return index < 0 ? Math.Max(0, missionInfos.Count - 1) : index;
    }

    public int GetIndex(MissionInfo missionInfo)
    {
        return Math.Max(0, GetMissionInfos(missionInfo.mission_group, missionInfo.type).IndexOf(missionInfo));
    }

    public int GetMissionCount(int group, int type)
    {
        return GetMissionInfos(group, type).Count;
    }

    public float GetMissionInfoProgress(int group, int type)
    {
        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        return missionInfos.Count == 0 ? 0f : missionInfos.Count(m => m.is_done) * 1f / missionInfos.Count;
    }

    public string GetMissionInfoProgressStr(int group, int type)
    {
        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        return missionInfos.Count(m => m.is_done) + "/" + missionInfos.Count;
    }

    /// <summary>
    /// Today's mission of group 999.
    /// </summary>
    public MissionInfo GetDailyMission()
    {
        CheckNewDay();
        return GetMissionInfo(Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_MISSION"));
    }

    public bool IsDailyMissionDone()
    {
        return GetDailyMission().is_done;
    }

    /// <summary>
    /// Once a day: the next daily mission, to play afresh, with a daily weapon on offer
    /// (DAILY_WEAPON: one of its type not owned yet that has an offer, else none), and the daily
    /// challenges handed out again from the counters' values now.
    /// </summary>
    private void CheckNewDay()
    {
        GameContext context = Singleton<GameContext>.Instance;
        string today = DateTime.Now.ToString("yyyyMMdd");
        if (context.GetKvPref<string>("DAILY_MISSION_DAY") == today)
        {
            return;
        }
        context.SetKvPref("DAILY_MISSION_DAY", today);
        List<MissionInfo> dailies = SelectAll<MissionInfo>().FindAll(m => m.mission_group == MissionInfo.GROUP_DAILY);
        MissionInfo daily = dailies[(dailies.FindIndex(m => m.ID == context.GetKvPref<string>("DAILY_MISSION")) + 1) % dailies.Count];
        daily.is_done = false;
        Update(daily);
        context.SetKvPref("DAILY_MISSION", daily.ID);
        context.daily_mission_complete = false;
        List<WeaponInfo> weaponInfos = SelectAll<WeaponInfo>().FindAll(w => w.type == daily.weapon_type && !w.IsOwned() && GetLtoInfoByKey(w.ID) != null);
        context.SetKvPref("DAILY_WEAPON", weaponInfos.Count == 0 ? string.Empty : weaponInfos[UnityEngine.Random.Range(0, weaponInfos.Count)].ID);
        foreach (DailyChallengeInfo challenge in SelectAll<DailyChallengeInfo>())
        {
            challenge.init_value = context.GetKvPref<int>(challenge.target_key);
            challenge.is_rewarded = false;
            Update(challenge);
        }
    }

    public MissionGroup GetMissionGroup(int index)
    {
        List<MissionGroup> missionGroups = GetMissionGroups();
        return index >= 0 && index < missionGroups.Count ? missionGroups[index] : null;
    }

    public List<MissionGroup> GetMissionGroups()
    {
        return SelectAll<MissionGroup>();
    }

    /// <summary>
    /// A key with an unlock rule is unlocked once the rule's mission is done; one without is.
    /// </summary>
    public bool IsMissionUnlock(string key)
    {
        MissionUnlock missionUnlock = GetMissionUnlock(key);
        return missionUnlock == null || GetMissionInfo(missionUnlock.unlock_condition).is_done;
    }

    public MissionUnlock GetMissionUnlock(string key)
    {
        return SelectAll<MissionUnlock>().Find(u => u.mission_type == key);
    }

    public PropertyInfo GetPropertyInfo(string id)
    {
        return SelectAll<PropertyInfo>().Find(p => p.ID == id);
    }

    public CharacterInfo GetCharacterInfo(string id)
    {
        return SelectAll<CharacterInfo>().Find(c => c.ID == id);
    }

    #endregion

    #region offers, festivals, rewards

    /// <summary>
    /// The offer that clearing the mission starts: the one whose trigger is the mission's ID.
    /// </summary>
    public LtoInfo GetLtoInfo(string id)
    {
        return SelectAll<LtoInfo>().Find(l => l.trigger == id);
    }

    public LtoInfo GetLtoInfoByKey(string key)
    {
        return SelectAll<LtoInfo>().Find(l => l.key == key);
    }

    /// <summary>
    /// The festival's offers, each with its timer running when it is on offer.
    /// </summary>
    public List<LtoInfo> GetLtoInfos(FestivalInfo festivalInfo)
    {
        List<LtoInfo> ltoInfos = festivalInfo.lto_keys.Split(',').Select(GetLtoInfoByKey).Where(l => l != null).ToList();
        ltoInfos.ForEach(l => l.Init());
        return ltoInfos;
    }

    public List<LtoInfo> GetOfferingLtoInfos()
    {
        return SelectAll<LtoInfo>().FindAll(l => l.is_offering);
    }

    public List<LtoInfo> GetOfferingLtoInfosWithoutWeapon()
    {
        return SelectAll<LtoInfo>().FindAll(l => l.is_offering && l.type != LtoInfo.TYPE_WEAPON);
    }

    /// <summary>
    /// An offer of the type that is not on offer now; null if there is none.
    /// </summary>
    public LtoInfo RandomLtoInfo(int type)
    {
        List<LtoInfo> ltoInfos = SelectAll<LtoInfo>().FindAll(l => l.type == type && !l.is_offering);
        return ltoInfos.Count == 0 ? null : ltoInfos[UnityEngine.Random.Range(0, ltoInfos.Count)];
    }

    public bool IsOffering(int type)
    {
        return SelectAll<LtoInfo>().Exists(l => l.type == type && l.is_offering);
    }

    /// <summary>
    /// An offer priced in "USD" goes to the platform's billing (product PRODUCT_LTO plus its
    /// place among the offers) and is not granted here. Otherwise, with enough of the price
    /// currency, it is paid, its items and VIP points granted, and a once or weapon offer retired.
    /// </summary>
    public bool BuyLtoInfo(LtoInfo ltoInfo)
    {
        if (ltoInfo.price == "USD")
        {
            DoodlePlatform.Purchase(PRODUCT_LTO + SelectAll<LtoInfo>().IndexOf(ltoInfo));
            return false;
        }
        ItemInfo priceInfo = GetItemInfo(ltoInfo.price);
        int price = (int)ltoInfo.price_count;
        if (priceInfo == null || priceInfo.count < price)
        {
            return false;
        }
        UpdateItemInfo(priceInfo.ID, -price, true);
        foreach (RewardInfo rewardInfo in SelectAll<RewardInfo>().FindAll(r => r.lto_key == ltoInfo.key))
        {
            UpdateItemInfo(rewardInfo.item_id, rewardInfo.count, true);
        }
        UpdateItemInfo(ITEM_VIP, ltoInfo.vip_point, true);
        if (ltoInfo.type == LtoInfo.TYPE_ONCE || ltoInfo.type == LtoInfo.TYPE_WEAPON)
        {
            ltoInfo.Offering(false);
        }
        return true;
    }

    public List<EventInfo> GetEventInfos(FestivalInfo festivalInfo)
    {
        return SelectAll<EventInfo>().FindAll(e => e.festival_id == festivalInfo.ID);
    }

    public DailyRewardInfo GetDailyRewardInfo(int day)
    {
        return SelectAll<DailyRewardInfo>().Find(d => d.day == day);
    }

    /// <summary>
    /// A daily challenge done but not claimed.
    /// </summary>
    public bool IsAvailableDailyChallenge()
    {
        CheckNewDay();
        return SelectAll<DailyChallengeInfo>().Exists(c => c.IsDone() && !c.is_rewarded);
    }

    /// <summary>
    /// Checks every achievement, then tells whether one is done but not rewarded.
    /// </summary>
    public bool IsAvailableAchievement()
    {
        List<AchievementInfo> achievements = SelectAll<AchievementInfo>();
        achievements.ForEach(a => a.Check(null));
        return achievements.Exists(a => a.IsDone() && !a.IsRewarded());
    }

    /// <summary>
    /// The first guide of the screen whose mission (condition) is done and that has not been
    /// shown yet: ever, or today for the daily kinds.
    /// </summary>
    public GuideInfo GetAvailableGuideInfo(string uiPage)
    {
        string today = DateTime.Now.ToString("yyyyMMdd");
        return SelectAll<GuideInfo>().Find(g =>
        {
            string shown = Singleton<GameContext>.Instance.GetKvPref<string>("GUIDE_" + g.id, string.Empty);
            bool again = g.reuse_type >= GuideInfo.TYPE_REUSE_DAILY ? shown != today : shown == string.Empty;
            return g.ui_page == uiPage && again && (string.IsNullOrEmpty(g.condition) || GetMissionInfo(g.condition).is_done);
        });
    }

    /// <summary>
    /// Marks the guide shown, today.
    /// </summary>
    public void TriggerGuideInfo(GuideInfo guideInfo)
    {
        guideInfo.isDone = true;
        Singleton<GameContext>.Instance.SetKvPref("GUIDE_" + guideInfo.id, DateTime.Now.ToString("yyyyMMdd"));
    }

    #endregion
}
