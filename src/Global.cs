/*
 * Boots the game's global services for the singleton instance. Awake starts PrepareC, which
 * registers the UI, time and data providers with DoodleLegion and touches GameData inside a thread
 * coroutine. It then replays background timers that arrived early, arms the energy timer, plays
 * out the loading bar and loads the default scene. Background timers are queued until
 * acceptBgTimer is set and are then handled by OnBgTimer: energy refills, limited-time offer
 * rotation and weapon part upgrades. Update counts whole seconds played, and OnDestroy frees
 * unused assets.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Cs.Extensions;
using jalriNor.Async;
using jalriNor.Excel;
using jalriNor.Sqlite;
using jalriNor.Sqlite.Extension;
using jalriNor.Unity;
using jalriNor.Unity.Battle;
using jalriNor.Unity.Scenes;
using jalriNor.Unity.Search;
using jalriNor.UI;
using jalriNor.Legion;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;

public class Global : SingletonScript<Global>
{
    private DoodleLegion doodleLegion;
    public string defaultLoading = "Main";
    public Handler handler;
    public NGUIManager nguiManager;
    public TimeProvider timeProvider;
    public Daily daily = new Daily();

    public T GetSceneParam<T>(string sceneName) where T : ISceneParam
    {
        T param = doodleLegion.SceneGetSceneParam<T>(sceneName);
        if (param == null) { param = GameSceneParam.GetSceneParamDebug<T>(sceneName); }
        return param;
    }

    private System.Collections.IEnumerator PrepareC()
    {
        float startTime = Time.realtimeSinceStartup;

        doodleLegion = Singleton<DoodleLegion>.Instance;
        doodleLegion.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
        nguiManager.Init();

        doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_UI", new UIProvider(nguiManager));

        doodleLegion.UINext<LoadingState>();
        doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_TIME", timeProvider);
        Singleton<GameContext>.Instance.Prepare();
        GameData.WorkaroundNewGenerator();
        // The delegate reads GameData.Instance and forces a collection; the coroutine continues
        // after WaitForThreadCoroutine yields back.
        yield return new WaitForThreadCoroutine(delegate()
        {
            GameData data = GameData.Instance;
            System.GC.Collect();
        });
        // Set once GameData is built, right before the queue drains, so timers that fire before
        // are queued in bgTimers and handled in the order they came.
        acceptBgTimer = true;
        CheckEnergy();
        daily.canReset = true;
        DoodlePlatform.GetTime();
        Singleton<FestivalManager>.Instance.FromSever((long)(System.DateTime.UtcNow - TimeProvider.sFromTime).TotalSeconds);
        doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_DATA", new SqliteProvider(GameData.Instance));
        doodleLegion.SetTimeScale(1f);
        doodleLegion.SetFixedDeltaTime(0.02f);

        // The loading bar replays the time the preparation took. If setup took 2 seconds, progress
        // rises as currentTime/2 over about 2 seconds of frames. If it took no measurable time,
        // the loop is skipped.
        float time = (Time.realtimeSinceStartup - startTime);
        float currentTime = 0f;
        while (currentTime < time)
        {
            currentTime += Time.deltaTime;
            NGUIManager.Instance.OnLoadingProgress(currentTime / time);
            yield return null;
        }

        StartCoroutine(LoadingDefaultC());
        DoodlePlatform.HideFeatureview();
        timeProvider.AddOrUpdateBgTimer("TIMER_SESSION", 0, 24, 0);
        // The TMP_OPEN preference goes up by one each time preparation completes.
        Singleton<GameContext>.Instance.SetKvPref("TMP_OPEN", Singleton<GameContext>.Instance.GetKvPref<int>("TMP_OPEN") + 1);
    }

    private System.Collections.IEnumerator LoadingDefaultC()
    {
        // The default scene is loaded only from the "Loading" level with no load already running.
        // Otherwise the UI is just told loading has finished.
        if (!Singleton<DoodleLegion>.Instance.SceneIsLoading() && Application.loadedLevelName.Equals("Loading"))
        {
            Singleton<DoodleLegion>.Instance.SceneLoadAsync(defaultLoading);
        }
        else
        {
            nguiManager.OnLoadingFinish();
        }
        yield return null;
    }

    #region REF: bg event

    private bool acceptBgTimer = false;
    private Queue<TimeProvider.BgTimer> bgTimers = new Queue<TimeProvider.BgTimer>();

    private void CheckEnergy()
    {
        // acceptBgTimer is already true here, so each queued timer is processed in arrival order
        // instead of being queued again.
        while (bgTimers.Count > 0)
        {
            TimeProvider.BgTimer bgTimer = bgTimers.Dequeue();
            OnBgTimer(bgTimer);
        }
        ItemInfo itemInfo = GameData.Instance.GetItemInfo("item03");
        // The energy timer is armed only while item03 is below its limit.
        if (itemInfo.count < itemInfo.count_limit)
        {
            SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 10, 0);
        }
    }

    private void OnBgTimer(TimeProvider.BgTimer bgTimer)
    {
        if (acceptBgTimer)
        {
            switch (bgTimer.key)
            {
                case "TIMER_ENERGY":
                    {
                        System.TimeSpan span = System.DateTime.UtcNow - bgTimer.time;
                        // One unit of energy is granted per full 10 minutes since the timer's
                        // time, plus one. For example, 25 minutes gives 25/10 = 2.5, truncated to
                        // 2, plus 1 = 3.
                        int energyCount = (int)(span.TotalMinutes / 10d) + 1;
                        GameData.Instance.UpdateItemInfo("item03", energyCount, true);
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo("item03");
                        // The timer re-arms itself until the energy limit is reached.
                        if (itemInfo.count < itemInfo.count_limit)
                        {
                            SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 10, 0);
                        }
                        break;
                    }
                default:
                    if (bgTimer.key.Contains("TIMER_LTO_"))
                    {
                        // The offer key is the timer key with the "TIMER_LTO_" prefix removed, so
                        // "TIMER_LTO_A1" looks up "A1".
                        LtoInfo ltoInfo = GameData.Instance.GetLtoInfoByKey(bgTimer.key.Substring("TIMER_LTO_".Length));
                        switch (bgTimer.tag)
                        {
                            // A "48H" timer withdraws the current offer and saves it, then offers
                            // and saves a random one picked with argument 2. For any other tag the
                            // original offer is posted unchanged.
                            case "48H":
                                ltoInfo.Offering(false);
                                GameData.Instance.Update(ltoInfo);
                                ltoInfo = GameData.Instance.RandomLtoInfo(2);
                                if (ltoInfo != null)
                                {
                                    ltoInfo.Offering(true);
                                    GameData.Instance.Update(ltoInfo);
                                }
                                break;
                        }
                        // For "48H", this posts the newly picked offer, or nothing when none was
                        // found. Any open payment screen is reset either way.
                        if (ltoInfo != null) { Singleton<DoodleLegion>.Instance.EventPost(ltoInfo); }
                        IUIState now = Singleton<DoodleLegion>.Instance.UICurrent();
                        if (now is PaymentState) { ((PaymentState)now).Reset(); }
                    }
                    else if (bgTimer.key.Contains("WeaponUpgrade_"))
                    {
                        // The whole timer key is used as the upgrade key, and the timer tag names
                        // the part to level. Stats are recalculated before and after the part
                        // level-up, and the weapon is saved.
                        WeaponUpgrade weaponUp = GameData.Instance.GetWeaponUpgrade(bgTimer.key);
                        WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponUp.weapon_id);
                        GameData.Instance.WeaponInfoCalc(weaponInfo);
                        weaponInfo.PartLevelUpgrade(bgTimer.tag);
                        GameData.Instance.WeaponInfoCalc(weaponInfo);
                        GameData.Instance.Update(weaponInfo);
                        // Whichever of the upgrade, mission or recommend screens is open is
                        // refreshed to show the new stats.
                        if (NGUIManager.Instance.CurrentState is WeaponUpgradeState) { ((WeaponUpgradeState)NGUIManager.Instance.CurrentState).Reset(); }
                        if (NGUIManager.Instance.CurrentState is MissionState || NGUIManager.Instance.CurrentState is RecommendState) { ((jalriNor.Legion.UI.AbsNGUIState)NGUIManager.Instance.CurrentState).Reset(); }
                        DoodlePlatform.ShowToast("Weapon upgrade complete.");
                    }
                    break;
            }
        }
        else
        {
            // Timers that fire before GameData is ready wait here until CheckEnergy drains them.
            bgTimers.Enqueue(bgTimer);
        }
    }
    #endregion

    public override void Awake()
    {
        base.Awake();
        // Only the instance that became the singleton runs preparation; duplicates skip it.
        if (sInstance == this)
        {
            handler.StartCoroutineCustom(PrepareC());
        }
    }

    private int lastTime = 0;
    private void Update()
    {
        // Seconds are truncated, so the counter rises once per change of whole second. A frame
        // longer than a second still adds only one.
        int nowTime = (int)Time.realtimeSinceStartup;
        if (nowTime != lastTime)
        {
            lastTime = nowTime;
            Singleton<GameContext>.Instance.st_time_played++;
        }
    }

    private void OnDestroy()
    {
        // Only the live singleton unloads assets and collects on destroy.
        if (sInstance == this)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
    }
}
