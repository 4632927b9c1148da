/*
 * Runs the mission-selection panel. The selection is held in three fields: a zero-based group
 * index, a mission type and an index inside that group and type. Reset rebuilds every widget from
 * game data whenever the selection changes. Init adds the panel and top-bar holders, picks a
 * starting type and index, and hooks UpdateUI into the shared update list; Destroy unhooks it.
 * OnClick changes and clamps the selection fields and then calls Reset. Reset loads the selected
 * mission, its group and its weapon, then calls SetDownload, SetMissionInfo, SetRecommendInfos and
 * SetFestival in that order. MissionStart passes through download, lock, recommendation, paint and
 * energy gates in turn before it loads the playing scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.UI;

/// <summary>
/// Game-data lookups take a 1-based group number, so every call passes missionGroupIndex + 1. The
/// exception is GetMissionGroup in Reset, which receives the zero-based index unchanged.
/// </summary>
public class MissionState : AbsSniperPanelState
{
    /// <summary>
    /// This is only the starting mission type. Init calls ResetType, which overwrites it when an
    /// unfinished mission or a pending daily mission is found.
    /// </summary>
    public int missionType = 1;

    /// <summary>
    /// Holds the number of mission groups and is refreshed on each Reset. The group arrows clamp
    /// missionGroupIndex into 0..missionGroupCount-1. SetMissionInfo greys the right arrow when the
    /// index equals missionGroupCount-1.
    /// </summary>
    public int missionGroupCount;

    /// <summary>
    /// Zero-based index of the shown group. A mission whose mission_group is 3 gives an index of 2
    /// here, and lookups turn it back into 3 by adding one.
    /// </summary>
    public int missionGroupIndex;

    /// <summary>
    /// Number of missions in the selected group and type, set in Reset. The mission arrows clamp
    /// currentMissionIndex into 0..missionCountByType-1. When the count is zero, Min gives -1 and
    /// the outer Max lifts the result back to 0.
    /// </summary>
    public int missionCountByType;

    /// <summary>
    /// Position of the shown mission within its group and type. SetMissionInfo shows it one-based,
    /// so index 2 of 10 appears as "3/10".
    /// </summary>
    public int currentMissionIndex;

    /// <summary>
    /// Filled on each Reset by asking GameData for the last mission related to the selected one.
    /// </summary>
    public MissionInfo lastMissionInfo;

    /// <summary>
    /// The mission the panel shows. It stays null until the first Reset, and UpdateUI tests for
    /// null so its timer does nothing before then.
    /// </summary>
    public MissionInfo missionInfo;

    /// <summary>
    /// The equipped weapon for the mission's weapon_type, replaced by the result of WeaponInfoCalc.
    /// The recommendation slots and MissionStart's Check call compare against this value.
    /// </summary>
    public WeaponInfo weaponInfo;

    /// <summary>
    /// Requirement entries read from the selected mission on each Reset. SetRecommendInfos draws
    /// the first five, and MissionStart passes the whole list to the weapon check and to
    /// RecommendState.
    /// </summary>
    public List<MissionInfo.RecommendInfo> recommendInfos;

    /// <summary>
    /// The group record for missionGroupIndex. Its ID is the key for the unlock checks in
    /// MissionStart and SetMissionInfo.
    /// </summary>
    public MissionGroup missionGroup;

    /// <summary>
    /// Set by CheckRecommendPackage. While it is not done, UpdateUI labels the daily badge "DAILY".
    /// </summary>
    public MissionInfo dailyMission;

    /// <summary>
    /// The weapon whose ID is stored under the "DAILY_WEAPON" preference. Once the daily mission is
    /// done, the daily button opens weapon selection with this weapon.
    /// </summary>
    public WeaponInfo recommendWeaponInfo;

    /// <summary>
    /// The offer record looked up with the same weapon ID. Its is_offering flag decides whether
    /// UpdateUI shows the sale badge with a countdown.
    /// </summary>
    public LtoInfo weaponLtoInfo;

    /// <summary>
    /// Badge object under the daily panel, found once in Init. UpdateUI toggles it along with its
    /// children.
    /// </summary>
    public GameObject dailyWeaponGo;

    /// <summary>
    /// Label next to the daily badge. UpdateUI writes either the offer time or a fixed word into
    /// it.
    /// </summary>
    public UILabel dailyWeaponLabel;

    /// <summary>
    /// Raw preference value behind recommendWeaponInfo. It defaults to an empty string when the key
    /// is absent.
    /// </summary>
    public string recommendWeaponId;

    /// <summary>
    /// Real time of the last throttled UpdateUI pass. UpdateUI compares it against
    /// realtimeSinceStartup so the pass runs at most every 0.2 s.
    /// </summary>
    private float lastUpdateTime;

    /// <summary>
    /// Result of the last SetFestival. The event button hands it to FestivalState.
    /// </summary>
    private FestivalInfo festivalInfo;

    public MissionState()
        : base()
    {
    }

    /// <summary>
    /// Order matters here. Both holders must exist before children are looked up in them, and
    /// ResetType must run before ResetIndex, because the index is computed from the group and type
    /// that ResetType chooses.
    /// </summary>
    public override void Init()
    {
        base.AddCompHolder(new NGUICompHolder("missionpanel", new Vector2(0.5f, 0.5f), Vector2.one));
        this.AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
        // These lookups go through the holder added just above, so moving them ahead of
        // AddCompHolder would leave nothing to search.
        this.dailyWeaponGo = this.GetCompHolder("missionpanel").GetChild("extrapanel/mission_dailypanel/mission_dailysale01");
        this.dailyWeaponLabel = this.GetCompHolder("missionpanel").GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel");
        // ResetType fixes missionGroupIndex and missionType. ResetIndex then asks GameData for the
        // next mission index inside that pair.
        this.ResetType();
        this.ResetIndex();
        // UpdateUI is called on every tick from here on and throttles itself. Destroy removes it
        // again.
        SingletonScript<Handler>.Instance.AddUpdateAction(new Action(this.UpdateUI));
    }

    public override void Destroy()
    {
        base.Destroy();
        // The new Action built here equals the one added in Init under delegate equality, since
        // both wrap UpdateUI on this same instance.
        SingletonScript<Handler>.Instance.RemoveUpdateAction(new Action(this.UpdateUI));
    }

    /// <summary>
    /// The pass runs only while the panel object is active and a mission is selected, and at most
    /// once per 0.2 s of real time, so timeScale does not affect it. For example, with the last
    /// pass at 10.0 s, a tick at 10.1 s is skipped and a tick at 10.25 s runs and stores 10.25.
    /// </summary>
    private void UpdateUI()
    {
        if (this.go.active && this.missionInfo != null && Time.realtimeSinceStartup - this.lastUpdateTime > 0.2f)
        {
            this.lastUpdateTime = Time.realtimeSinceStartup;
            // When every downloader has finished, a full Reset is scheduled 0.1 s later so the
            // start panel switches to its ready mode. The check repeats on every throttled pass,
            // so a Reset is scheduled on each pass for which it still returns true.
            if (this.missionInfo.IsAllDownloaderCompleted())
            {
                SingletonScript<Handler>.Instance.HandleDelay(delegate
                {
                    this.Reset(new object[0]);
                }, 0.1f, true);
            }
            else if (this.missionInfo.downloading)
            {
                // While a download runs, only the start panel is refreshed, which advances the
                // progress bar without rebuilding the rest of the panel.
                this.SetDownload();
            }
            // The daily badge has three states, tried in order. An active weapon offer shows the
            // badge with its remaining time. A pending daily mission hides the badge and shows
            // "DAILY". Anything else hides it and shows "SALE". The fields read here come from
            // CheckRecommendPackage, which Reset skips for the first tutorial mission.
            if (this.recommendWeaponInfo != null && this.weaponLtoInfo != null && this.weaponLtoInfo.is_offering)
            {
                this.dailyWeaponGo.SetActiveRecursively(true);
                this.dailyWeaponLabel.text = this.weaponLtoInfo.GetTimeStr();
            }
            else if (this.dailyMission != null && !this.dailyMission.is_done)
            {
                this.dailyWeaponGo.SetActiveRecursively(false);
                this.dailyWeaponLabel.text = "DAILY";
            }
            else
            {
                this.dailyWeaponGo.SetActiveRecursively(false);
                this.dailyWeaponLabel.text = "SALE";
            }
        }
    }

    /// <summary>
    /// Dispatches on the clicked object's name. The base handler runs first, and a logger call
    /// after the switch records every clicked name, including names with no case.
    /// </summary>
    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            // Group arrows move one group, clamp to the valid range, and then call ResetIndex so
            // the mission index matches the new group before Reset reads it. With 4 groups at
            // index 3, the right arrow gives 4 and the clamp returns 3.
            case "mission_arrowleft":
                this.missionGroupIndex--;
                this.missionGroupIndex = Mathf.Max(0, Mathf.Min(this.missionGroupCount - 1, this.missionGroupIndex));
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            case "mission_arrowright":
                this.missionGroupIndex++;
                this.missionGroupIndex = Mathf.Max(0, Mathf.Min(this.missionGroupCount - 1, this.missionGroupIndex));
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            // Mission arrows keep the group and type, so no ResetIndex is needed; only the clamp
            // to 0..missionCountByType-1 applies.
            case "mission_missionleft":
                this.currentMissionIndex--;
                this.currentMissionIndex = Mathf.Max(0, Mathf.Min(this.missionCountByType - 1, this.currentMissionIndex));
                this.Reset(new object[0]);
                break;
            case "mission_missionright":
                // The right arrow advances only when the next mission is not locked. IsNextLocked
                // can also clear lock flags and save them before answering.
                if (!this.IsNextLocked())
                {
                    this.currentMissionIndex++;
                }
                this.currentMissionIndex = Mathf.Max(0, Mathf.Min(this.missionCountByType - 1, this.currentMissionIndex));
                this.Reset(new object[0]);
                break;
            case "mission_startbutton":
                this.MissionStart();
                break;
            // Each type has a frame button and an icon that select it. ResetIndex is required
            // because the index range differs between types.
            case "mission_sniperbutton":
            case "mission_snipermissonicon":
                this.missionType = MissionInfo.TYPE_SNIPER;
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            case "mission_assaultbutton":
            case "mission_assaultmissonicon":
                this.missionType = MissionInfo.TYPE_ASSAULT;
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            case "mission_pistolbutton":
            case "mission_pistolmissonicon":
                this.missionType = MissionInfo.TYPE_PISTOL;
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            case "mission_dailybutton":
            case "mission_dailymissonicon":
                // The daily button has two roles. After the daily mission is done, and if a
                // recommended weapon was found, it opens weapon selection for that weapon.
                // Otherwise it switches the panel to the daily type.
                if (GameData.Instance.IsDailyMissionDone() && this.recommendWeaponInfo != null)
                {
                    Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(new object[]
                    {
                        this.recommendWeaponInfo
                    });
                }
                else
                {
                    this.missionType = MissionInfo.TYPE_DAILY;
                    this.ResetIndex();
                    this.Reset(new object[0]);
                }
                break;
            case "mission_blackopsbutton":
            case "mission_blackopsicon":
                this.missionType = MissionInfo.TYPE_BLACKOPS;
                this.ResetIndex();
                this.Reset(new object[0]);
                break;
            case "mission_eventbutton":
                // Passes the festival found by the most recent SetFestival to the next state.
                Singleton<DoodleLegion>.Instance.UINext<FestivalState>(new object[]
                {
                    this.festivalInfo
                });
                break;
            // These recommendation buttons take no action here, but the click still reaches the
            // logger after the switch.
            case "mission_recommend01btn":
            case "mission_recommend02btn":
            case "mission_recommend03btn":
            case "mission_recommend04btn":
            case "mission_recommend05btn":
                break;
            // Each lock overlay shows a toast with that type's unlock text instead of changing the
            // selection.
            case "mission_assaultlock":
                DoodlePlatform.ShowToast(Singleton<GameContext>.Instance.txt_missionunlock_assault);
                break;
            case "mission_dailylock":
                DoodlePlatform.ShowToast(Singleton<GameContext>.Instance.txt_missionunlock_daily);
                break;
            case "mission_pistollock":
                DoodlePlatform.ShowToast(Singleton<GameContext>.Instance.txt_missionunlock_pistol);
                break;
            case "mission_blackopslock":
                DoodlePlatform.ShowToast(Singleton<GameContext>.Instance.txt_missionunlock_bop);
                break;
            case "mission_frame103":
                // Opens the power-ups screen with no arguments.
                Singleton<DoodleLegion>.Instance.UINext<PowerUpsState>(new object[0]);
                break;
        }
        Singleton<FlurryLogger>.Instance.btn_Mission(go.name);
    }

    /// <summary>
    /// The gates run in a fixed order, and each early return leaves before any energy is spent.
    /// Download comes before the mission lock check, the recommendation check comes before the
    /// paint purchase, and the paint purchase comes before the energy cost. A successful paint
    /// purchase is therefore not undone when CostEnergy later fails.
    /// </summary>
    public void MissionStart()
    {
        // Taps during a download, or on a mission whose group is locked, are ignored.
        if (this.missionInfo.IsDownloading() || !GameData.Instance.IsMissionUnlock(this.missionGroup.ID))
        {
            return;
        }
        // A first tap on a mission that is not downloaded starts the download and calls Reset, so
        // the start panel switches to "DOWNLOADING". Only a later tap, after the download
        // completes, can start the game.
        if (!this.missionInfo.IsDownloaded())
        {
            this.missionInfo.Download();
            this.Reset(new object[0]);
            return;
        }
        // The per-mission is_locked flag is checked separately from the group unlock tested above.
        if (this.missionInfo.is_locked)
        {
            return;
        }
        // A non-empty result means the weapon falls short of the requirements. The returned text
        // is not shown here; RecommendState receives the weapon and the requirement list instead.
        string tip = this.weaponInfo.Check(this.recommendInfos);
        if (!string.IsNullOrEmpty(tip))
        {
            Singleton<DoodleLegion>.Instance.UINext<RecommendState>(new object[]
            {
                this.weaponInfo,
                this.recommendInfos
            });
            return;
        }
        // Only a weapon with paint info that needs recharge and has its recharge flag set tries to
        // buy the pack, with 5 as the second argument. If the purchase fails, the recharge screen
        // opens and the mission does not start.
        PaintInfo paintInfoByWeapon = GameData.Instance.GetPaintInfoByWeapon(this.weaponInfo.ID);
        if (paintInfoByWeapon != null)
        {
            bool bought = false;
            if (paintInfoByWeapon.IsNeedRecharge() && paintInfoByWeapon.recharge)
            {
                bought = GameData.Instance.BuyItemInfoPack(paintInfoByWeapon.ID, 5);
                if (!bought)
                {
                    Singleton<DoodleLegion>.Instance.UINext<RechargeState>(new object[]
                    {
                        this.weaponInfo
                    });
                    return;
                }
            }
        }
        // CostEnergy returns whether the energy was deducted. On success, the loading screen is
        // pushed and the "Playing" scene loads asynchronously through "Loading", carrying the
        // mission in the parameter. On failure, the energy screen opens.
        if (GameData.Instance.CostEnergy(this.missionInfo.energy_cost))
        {
            PlayingSceneParam playingSceneParam = new PlayingSceneParam();
            playingSceneParam.missionInfo = this.missionInfo;
            Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
            Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", playingSceneParam);
            // Input is locked while the scene loads; nothing in this class unlocks it again.
            SingletonScript<NGUIManager>.Instance.IsLocked = true;
            // is_done is read before the mission is played, so it separates a retry from a first
            // start for the log call.
            if (this.missionInfo.is_done)
            {
                Singleton<FlurryLogger>.Instance.Mission_Retry_Start(this.missionInfo.ID);
            }
            else
            {
                Singleton<FlurryLogger>.Instance.Mission_First_Start(this.missionInfo.ID);
            }
        }
        else
        {
            Singleton<DoodleLegion>.Instance.UINext<EnergyState>(new object[0]);
        }
    }

    /// <summary>
    /// Chooses the group and type shown on first open. It scans groups from last to first for the
    /// highest unlocked one, falling back to the first group. It then takes the first unfinished
    /// non-daily mission in that group. With groups 1 to 3 where only 1 and 2 are unlocked, the
    /// scan fails at index 2 and stops at index 1, so group 2 is chosen. An empty group list throws
    /// at the [0] read.
    /// </summary>
    public void ResetType()
    {
        List<MissionGroup> missionGroups = GameData.Instance.SelectAll<MissionGroup>();
        MissionGroup startGroup = missionGroups[0];
        for (int i = missionGroups.Count - 1; i >= 0; i--)
        {
            MissionGroup group = missionGroups[i];
            if (group.IsUnlock())
            {
                startGroup = group;
                break;
            }
        }
        List<MissionInfo> missionInfos = GameData.Instance.SelectAll<MissionInfo>();
        for (int j = 0; j < missionInfos.Count; j++)
        {
            MissionInfo missionInfo = missionInfos[j];
            // mission_group is a 1-based number, so subtracting one turns it into the panel's
            // zero-based group index. If every mission in the start group is done, the loop leaves
            // the group index and type unchanged.
            if (!missionInfo.is_done && startGroup.mission_group == missionInfo.mission_group && missionInfo.mission_group < MissionInfo.GROUP_DAILY)
            {
                this.missionGroupIndex = missionInfo.mission_group - 1;
                this.missionType = missionInfo.type;
                break;
            }
        }
        // A pending daily mission, when daily is unlocked, overrides only the type; the group
        // index set above stays as it is.
        if (!GameData.Instance.GetDailyMission().is_done && GameData.Instance.IsMissionUnlock("daily"))
        {
            this.missionType = MissionInfo.TYPE_DAILY;
        }
    }

    /// <summary>
    /// Must run after the group or type changes, because the index GameData returns is specific to
    /// that group-and-type pair.
    /// </summary>
    public void ResetIndex()
    {
        this.currentMissionIndex = GameData.Instance.GetNextMissionInfoIndex(this.missionGroupIndex, this.missionType);
    }

    /// <summary>
    /// Reports whether the mission after the current one is still locked. It also writes unlocks as
    /// a side effect. It runs on every Reset through SetMissionInfo, so simply viewing a mission
    /// can persist these changes.
    /// </summary>
    public bool IsNextLocked()
    {
        List<MissionInfo> missionInfos = GameData.Instance.GetMissionInfos(this.missionGroupIndex + 1, this.missionType);
        // Both indices are clamped to the last entry. On the final mission, missionInfo and
        // nextMissionInfo are the same object. An empty list would throw.
        MissionInfo missionInfo = missionInfos[Mathf.Min(this.currentMissionIndex, missionInfos.Count - 1)];
        MissionInfo nextMissionInfo = missionInfos[Mathf.Min(this.currentMissionIndex + 1, missionInfos.Count - 1)];
        // Finishing the current mission unlocks the next one. For example, if index 2 is done and
        // index 3 is locked, index 3 is unlocked and saved, and the method returns false.
        if (missionInfo.is_done && nextMissionInfo.is_locked)
        {
            nextMissionInfo.is_locked = false;
            GameData.Instance.Update< MissionInfo>(nextMissionInfo);
        }
        // The mission being shown is always left unlocked and saved. The return value reflects the
        // next mission after both updates.
        if (missionInfo.is_locked)
        {
            missionInfo.is_locked = false;
            GameData.Instance.Update< MissionInfo>(missionInfo);
        }
        return nextMissionInfo.is_locked;
    }

    /// <summary>
    /// Loads the data behind the daily badge: the daily mission, the weapon ID from the preference
    /// store, that weapon, and the offer record keyed by the same ID. Reset calls it for every
    /// mission except the first tutorial one.
    /// </summary>
    private void CheckRecommendPackage()
    {
        this.dailyMission = GameData.Instance.GetDailyMission();
        this.recommendWeaponId = Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
        this.recommendWeaponInfo = GameData.Instance.GetWeaponInfo(this.recommendWeaponId);
        this.weaponLtoInfo = GameData.Instance.GetLtoInfoByKey(this.recommendWeaponId);
    }

    /// <summary>
    /// Fills five requirement slots from the mission's list. An entry whose key contains "KEY_" is
    /// treated as a weapon requirement and is drawn in its own slot. Any other entry is treated as
    /// an item: its slot is hidden and the entry is remembered, and after the loop it is drawn on
    /// the slot-3 widgets.
    /// </summary>
    private void SetRecommendInfos()
    {
        NGUICompHolder cg = this.GetCompHolder("missionpanel");
        MissionInfo.RecommendInfo itemRecommend = null;
        // The concatenation yields the same paths the loop builds for i = 2, so the block after
        // the loop decides the final state of slot 3's widgets.
        UISprite itemIcon = cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + 3);
        UISprite itemOkMark = cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + 3 + "ok");
        UILabel itemCountLabel = cg.GetComponent<UILabel>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}count", 3));
        UIImageButton itemButton = cg.GetComponent<UIImageButton>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", 3));
        // The list is re-read on each Reset and kept in the field for MissionStart.
        this.recommendInfos = this.missionInfo.GetRecommendInfos();
        for (int i = 0; i < 5; i++)
        {
            UISprite icon = cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + (i + 1));
            UISprite okMark = cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + (i + 1) + "ok");
            UILabel countLabel = cg.GetComponent<UILabel>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}count", i + 1));
            UIImageButton button = cg.GetComponent<UIImageButton>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", i + 1));
            // The "KEY_" test is a case-sensitive substring match. Slots past the end of the list
            // fall through to the final else and are hidden.
            if (i < this.recommendInfos.Count && this.recommendInfos[i].key.Contains("KEY_"))
            {
                Debug.Log("1");
                MissionInfo.RecommendInfo recommend = this.recommendInfos[i];
                // Stores the requirement entry on the slot button's click component, so a handler
                // can read which entry was tapped.
                cg.GetComponent<NGUIClick>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", i + 1)).obj = recommend;
                icon.enabled = true;
                countLabel.enabled = true;
                button.enabled = true;
                button.gameObject.active = true;
                // Each of the five stat keys picks a sprite and compares the weapon's current stat
                // with the required value through SetRecommendColor. A key that contains "KEY_"
                // but matches none of them is handled as an item ID by the default branch.
                switch (recommend.key)
                {
                    case "KEY_DAMAGE":
                        icon.spriteName = "gunstyle_05";
                        this.SetRecommendColor(countLabel, okMark, this.weaponInfo.GetDamageCurrent(), recommend.value);
                        break;
                    case "KEY_RELOAD":
                        icon.spriteName = "gunstyle_03";
                        this.SetRecommendColor(countLabel, okMark, this.weaponInfo.GetReloadCurrent(), recommend.value);
                        break;
                    case "KEY_ZOOM":
                        icon.spriteName = "gunstyle_02";
                        this.SetRecommendColor(countLabel, okMark, this.weaponInfo.GetZoomCurrent(), recommend.value);
                        break;
                    case "KEY_STABILITY":
                        icon.spriteName = "gunstyle_04";
                        this.SetRecommendColor(countLabel, okMark, this.weaponInfo.GetStabilityCurrent(), recommend.value);
                        break;
                    case "KEY_CART":
                        icon.spriteName = "gunstyle_01";
                        this.SetRecommendColor(countLabel, okMark, this.weaponInfo.GetCartCurrent(), recommend.value);
                        break;
                    default:
                        {
                            // Items turn green when the owned count reaches the required value and
                            // yellow otherwise. The label text is fixed at "1".
                            ItemInfo itemInfo = GameData.Instance.GetItemInfo(recommend.key);
                            NGUIRes.SetSprite(icon, itemInfo.icon);
                            if (itemInfo.count >= recommend.value)
                            {
                                countLabel.color = Color.green;
                            }
                            else
                            {
                                countLabel.color = Color.yellow;
                            }
                            countLabel.text = "1";
                            break;
                        }
                }
            }
            else if (i < this.recommendInfos.Count && !this.recommendInfos[i].key.Contains("KEY_"))
            {
                icon.enabled = false;
                okMark.enabled = false;
                countLabel.enabled = false;
                button.enabled = false;
                button.gameObject.active = false;
                MissionInfo.RecommendInfo recommend = this.recommendInfos[i];
                ItemInfo itemInfo = GameData.Instance.GetItemInfo(recommend.key);
                NGUIRes.SetSprite(icon, itemInfo.icon);
                if (itemInfo.count >= recommend.value)
                {
                    countLabel.color = Color.green;
                }
                else
                {
                    countLabel.color = Color.yellow;
                }
                countLabel.text = "1";
                itemRecommend = recommend;
            }
            else
            {
                icon.enabled = false;
                okMark.enabled = false;
                countLabel.enabled = false;
                button.enabled = false;
                button.gameObject.active = false;
            }
        }
        // The remembered item is drawn on the slot-3 widgets. It is white with the ok mark when
        // the owned count meets the value, and in the style manager's red without the mark when it
        // does not. With no item entry, slot 3 is hidden.
        if (itemRecommend != null)
        {
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(itemRecommend.key);
            NGUIRes.SetSprite(itemIcon, itemInfo.icon);
            if (itemInfo.count >= itemRecommend.value)
            {
                itemCountLabel.color = Color.white;
                itemOkMark.enabled = true;
            }
            else
            {
                itemCountLabel.color = UIStyleManager.Instance.GetColor("Color_Red_01");
                itemOkMark.enabled = false;
            }
            itemCountLabel.text = "1";
            itemIcon.enabled = true;
            itemCountLabel.enabled = true;
            itemButton.enabled = true;
            itemButton.gameObject.active = true;
        }
        else
        {
            itemIcon.enabled = false;
            itemOkMark.enabled = false;
            itemCountLabel.enabled = false;
            itemButton.enabled = false;
            itemButton.gameObject.active = false;
        }
    }

    /// <summary>
    /// The label always shows the target, and only the colour and ok mark reflect the comparison.
    /// Equal values pass. With current 40 and target 50, the label reads "50" in red with no mark;
    /// with current 50, it is white with the mark shown.
    /// </summary>
    private void SetRecommendColor(UILabel ul, UISprite usOk, int currentValue, int targetValue)
    {
        if (currentValue >= targetValue)
        {
            ul.color = Color.white;
            usOk.enabled = true;
        }
        else
        {
            ul.color = UIStyleManager.Instance.GetColor("Color_Red_01");
            usOk.enabled = false;
        }
        ul.text = targetValue.ToString();
    }

    /// <summary>
    /// Switches the start panel among three modes: downloaded shows start and energy, downloading
    /// shows the progress bar, and anything else shows DOWNLOAD.
    /// </summary>
    private void SetDownload()
    {
        // All six widgets are looked up on each call, and UpdateUI can call this as often as every
        // 0.2 s.
        NGUICompHolder cg = this.GetCompHolder("missionpanel");
        UILabel startLabel = cg.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startlabel");
        UILabel downloadLabel = cg.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_downloadlabel");
        UISprite progressBar = cg.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_progress");
        UISprite progressBackground = cg.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_progress_background");
        UISprite energyIcon = cg.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_startenergy");
        UILabel energyCount = cg.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startenergycount");
        // With missionInfo null both tests fail, so the else branch shows "DOWNLOAD".
        if (this.missionInfo != null && this.missionInfo.IsDownloaded())
        {
            startLabel.enabled = true;
            downloadLabel.enabled = false;
            progressBar.enabled = false;
            progressBackground.enabled = false;
            energyIcon.enabled = true;
            energyCount.enabled = true;
        }
        else if (this.missionInfo != null && this.missionInfo.IsDownloading())
        {
            startLabel.enabled = false;
            downloadLabel.enabled = true;
            downloadLabel.text = "DOWNLOADING";
            progressBar.enabled = true;
            progressBackground.enabled = true;
            // fillAmount is NGUI's fill fraction for a filled sprite, taken directly from the
            // mission's download progress.
            progressBar.fillAmount = this.missionInfo.GetDownloadProgress();
            energyIcon.enabled = false;
            energyCount.enabled = false;
        }
        else
        {
            startLabel.enabled = false;
            downloadLabel.enabled = true;
            downloadLabel.text = "DOWNLOAD";
            progressBar.enabled = false;
            progressBackground.enabled = false;
            energyIcon.enabled = false;
            energyCount.enabled = false;
        }
    }

    /// <summary>
    /// Redraws everything except the recommendations and the festival. This covers the group lock
    /// cover, each type's lock overlay, the mission texts, every type's progress in the current
    /// group, rewards, arrow colours, the selected type's highlight, the daily weapon icon and
    /// icons that alternate by group. It reads missionInfo and missionGroup without null checks, so
    /// Reset must set both first.
    /// </summary>
    private void SetMissionInfo()
    {
        NGUICompHolder cg = this.GetCompHolder("missionpanel");
        // A locked group hides the whole start panel, which leaves nothing to tap for
        // MissionStart, and shows the unlock description in the lock label.
        if (GameData.Instance.IsMissionUnlock(this.missionGroup.ID))
        {
            cg.GetChild("lockpanel/mission_lock").SetActiveRecursively(false);
            cg.GetChild("lockpanel/mission_lockbg").SetActiveRecursively(false);
            cg.GetChild("mission_detail/mission_startpanel").SetActiveRecursively(true);
        }
        else
        {
            cg.GetChild("lockpanel/mission_lock").SetActiveRecursively(true);
            cg.GetChild("lockpanel/mission_lockbg").SetActiveRecursively(true);
            cg.GetChild("mission_detail/mission_startpanel").SetActiveRecursively(false);
            cg.GetComponent<UILabel>("lockpanel/mission_lock").text = GameData.Instance.GetMissionUnlock(this.missionGroup.ID).lock_describe;
        }
        // The type overlays depend on global unlock keys, not on the current group. The sniper
        // type has no overlay here.
        if (GameData.Instance.IsMissionUnlock("bop"))
        {
            cg.GetChild("mission_main_mission/mission_blackopslock").SetActiveRecursively(false);
            cg.GetChild("mission_main_mission/mission_blackopslockbg").SetActiveRecursively(false);
        }
        else
        {
            cg.GetChild("mission_main_mission/mission_blackopslock").SetActiveRecursively(true);
            cg.GetChild("mission_main_mission/mission_blackopslockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("assault"))
        {
            cg.GetChild("mission_assaultpanel/mission_assaultlock").SetActiveRecursively(false);
            cg.GetChild("mission_assaultpanel/mission_assaultlockbg").SetActiveRecursively(false);
        }
        else
        {
            cg.GetChild("mission_assaultpanel/mission_assaultlock").SetActiveRecursively(true);
            cg.GetChild("mission_assaultpanel/mission_assaultlockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("pistol"))
        {
            cg.GetChild("mission_pistolpanel/mission_pistollock").SetActiveRecursively(false);
            cg.GetChild("mission_pistolpanel/mission_pistollockbg").SetActiveRecursively(false);
        }
        else
        {
            cg.GetChild("mission_pistolpanel/mission_pistollock").SetActiveRecursively(true);
            cg.GetChild("mission_pistolpanel/mission_pistollockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("daily"))
        {
            cg.GetChild("extrapanel/mission_dailypanel/mission_dailylock").SetActiveRecursively(false);
            cg.GetChild("extrapanel/mission_dailypanel/mission_dailylockbg").SetActiveRecursively(false);
        }
        else
        {
            cg.GetChild("extrapanel/mission_dailypanel/mission_dailylock").SetActiveRecursively(true);
            cg.GetChild("extrapanel/mission_dailypanel/mission_dailylockbg").SetActiveRecursively(true);
        }
        // The cost is prefixed with a minus sign, so a cost of 5 reads "-5".
        cg.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startenergycount").text = "-" + this.missionInfo.energy_cost;
        cg.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_title").text = this.missionInfo.name;
        cg.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_missoninfo").text = this.missionInfo.description;
        // The two integers are added before "/" turns the expression into a string, so index 2
        // with 10 missions gives "3/10" rather than "21/10".
        cg.GetComponent<UILabel>("mission_detail/mission_selectmission/mission_missionnub").text = this.currentMissionIndex + 1 + "/" + this.missionCountByType;
        cg.GetComponent<UILabel>("mission_region").text = this.missionGroup.group_title;
        // Progress bars are filled for all five types of the current group, whichever type is
        // selected.
        cg.GetComponent<UISprite>("mission_sniperpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(this.missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
        cg.GetComponent<UISprite>("mission_assaultpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(this.missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
        cg.GetComponent<UISprite>("mission_pistolpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(this.missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
        cg.GetComponent<UISprite>("mission_main_mission/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(this.missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
        cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(this.missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(this.missionInfo.reward_type);
        if (itemInfo != null)
        {
            cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_rewardicon01").spriteName = NGUIRes.GetSpriteName(itemInfo.icon);
        }
        if (this.missionInfo.is_done)
        {
            cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_done").enabled = true;
        }
        else
        {
            cg.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_done").enabled = false;
        }
        // These progress strings fill every type's count label. The switch below then overwrites
        // the selected type's label with its position and total.
        cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").text = GameData.Instance.GetMissionInfoProgressStr(this.missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
        cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").text = GameData.Instance.GetMissionInfoProgressStr(this.missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
        cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").text = GameData.Instance.GetMissionInfoProgressStr(this.missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
        cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").text = GameData.Instance.GetMissionInfoProgressStr(this.missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
        cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").text = GameData.Instance.GetMissionInfoProgressStr(this.missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
        // Replays pay a third of the reward, truncated to an integer. A reward of 250 shows 250
        // before the mission is done and 82 after, since 250 * 0.33 is 82.5.
        cg.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_money01").text = (!this.missionInfo.is_done) ? this.missionInfo.reward_num.ToString() : ((int)(this.missionInfo.reward_num * 0.33f)).ToString();
        cg.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_exp01").text = (!this.missionInfo.is_done) ? this.missionInfo.exp.ToString() : ((int)(this.missionInfo.exp * 0.33f)).ToString();
        // Besides choosing the arrow colour, this call can unlock and save mission records on
        // every Reset.
        if (this.IsNextLocked())
        {
            cg.GetComponent<UISprite>("mission_detail/mission_selectmission/mission_missionright").color = Color.gray;
        }
        else
        {
            cg.GetComponent<UISprite>("mission_detail/mission_selectmission/mission_missionright").color = Color.white;
        }
        // Each group arrow turns grey at its end of the range. A panel with a single group greys
        // both.
        cg.GetComponent<UISprite>("lockpanel/mission_arrowleft_inv/mission_arrowleft").color = ((this.missionGroupIndex != 0) ? Color.white : Color.gray);
        cg.GetComponent<UISprite>("lockpanel/mission_arrowright").color = ((this.missionGroupIndex != this.missionGroupCount - 1) ? Color.white : Color.gray);
        // The sprite names are selected and unselected pairs for the type frames and their top and
        // bottom bars.
        string selectedFrame = "frame_mission_02";
        string frame = "frame_mission_01";
        string selectedTopBar = "bar_mission_02_top";
        string topBar = "bar_mission_01_op";
        string selectedBottomBar = "bar_mission_02_di";
        string bottomBar = "bar_mission_01_di";
        // The selected type gets the selected frame, bars and white text, and every other type
        // gets the plain sprites and grey text. Only the selected type's count label is replaced
        // with position over total. A missionType that matches no case leaves the previous styling
        // in place.
        switch (this.missionType)
        {
            case MissionInfo.TYPE_SNIPER:
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = selectedFrame;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = frame;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = selectedTopBar;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = selectedBottomBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = bottomBar;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.white;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.white;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").text = this.currentMissionIndex + 1 + "/" + GameData.Instance.GetMissionCount(this.missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
                break;
            case MissionInfo.TYPE_ASSAULT:
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = selectedFrame;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = frame;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = selectedTopBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = selectedBottomBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = bottomBar;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.white;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.white;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").text = this.currentMissionIndex + 1 + "/" + GameData.Instance.GetMissionCount(this.missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
                break;
            case MissionInfo.TYPE_PISTOL:
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = selectedFrame;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = selectedTopBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = selectedBottomBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = bottomBar;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.white;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.white;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").text = this.currentMissionIndex + 1 + "/" + GameData.Instance.GetMissionCount(this.missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
                break;
            case MissionInfo.TYPE_DAILY:
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = frame;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = selectedFrame;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = selectedTopBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = selectedBottomBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = bottomBar;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.white;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.white;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").text = this.currentMissionIndex + 1 + "/" + GameData.Instance.GetMissionCount(this.missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
                break;
            case MissionInfo.TYPE_BLACKOPS:
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = frame;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = frame;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = selectedFrame;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = topBar;
                cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = bottomBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = selectedTopBar;
                cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = selectedBottomBar;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                cg.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                cg.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.white;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.white;
                cg.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").text = this.currentMissionIndex + 1 + "/" + GameData.Instance.GetMissionCount(this.missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
                break;
        }
        // The daily panel's gun icon follows the type of the weapon stored under "DAILY_WEAPON". A
        // missing weapon, or a type outside the three cases, leaves the sprite unchanged.
        WeaponInfo dailyWeaponInfo = GameData.Instance.GetWeaponInfo(Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON"));
        if (dailyWeaponInfo != null)
        {
            switch (dailyWeaponInfo.type)
            {
                case WeaponInfo.TYPE_SNIPER:
                    cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_sniper01";
                    break;
                case WeaponInfo.TYPE_ASSUALT:
                    cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_assault01";
                    break;
                case WeaponInfo.TYPE_PISTOL:
                    cg.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_pistol01";
                    break;
            }
        }
        // Icons alternate by group: even indexes such as 0 and 2 use the _01 sprites, and odd
        // indexes such as 1 use the _02 sprites.
        if (this.missionGroupIndex % 2 == 0)
        {
            cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsicon").spriteName = "im_blackops_01";
            cg.GetComponent<UISprite>("mission_sniperpanel/mission_snipermissonicon").spriteName = "im_sniper_01";
        }
        else
        {
            cg.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsicon").spriteName = "im_blackops_02";
            cg.GetComponent<UISprite>("mission_sniperpanel/mission_snipermissonicon").spriteName = "im_sniper_02";
        }
    }

    /// <summary>
    /// Receives either exactly one MissionInfo to jump to, or nothing, in which case the current
    /// selection fields are used. The derived fields are then refreshed before the four drawing
    /// calls, because each of those calls reads missionInfo, missionGroup, weaponInfo or
    /// missionCountByType.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // The top bar is reset with the same messages as the panel.
        this.GetCompHolder("main_topbar").Reset(messages);
        // Only a length of exactly one counts as a jump. The cast throws if that single message is
        // not a MissionInfo.
        if (messages.Length == 1)
        {
            this.missionInfo = (MissionInfo)messages[0];
            this.missionType = this.missionInfo.type;
            // Whatever daily mission is passed in is replaced by GameData's current daily mission,
            // and both the group and mission indexes are set to 0.
            if (this.missionInfo.type == MissionInfo.TYPE_DAILY)
            {
                this.missionInfo = GameData.Instance.GetDailyMission();
                this.missionGroupIndex = 0;
                this.currentMissionIndex = 0;
            }
            else
            {
                // The group index is derived from the mission's 1-based group, and the position
                // within its group and type comes from GameData.
                this.missionGroupIndex = this.missionInfo.mission_group - 1;
                this.currentMissionIndex = GameData.Instance.GetIndex(this.missionInfo);
            }
        }
        else
        {
            // Called with no messages, Reset looks up the mission from the stored group, type and
            // index.
            this.missionInfo = GameData.Instance.GetMissionInfo(this.missionGroupIndex + 1, this.missionType, this.currentMissionIndex);
        }
        this.lastMissionInfo = GameData.Instance.GetLastMissionInfo(this.missionInfo);
        this.missionGroup = GameData.Instance.GetMissionGroup(this.missionGroupIndex);
        this.weaponInfo = GameData.Instance.GetEquipedWeaponInfo(this.missionInfo.weapon_type);
        this.weaponInfo = GameData.Instance.WeaponInfoCalc(this.weaponInfo);
        // The count covers the selected group and type, and the mission arrows clamp against it.
        this.missionCountByType = GameData.Instance.GetMissionInfos(this.missionGroupIndex + 1, this.missionType).Count;
        this.missionGroupCount = GameData.Instance.GetMissionGroups().Count;
        this.SetDownload();
        this.SetMissionInfo();
        this.SetRecommendInfos();
        this.SetFestival();
        // For the mission with ID "MissionInfo_01", input is locked and then, 0.1 s later,
        // unlocked and the tutorial started. That path skips CheckRecommendPackage, so the daily
        // badge data is not refreshed there.
        if (this.missionInfo.ID.Equals("MissionInfo_01"))
        {
            SingletonScript<NGUIManager>.Instance.IsLocked = true;
            SingletonScript<Handler>.Instance.HandleDelay(delegate
            {
                SingletonScript<NGUIManager>.Instance.IsLocked = false;
                SniperTutorialManager.Instance.StartTutorial<MissionStart1>(null);
            }, 0.1f, true);
        }
        else
        {
            this.CheckRecommendPackage();
        }
    }

    /// <summary>
    /// The event panel appears only when a festival is available and daily missions are unlocked.
    /// The daily panel's anchor tween is enabled in the same case and disabled otherwise.
    /// </summary>
    private void SetFestival()
    {
        this.festivalInfo = Singleton<FestivalManager>.Instance.GetAvailableFestival();
        NGUICompHolder cg = this.GetCompHolder("missionpanel");
        if (this.festivalInfo != null && GameData.Instance.IsMissionUnlock("daily"))
        {
            cg.GetChild("extrapanel/mission_eventpanel").SetActiveRecursively(true);
            cg.GetComponent<TweenAnchor>("extrapanel/mission_dailypanel").enabled = true;
            cg.GetComponent<UILabel>("extrapanel/mission_eventpanel/mission_eventlabel").text = this.festivalInfo.name;
            NGUIRes.SetSprite(cg.GetComponent<UISprite>("extrapanel/mission_eventpanel/mission_eventmissonicon"), this.festivalInfo.icon1);
        }
        else
        {
            cg.GetChild("extrapanel/mission_eventpanel").SetActiveRecursively(false);
            cg.GetComponent<TweenAnchor>("extrapanel/mission_dailypanel").enabled = false;
        }
    }

    private void RateCheck()
    {
    }

    /// <summary>
    /// The base transition coroutine is stepped by hand and each yielded value is forwarded, so the
    /// caller waits exactly as it would for the base. The guide check runs only after the
    /// transition finishes.
    /// </summary>
    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        IEnumerator coroutine = base.PushIn(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
        this.RateCheck();
        this.CheckGuideInfo();
    }

    /// <summary>
    /// Does the same as PushIn, but also shows the bottom-left feature view when the panel is
    /// returned to.
    /// </summary>
    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        IEnumerator coroutine = base.PopIn(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
        this.RateCheck();
        this.CheckGuideInfo();
        this.OnShowAds();
    }

    /// <summary>
    /// The getter always returns the main-menu state, looked up by its type name, whatever was
    /// assigned. The setter still passes the assigned value on to the base class.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return SingletonScript<NGUIManager>.Instance.GetState(typeof(MainState).Name);
        }
        set
        {
            base.LastState = value;
        }
    }

    public override void OnShowAds()
    {
        // Shows the platform feature view anchored at the bottom-left landscape position.
        DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM_LEFT);
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }
}
