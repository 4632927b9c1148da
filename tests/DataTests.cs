using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalriNor.Achievements;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Excel;
using jalriNor.Legion;
using UnityEngine;
using Xunit;

public class DataTests
{
    /// <summary>
    /// Reports 14, one above the "13" the stock generator stores, so Generate runs as a newer
    /// version over an existing database.
    /// </summary>
    class NextVersion : SniperGenerator
    {
        public override int GetVersion() { return 14; }
    }

    /// <summary>
    /// SQLite's total_changes() counts the rows this connection has inserted, updated or deleted;
    /// two reads differ by the rows written between them.
    /// </summary>
    static long Changes(YxSqliteOrmHelper orm)
    {
        return (long)orm.sqliteHelper.ExecuteQuery("SELECT total_changes()").Rows[0][0];
    }

    /// <summary>
    /// The handler is removed in finally, so a failing action leaves no listener behind for later
    /// tests; events stay in posting order.
    /// </summary>
    static List<T> Posted<T>(Action action)
    {
        var posted = new List<T>();
        Action<T> handler = posted.Add;
        DoodleLegion.Instance.EventRegister(handler);
        try { action(); } finally { DoodleLegion.Instance.EventUnregister(handler); }
        return posted;
    }

    [Fact]
    public void GeneratorBuildsEveryTableOnceAndAHigherVersionUpgradesOnlyDesignerColumns()
    {
        // A Guid file name gives this run an empty database of its own.
        var orm = new YxSqliteOrmHelper(Path.Combine(Path.GetTempPath(), "sniper-gen-" + Guid.NewGuid().ToString("N") + ".db"));
        new SniperGenerator().Generate(orm, null);
        // Substring(8) drops "Generate", so a method named GenerateItemInfo maps to
        // jalriNor.Excel.ItemInfo; SelectAll is called by reflection because the type is known
        // only at run time.
        foreach (var method in typeof(SniperGenerator).GetMethods().Where(m => m.Name.StartsWith("Generate") && m.Name != "Generate"))
        {
            Type table = typeof(SniperGenerator).Assembly.GetType("jalriNor.Excel." + method.Name.Substring(8));
            var rows = (System.Collections.IList)typeof(YxSqliteOrmHelper).GetMethod("SelectAll").MakeGenericMethod(table).Invoke(orm, null);
            Assert.True(rows.Count > 0, table.Name);
        }
        Assert.Equal(22, typeof(SniperGenerator).GetMethods().Count(m => m.Name.StartsWith("Generate") && m.Name != "Generate"));
        Assert.Equal("13", orm.SelectAll<DbInfo>().Single().value);
        Assert.Equal(113, orm.SelectAll<CharacterInfo>().Count);

        orm.sqliteHelper.ExecuteNonQuery("UPDATE ItemInfo SET name='Old', count=7 WHERE ID='item02'");
        orm.sqliteHelper.ExecuteNonQuery("UPDATE CharacterInfo SET hat='old_hat' WHERE ID='CharacterInfo_201'");
        // Rerunning at the same version writes exactly one row and keeps the edited name, so the
        // tables are not rebuilt.
        long changes = Changes(orm);
        new SniperGenerator().Generate(orm, null);
        Assert.Equal(changes + 1, Changes(orm));
        Assert.Equal("Old", orm.SelectAll<ItemInfo>().Find(i => i.ID == "item02").name);

        // At version 14 name and hat come back from the generator while item02 keeps the edited
        // count of 7.
        new NextVersion().Generate(orm, null);
        ItemInfo gold = orm.SelectAll<ItemInfo>().Find(i => i.ID == "item02");
        Assert.Equal("Gold", gold.name);
        Assert.Equal(7, gold.count);
        Assert.Equal("", orm.SelectAll<CharacterInfo>().Find(c => c.ID == "CharacterInfo_201").hat);
        Assert.Equal("14", orm.SelectAll<DbInfo>().Single().value);
        Assert.Equal(113, orm.SelectAll<CharacterInfo>().Count);
    }

