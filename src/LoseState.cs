/*
 * Runs the mission-failed panel. On entry it stops the breathing sound, locks UI input, freezes
 * game time after half a second and unlocks input after one second, then shows the mission's
 * failure text and stops the tutorial on three specific missions. Each button restores normal
 * time, pushes the loading state and loads the Main scene asynchronously with a MainSceneParam
 * whose nextState depends on the button. Ad display shares its show counter with WinState.
 */
using jalriNor;
using jalriNor.UI;
using jalriNor.Cs;
using System;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Excel;

public class LoseState : AbsSniperPanelState
{

    public LoseState() : base() { }

    public override void Init()
    {
        // Anchored slightly above centre at 0.54 of the height, the same placement the win panel
        // uses.
        AddCompHolder(new NGUICompHolder("lose_01panel",
			                                 new Vector2(0.5f, 0.54f),
			                                 Vector2.one));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        SingletonScript<SoundManager>.Instance.StopEffect("breath");

        // The two delays are ordered so time stops at 0.5 s and input returns at 1.0 s, keeping
        // clicks out while time is being frozen.
        SingletonScript<NGUIManager>.Instance.IsLocked = true;
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            Singleton<DoodleLegion>.Instance.SetTimeScale(0.0f);
        }, 0.5f, true);

        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            SingletonScript<NGUIManager>.Instance.IsLocked = false;
        }, 1.0f, true);

        // Both levels are null-checked, so a missing mission leaves the label unchanged and skips
        // the tutorial stop.
        if (GameManager.Instance.playingSceneParam != null &&
            GameManager.Instance.playingSceneParam.missionInfo != null)
        {
            GetCompHolder("lose_01panel").GetComponent<UILabel>("lose_01_wininfo").text = GameManager.Instance.playingSceneParam.missionInfo.description_fail;

			
            // The three branches do the same thing; any other mission ID leaves the tutorial
            // running.
            if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals("MissionInfo_01"))
            {
                SniperTutorialManager.Instance.StopTutorial();
            }
            else if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals("MissionInfo_02"))
            {
                SniperTutorialManager.Instance.StopTutorial();
            }
            else if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals("MissionInfo_03"))
            {
                SniperTutorialManager.Instance.StopTutorial();
            }
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        //params
        MainSceneParam sceneParam = new MainSceneParam();
        // Default target used by the back and unknown buttons; the restart and restock cases
        // overwrite it.
        sceneParam.nextState = 1;
		
        // Fetched before the switch for the restart and second restock cases, which read its
        // missionInfo directly.
        PlayingSceneParam playingSceneParam = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");

        switch (go.name)
        {
            //back
            case "lose_01_back01":
                // Reset froze time, so every branch restores a time scale of 1 before leaving the
                // panel.
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", sceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
            //restart
            case "lose_01_restart01":
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                // Easter missions restart through nextState 6 with no mission attached; other
                // missions use nextState 2 and carry the failed mission in the parameter.
                if (playingSceneParam.missionInfo.mission_group == MissionInfo.GROUP_EASTER)
                {
                    sceneParam.nextState = 6;
                }
                else
                {
                    sceneParam.nextState = 2;
                    sceneParam.missionInfo = playingSceneParam.missionInfo;
                }
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", sceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;

                // The retry is logged by mission ID after the scene load has been requested.
                Singleton<FlurryLogger>.Instance.Mission_Retry_Start(playingSceneParam.missionInfo.ID);
                break;
            //restock weapon
            case "lose_01_goldbtn01":
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                sceneParam.nextState = 3;
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", sceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
            case "lose_01_goldbtn02":
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                sceneParam.nextState = 4;
                // Carries the failed mission's weapon type along with nextState 4.
                sceneParam.gunType = playingSceneParam.missionInfo.weapon_type;
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", sceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
            default:
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", sceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
        }

        // Runs after every branch, logging the clicked button's name.
        Singleton<FlurryLogger>.Instance.btm_Result_Fail(go.name);
    }

    /// <summary>
    /// The getter ignores whatever the setter stored and always returns null, while the setter
    /// still records the value on the base state.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return null;
        }
        set
        {
            base.LastState = value;
        }
    }

    public override bool IsBlackIn()
    {
        return false;
    }

    #region WIN SPEC

    /// <summary>
    /// The counter is WinState's static field, so win and lose screens alternate together: with
    /// sShowCount 0 the ad shows and the count becomes 1, and the next call on either screen skips
    /// the ad and makes it 2. The feature view is shown on every call while SHOW_ADS is true.
    /// </summary>
    public override void OnShowAds()
    {
        if (GameContext.SHOW_ADS)
        {
            if (WinState.sShowCount % 2 == 0)
            {
                DoodlePlatform.ShowAds();
            }
            ++WinState.sShowCount;
            DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
        }
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }

    #endregion
}