    [Fact]
    public void EnergyIsSpentRefilledForGoldAndKeptWithinItsLimit()
    {
        GameData data = World.Data;
        ItemInfo energy = data.GetItemInfo("item03");
        // Adding count_limit on top of whatever is held leaves exactly count_limit, so additions
        // stop at the limit.
        data.UpdateItemInfo("item03", energy.count_limit, true);
        Assert.True(data.IsEnergyFull());
        Assert.Equal(energy.count_limit, energy.count);

        // Spending starts the TIMER_ENERGY timer; a cost one above what is held is refused.
        Assert.True(data.CostEnergy(5));
        Assert.Equal(energy.count_limit - 5, energy.count);
        Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
        Assert.False(data.CostEnergy(energy.count + 1));

        data.UpdateItemInfo("item02", -data.GetItemInfo("item02").count, true);
        Assert.False(data.FillEnergy());
        // Given cost + 3 gold a refill leaves 3, so it takes exactly GetEnergyCostCount; a cost of
        // 40 from 43 leaves 3.
        data.UpdateItemInfo("item02", data.GetEnergyCostCount() + 3, true);
        Assert.True(data.FillEnergy());
        Assert.True(data.IsEnergyFull());
        Assert.Equal(3, data.GetItemInfo("item02").count);
    }

    [Fact]
    public void ItemsAreAddedSpentPostedAndSaved()
    {
        GameData data = World.Data;
        ItemInfo cash = data.GetItemInfo("item01");
        int before = cash.count;
        // The posted object is the live ItemInfo that cash points to, so its count changes without
        // a new lookup.
        Assert.Same(cash, Posted<ItemInfo>(() => data.UpdateItemInfo("item01", 250, true)).Single());
        Assert.Equal(before + 250, cash.count);
        // Taking more than is held stops at 0.
        data.UpdateItemInfo("item01", -cash.count - 10, true);
        Assert.Equal(0, cash.count);

        ItemInfo powerUp = data.GetPowerUps()[0];
        int owned = powerUp.count;
        // price is the ID of the item paid with, price_count the amount: with none the pack of 10
        // is refused, with exactly price_count it is bought and leaves 0.
        data.UpdateItemInfo(powerUp.price, -data.GetItemInfo(powerUp.price).count, true);
        Assert.False(data.BuyItemInfoPack(powerUp.ID, 10));
        data.UpdateItemInfo(powerUp.price, powerUp.price_count, true);
        Assert.True(data.BuyItemInfoPack(powerUp.ID, 10));
        Assert.Equal(owned + 10, powerUp.count);
        Assert.Equal(0, data.GetItemInfo(powerUp.price).count);

        data.UpdateItemInfo("WeaponInfo_01", 1, true);
        Assert.True(data.GetWeaponInfo("WeaponInfo_01").IsOwned());

        // The count read back after WorkaroundNewGenerator still includes the 10 bought, which is
        // how the test checks they were saved.
        GameData.WorkaroundNewGenerator();
        Assert.Equal(owned + 10, GameData.Instance.GetItemInfo(powerUp.ID).count);
    }

    [Fact]
    public void VipLevelFollowsPointsAndIsPostedWhenItChanges()
    {
        GameData data = World.Data;
        int index = data.GetCurrentVipInfoIndex();
        VipInfo next = data.GetNextVipInfo();
        // E.g. vip_point 100 with 40 held gives 60: adding 59 posts nothing, the last 1 crosses
        // the threshold and posts once.
        int need = next.vip_point - data.GetItemInfo("itemvip").count;
        Assert.Empty(Posted<VipInfo>(() => data.UpdateItemInfo("itemvip", need - 1, true)));
        Assert.Same(next, Posted<VipInfo>(() => data.UpdateItemInfo("itemvip", 1, true)).Single());
        Assert.Equal(index + 1, data.GetCurrentVipInfoIndex());
        Assert.Equal(next.name.Substring(next.name.Length - 1), data.GetVipName());

        int gold = data.GetItemInfo("item02").count;
        // The reward is the daily_extra_count of the level just reached.
        data.VipReward();
        Assert.Equal(gold + next.daily_extra_count, data.GetItemInfo("item02").count);
    }

    [Fact]
    public void LevelupProgressFollowsExperience()
    {
        GameData data = World.Data;
        Levelup current = data.GetCurrentLevelup();
        Levelup next = data.GetNextLevelup();
        // Brings itemexp halfway between levels: current 100, next 300, held 120 adds 100 - 120 +
        // 100 = 80, reaching 200; the half is integer-divided, so only 2 decimals are checked.
        data.UpdateItemInfo("itemexp", current.exp - data.GetItemInfo("itemexp").count + (next.exp - current.exp) / 2, true);
        Assert.Equal(0.5f, data.GetLevelupProgress(), 2);
        data.UpdateItemInfo("itemexp", next.exp - data.GetItemInfo("itemexp").count, true);
        Assert.Same(next, data.GetCurrentLevelup());
        Assert.Equal(0f, data.GetLevelupProgress());
    }

    [Fact]
    public void WeaponStatsAddTheUpgradedPartsAndAnAvailablePaint()
    {
        GameData data = World.Data;
        WeaponInfo weapon = data.GetEquipedWeaponInfo(WeaponInfo.TYPE_PISTOL);
        data.WeaponInfoCalc(weapon);
        int damage = weapon.GetDamageCurrent(), reload = weapon.GetReloadCurrent();
        WeaponUpgrade next = data.GetWeaponUpgrade(weapon.ID, WeaponInfo.PART_BODY, weapon.GetPartLevel(WeaponInfo.PART_BODY) + 1);
        Assert.Same(weapon.GetWeaponUpgradeNext(WeaponInfo.PART_BODY), next);

        // Upgrade succeeds once its price is paid and starts a timer keyed by the upgrade ID and
        // tagged with the part.
        data.UpdateItemInfo(next.price_type, next.price, true);
        Assert.True(weapon.Upgrade(WeaponInfo.PART_BODY));
        Assert.True(TimeProvider.Instance.GetBgTimer(next.ID).tag == WeaponInfo.PART_BODY && next.ID.StartsWith("WeaponUpgrade_"));
        // The test raises the level itself and saves; the recalculated stats then grow by exactly
        // the upgrade's damage and reload.
        weapon.PartLevelUpgrade(WeaponInfo.PART_BODY);
        data.Update(weapon);
        data.WeaponInfoCalc(weapon);
        Assert.Equal(damage + next.damage, weapon.GetDamageCurrent());
        Assert.Equal(reload + next.reload, weapon.GetReloadCurrent());
        // A muzzle at its top level is not recommended for more damage; the body is.
        int muzzle = weapon.partMuzzleLevel;
        // Count - 1 is the last level index; the old level is put back right after the check.
        weapon.partMuzzleLevel = weapon.muzzleUpgrades.Count - 1;
        Assert.Equal(WeaponInfo.PART_BODY, weapon.Check(new MissionInfo.RecommendInfo { key = MissionInfo.KEY_DAMAGE, value = 99 }));
        weapon.partMuzzleLevel = muzzle;

        // Installing links paint and weapon both ways, charges are bought in packs like power-ups,
        // and uninstalling clears both links.
        PaintInfo paint = data.GetPaintInfos(weapon.ID)[0];
        paint.Install();
        Assert.Same(paint, data.GetPaintInfoByWeapon(weapon.ID));
        Assert.Same(paint, weapon.paintInfo);
        ItemInfo charges = data.GetItemInfo(paint.ID);
        int left = charges.count;
        data.UpdateItemInfo(charges.price, charges.price_count, true);
        Assert.True(data.BuyItemInfoPack(paint.ID, 5));
        Assert.Equal(left + 5, charges.count);
        paint.Uninstall();
        Assert.Null(data.GetPaintInfoByWeapon(weapon.ID));
        Assert.Null(weapon.paintInfo);
    }

    [Fact]
    public void MissionsRunInOrderAndClearingOneUnlocksTheNext()
    {
        GameData data = World.Data;
        MissionInfo first = data.GetMissionInfo(1, MissionInfo.TYPE_SNIPER, 0);
        MissionInfo second = data.GetNextMissionInfo(first);
        Assert.Equal("MissionInfo_01", first.ID);
        Assert.Equal("MissionInfo_02", second.ID);
        Assert.True(second.is_locked);
        Assert.Same(first, data.GetLastMissionInfo(second));
        // Until the first mission is done, daily missions stay locked and progress reads 0 of the
        // count.
        Assert.False(data.IsMissionUnlock("daily"));
        Assert.Equal("0/" + data.GetMissionCount(1, 1), data.GetMissionInfoProgressStr(1, 1));

        first.is_done = true;
        data.Update(first);
        Assert.True(data.IsMissionUnlock("daily"));
        Assert.Equal(1, data.GetNextMissionInfoIndex(0, MissionInfo.TYPE_SNIPER));
        Assert.Equal(1, data.GetIndex(second));
        // The last of (3, 1) has no successor; the last of (1, 1) leads to the first of (2, 1),
        // whose asNames is the download_urls of exactly one group.
        Assert.Null(data.GetNextMissionInfo(data.GetMissionInfos(3, 1).Last()));
        Assert.Same(data.GetMissionInfos(2, 1)[0], data.GetNextMissionInfo(data.GetMissionInfos(1, 1).Last()));
        Assert.Equal(new[] { "mission_map" }, data.GetMissionInfos(2, 1)[0].asNames);
        Assert.Single(data.GetMissionGroups(), g => g.download_urls == "mission_map");
    }

    [Fact]
    public void TheDailyMissionChangesOnANewDayAndTheChallengesStartAgain()
    {
        GameData data = World.Data;
        GameContext context = GameContext.Instance;
        MissionInfo daily = data.GetDailyMission();
        Assert.Equal(MissionInfo.GROUP_DAILY, daily.mission_group);
        Assert.Same(daily, data.GetMissionInfo(1, MissionInfo.TYPE_DAILY, 0));
        daily.is_done = true;
        Assert.True(data.IsDailyMissionDone());
        // Two more completed missions are enough here for a daily challenge.
        context.st_mission_complete += 2;
        Assert.True(data.IsAvailableDailyChallenge());

        // A stored day other than the current one makes GetDailyMission act as on a new day: a
        // different undone mission, no challenge, and each challenge's target pref back at
        // init_value.
        context.SetKvPref("DAILY_MISSION_DAY", "yesterday");
        MissionInfo tomorrow = data.GetDailyMission();
        Assert.NotSame(daily, tomorrow);
        Assert.False(tomorrow.is_done);
        Assert.False(data.IsAvailableDailyChallenge());
        Assert.All(data.SelectAll<DailyChallengeInfo>(), c => Assert.Equal(context.GetKvPref<int>(c.target_key), c.init_value));
    }

    [Fact]
    public void OffersAreBoughtWithTheirCurrencyAndRotate()
    {
        GameData data = World.Data;
        LtoInfo pack = data.GetLtoInfoByKey("Luxury_01");
        ItemInfo price = data.GetItemInfo(pack.price);
        data.UpdateItemInfo(price.ID, -price.count, true);
        pack.Offering(true);
        Assert.Contains(pack, data.GetOfferingLtoInfosWithoutWeapon());
        Assert.False(data.BuyLtoInfo(pack));

        // With exactly price_count, buying adds each reward and the pack's vip_point, then takes
        // the pack off offer.
        data.UpdateItemInfo(price.ID, (int)pack.price_count, true);
        List<ItemInfo> rewards = data.GetItemInfos(pack);
        int[] before = rewards.Select(r => data.GetItemInfo(r.ID).count).ToArray();
        int vip = data.GetItemInfo("itemvip").count;
        Assert.True(data.BuyLtoInfo(pack));
        for (int i = 0; i < rewards.Count; i++) { Assert.Equal(before[i] + rewards[i].count, data.GetItemInfo(rewards[i].ID).count); }
        Assert.Equal(vip + pack.vip_point, data.GetItemInfo("itemvip").count);
        Assert.False(pack.is_offering);

        // A USD-priced pack is refused even with 1000 gold, and no gold is taken.
        LtoInfo dollars = data.SelectAll<LtoInfo>().Find(l => l.price == "USD");
        data.UpdateItemInfo("item02", 1000, true);
        int gold = data.GetItemInfo("item02").count;
        Assert.False(data.BuyLtoInfo(dollars));
        Assert.Equal(gold, data.GetItemInfo("item02").count);

        LtoInfo random = data.RandomLtoInfo(LtoInfo.TYPE_DAILY);
        Assert.Equal(LtoInfo.TYPE_DAILY, random.type);
        random.Offering(true);
        Assert.True(data.IsOffering(LtoInfo.TYPE_DAILY));
        Assert.Equal("TIMER_LTO_" + random.key, TimeProvider.Instance.GetBgTimer("TIMER_LTO_" + random.key).key);
    }

    [Fact]
    public void DailyRewardsAreClaimedOneADayInOrder()
    {
        GameData data = World.Data;
        GameContext context = GameContext.Instance;
        var daily = new Daily { canReset = true };
        // DAILY_DAY -1 with an empty DAILY_DATE reads as nothing ever claimed.
        context.SetKvPref("DAILY_DAY", -1);
        context.SetKvPref("DAILY_DATE", "");
        Assert.Equal(1, daily.GetAvailableDayCount());
        Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(0));
        DailyRewardInfo first = data.GetDailyRewardInfo(0);
        int count = data.GetItemInfo(first.GetRewardId()).count;
        // Only the next day in order can be claimed: day 1 is refused both before and after day 0
        // on the same day.
        Assert.False(daily.RewardOne(1));
        Assert.True(daily.RewardOne(0));
        Assert.Equal(count + first.GetRewardCount(), data.GetItemInfo(first.GetRewardId()).count);
        Assert.False(daily.RewardOne(1));
        Assert.Equal(AbsDaily.DailyState.Rewarded, daily.GetDailyState(0));
        Assert.Equal(0, daily.GetAvailableDayCount());

        context.SetKvPref("VIP_REWARDED", true);
        UnityAds.Instance.SetCurrentCount(UnityAds.TYPE_DOUBLE, 1);
        // A last claim dated yesterday opens day 1 and clears VIP_REWARDED and the double-ad count
        // set just before.
        context.SetKvPref("DAILY_DATE", DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
        Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(1));
        Assert.True(daily.show);
        Assert.False(context.GetKvPref<bool>("VIP_REWARDED"));
        Assert.Equal(0, UnityAds.Instance.GetCurrentCount(UnityAds.TYPE_DOUBLE));
        Assert.True(daily.RewardOne(1));

        // Three days since the last claim, with DAILY_RESET cleared, puts the run back at day 0
        // with nothing rewarded.
        context.SetKvPref("DAILY_DATE", DateTime.Now.AddDays(-3).ToString("yyyyMMdd"));
        context.SetKvPref("DAILY_RESET", "");
        Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(0));
        Assert.Equal(-1, daily.GetLastRewardedDay());
    }

    [Fact]
    public void SpawnTriggersFireInDueOrderAndOnceTriggersOnlyOnce()
    {
        // Read only so that the World.Data getter's setup happens before the spawn runs.
        World.Data.ToString();
        var spawn = new SpawnInfo { ai = "START+2>WalkTo:A2;E_go+0.5>RunTo:EXIT;START+1>Idle;E_hit!>Dead;E_seen>SendEvent:man02*E_alarm" };
        spawn.Init();
        var fired = new List<string>();
        for (int frame = 0; frame < 90; frame++)
        {
            // At most one due trigger is taken per frame; START+1 fires first, E_go+0.5 after E_go
            // at frame 40, START+2 last, and E_hit and E_seen never occur.
            Engine.Frame();
            spawn.Update();
            if (frame == 40) { spawn.eventTimes["E_go"] = 0; spawn.EventTriggered(); }
            var trigger = spawn.NextAITrigger();
            if (trigger != null) { fired.Add(trigger.aiAction); }
        }
        Assert.Equal(new[] { "Idle", "RunTo:EXIT", "WalkTo:A2" }, fired);
        // E_hit's entry, written with !, is once while E_seen's is not; E_go's trigger is gone
        // after it fired.
        Assert.True(spawn.FindAITriggersByEvent("E_hit").Single().once);
        Assert.False(spawn.FindAITriggersByEvent("E_seen").Single().once);
        Assert.Empty(spawn.FindAITriggersByEvent("E_go"));

        var item = new GameObject("man01").AddComponent<AbsSpawnStaticItem>();
        // parentPath is read from the pairs, yet ignore stays false despite ignore=true.
        SpawnInfo.FromMore("parentPath=car01.seat;ignore=true", item);
        Assert.Equal("car01.seat", item.parentPath);
        Assert.False(item.ignore);
    }
}
