/*
 * Runs the mission-complete panel and settles the mission's rewards. Reset computes currency and
 * experience, hides the buttons, schedules a spark effect at 2.4 s, then shows the buttons,
 * unlocks input and freezes time at 3.2 s; on a first entry it also rolls the numbers onto the
 * labels, credits currency and experience, handles a level-up, marks the mission done, unlocks the
 * next one and may schedule the rate dialog. The adTime chosen there delays both that dialog and
 * the ads, and the shared sShowCount makes ads alternate with LoseState.
 */
using System.Collections;
using UnityEngine;
using System;
using jalriNor;
using jalriNor.Cs;
using jalriNor.UI;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using System.Collections.Generic;

public class WinState : AbsSniperPanelState
{
    /// <summary>
    /// Sum of base, headshot and VIP rewards from the last Reset.
    /// </summary>
    public int totalReward;
    /// <summary>
    /// Shared with LoseState so ads show on every second result screen of either kind.
    /// </summary>
    public static int sShowCount = 0;
    /// <summary>
    /// 0.33 for a repeat of a non-event mission, otherwise 1; scales both currency and experience.
    /// </summary>
    private float rewardRate = 1.0f;
    /// <summary>
    /// Delay before ads appear; Reset raises it to 3.7 s when a level-up popup is queued so the ads
    /// wait for it.
    /// </summary>
    private float adTime = 3.0f;

    public WinState() : base() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("win_01panel",
			                                 new Vector2(0.5f, 0.54f),
			                                 Vector2.one));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        SingletonScript<BlackUIMask>.Instance.HideBlackTopBottom();
        
        SingletonScript<SoundManager>.Instance.StopEffect("breath");

        // Only a Reset carrying messages counts as a first entry; without them the panel is
        // redrawn but no rewards are rolled, credited or saved.
        bool firstIn = messages.Length != 0;

        PlayingSceneParam playingSceneParam = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");

        SingletonScript<NGUIManager>.Instance.IsLocked = true;
        // Looked up before this mission is marked done further down.
        MissionInfo nextMissionInfo = GameData.Instance.GetNextMissionInfo(playingSceneParam.missionInfo);
        // Read while is_done still holds its value from before this win, so a first clear earns
        // the full rate; the flag is set to true only inside the first-entry block.
        rewardRate = (GameManager.Instance.playingSceneParam.missionInfo.is_done &&
                     GameManager.Instance.playingSceneParam.missionInfo.type != MissionInfo.TYPE_EVENT) ?
            0.33f :
            1.0f;
        // Example: reward_num 100 on a repeated non-event mission gives (int)(100 × 0.33) = 33;
        // with 3 headshots the headshot reward is (int)(3 × 33 × 0.2) = 19, with mission_extra 0.5
        // the VIP reward is (int)16.5 = 16, and the total is 68. Each cast truncates toward zero.
        int baseReward = (int)(GameManager.Instance.playingSceneParam.missionInfo.reward_num * rewardRate);
        int headshotReward = (int)(Singleton<GameContext>.Instance.og_headshot_count * baseReward * 0.2f);
        int vipReward = (int)(GameData.Instance.GetCurrentVipInfo().mission_extra * baseReward);
        int baseExp = (int)(GameManager.Instance.playingSceneParam.missionInfo.exp * rewardRate);
        totalReward = baseReward + headshotReward + vipReward;

        NGUICompHolder winHolder = GetCompHolder("win_01panel");
        // Buttons, the reward-ad view and the join prompt stay hidden until the 3.2 s delay below
        // re-enables them.
        winHolder.GetChild("win_01_panelquit").SetActiveRecursively(false);
        winHolder.GetChild("win_01_panelnext").SetActiveRecursively(false);
        winHolder.GetChild("unityads_view").SetActiveRecursively(false);
        winHolder.GetChild("win_01_panelwin01/win_01_join01").SetActiveRecursively(false);

        //show kill effect
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            // The effect is spawned only on devices reported as high level, placed relative to the
            // UI camera.
            if (SysInfoManager.IsSysLevelHigh)
            {
                GameObject eff = ResourcesProvider.Instantiate<GameObject>("Effect/Fire_sparks_A");
                eff.transform.position = SingletonScript<NGUIManager>.Instance.uiCamera.transform.position
                    + new Vector3(-1.0f, 0.0f, -3.0f);
            }
        }, 2.4f, true);

        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            //set buttons
            winHolder.GetChild("win_01_panelquit").SetActiveRecursively(true);
            winHolder.GetChild("win_01_panelnext").SetActiveRecursively(true);
            int type = GameManager.Instance.playingSceneParam.missionInfo.type;

            // The reward-ad view is shown for every mission type except black-ops and daily.
            if (type != MissionInfo.TYPE_BLACKOPS && type != MissionInfo.TYPE_DAILY)
            {
                winHolder.GetChild("unityads_view").SetActiveRecursively(true);
            }
            winHolder.GetChild("win_01_panelwin01/win_01_join01").SetActiveRecursively(true);

            SingletonScript<NGUIManager>.Instance.IsLocked = false;
            
            // Game time stops only after the buttons appear and input is unlocked; the OnClick
            // branches set it back to 1.
            Singleton<DoodleLegion>.Instance.SetTimeScale(0.0f);
        }, 3.2f, true);

        winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_join01/main_vip_level").text = GameData.Instance.GetVipName();
        winHolder.GetComponent<UILabel>("win_01_wininfo").text = GameManager.Instance.playingSceneParam.missionInfo.description.Replace("\n", string.Empty);
		
        if (firstIn)
        {
            // Five labels roll from 0 to their value over 2 s: experience, base reward, headshot
            // reward, VIP reward and total.
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub01/win_01_nub201"),
                 0,
                 baseExp,
                 2.0f));
            //reward
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub02/win_01_nub201"),
                 0,
			                                                            baseReward,
			           2.0f));
            //skill
			SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub03/win_01_nub201"),
                 0,
			                                                            headshotReward,
			           2.0f));
            //vip extra
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub04/win_01_nub201"),
                 0,
			                                                            vipReward,
			           2.0f));
            //total
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub05/win_01_nub201"),
                 0,
			                                                            totalReward,
			           2.0f));

            //UPDATE BASE DATA
            GameData.Instance.UpdateItemInfo("item01", totalReward, true);

            // Level and progress are captured before and after adding experience so the change can
            // be classified.
            Levelup oldLevelup = GameData.Instance.GetCurrentLevelup();
            Levelup oldLevelupNext = GameData.Instance.GetNextLevelup();

            float oldProgress = GameData.Instance.GetLevelupProgress();

            //UPDATE exp
            GameData.Instance.UpdateItemInfo("itemexp", baseExp, true);

            Levelup newLevelup = GameData.Instance.GetCurrentLevelup();
            Levelup newLevelupNext = GameData.Instance.GetNextLevelup();

            float newProgress = GameData.Instance.GetLevelupProgress();

            // A level-up is recognised only when the new level is exactly the old next level; a
            // gain that skips past it, or no level change, takes the else branch.
            if (newLevelup == oldLevelupNext &&
                oldLevelup != newLevelup)
            {
                // The bar fills from empty to the progress within the new level, and the level's
                // reward item is credited at once.
                SingletonScript<Handler>.Instance.StartCoroutine(ProgressTo(winHolder.GetComponent<UISprite>("win_01_panelwin01/win_01_panelnub01/progress"),
                                                                            0.0f,
				                                                            newProgress,
				                2.0f));
                GameData.Instance.UpdateItemInfo(newLevelup.type, newLevelup.count, true);

                // Ads wait 0.7 s longer than usual so they come after the level-up popup queued at
                // 3.3 s.
                adTime = 3.0f + 0.7f;

                //cross-level
                SingletonScript<Handler>.Instance.HandleDelay(() =>
                {
                    //cross level 
                    List<ItemInfo> items = new List<ItemInfo>();
                    ItemInfo item = new ItemInfo();
                    item.ID = newLevelup.type;
                    item.icon = GameData.Instance.GetItemInfo(newLevelup.type).icon;
					
                    item.count = newLevelup.count;
                    items.Add(item);

					Singleton<DoodleLegion>.Instance.UINext<RewardState>(
						string.Format("LEVEL UP TO {0}!", newLevelup.level), items
						);
                }, 3.0f + 0.3f, true);

                Singleton<GameContext>.Instance.st_current_level = newLevelup.level;

                Singleton<FlurryLogger>.Instance.Level(newLevelup.level);
            }
            else
            {
                Singleton<GameContext>.Instance.st_current_level = newLevelup.level;

                adTime = 3.0f;

                // If progress fell, the bar starts from empty rather than animating backwards.
                if (oldProgress > newProgress)
                {
                    oldProgress = 0.0f;
                }
                SingletonScript<Handler>.Instance.StartCoroutine(ProgressTo(winHolder.GetComponent<UISprite>("win_01_panelwin01/win_01_panelnub01/progress"),
                                                                            oldProgress,
				                                                            newProgress,
				                2.0f));
            }
            Singleton<GameContext>.Instance.st_bucks_earned += totalReward;

            if (playingSceneParam.missionInfo != null)
            {
                // is_done still reflects earlier wins here, which selects between the retry and
                // first-completion logs.
                if (playingSceneParam.missionInfo.is_done)
                {
                    Singleton<FlurryLogger>.Instance.Mission_Retry_Complete(playingSceneParam.missionInfo.ID);
                }
                else
                {
                    Singleton<FlurryLogger>.Instance.Mission_First_Complete(playingSceneParam.missionInfo.ID);
                }
				
                Singleton<GameContext>.Instance.st_mission_complete++;
				
                // Set before the mission is saved, so later replays of a non-event mission get the
                // 0.33 rate.
                playingSceneParam.missionInfo.is_done = true;
                if (playingSceneParam.missionInfo.type == MissionInfo.TYPE_DAILY)
                {
                    Singleton<GameContext>.Instance.daily_mission_complete = true;
                }
                else if (playingSceneParam.missionInfo.mission_group == MissionInfo.GROUP_EASTER)
                {
                    // Easter wins increment a counter stored under GameContext.sEasterKey.
                    Singleton<GameContext>.Instance.SetKvPref<int>(GameContext.sEasterKey,
				                                                        Singleton<GameContext>.Instance.GetKvPref<int>(GameContext.sEasterKey) + 1);
                }

                GameData.Instance.Update<MissionInfo>(playingSceneParam.missionInfo);
                // Only winning this one mission can trigger the rate dialog; adTime is already
                // chosen above, so its delay includes any level-up wait.
                if (playingSceneParam.missionInfo.ID.Equals("MissionInfo_02"))
                {
                    RateCheck();
                }

                Singleton<GameContext>.Instance.SetKvPref<string>("TMP_MISSION", playingSceneParam.missionInfo.ID);
                LtoInfo ltoInfo = GameData.Instance.GetLtoInfo(playingSceneParam.missionInfo.ID);
                if (ltoInfo != null)
                {
                    ltoInfo.Init();
                }
            }

            //next mission
            if (nextMissionInfo != null)
            {
                nextMissionInfo.is_locked = false;
                // The next mission is unlocked and saved every time the first-entry path runs,
                // even if it was already unlocked.
                GameData.Instance.Update<MissionInfo>(nextMissionInfo);
            }
        }

        // The join prompt's graphics are hidden for players with any VIP points and shown
        // otherwise.
        if (GameData.Instance.GetCurrentVipInfo().vip_point > 0)
        {
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01").enabled = false;
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01label").enabled = false;
        }
        else
        {
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01").enabled = true;
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01label").enabled = true;
        }
    }

    public void HideDoubleReward()
    {
        GetCompHolder("win_01panel").GetChild("unityads_view").SetActiveRecursively(false);
    }

    private void RateCheck()
    {
        // Runs at most once per saved RATE flag and only while SHOW_ADS is off; after adTime + 0.5
        // s (3.5 s, or 4.2 s after a level-up) it turns ads on, unlocks input and opens the rate
        // dialog.
        if (!GameContext.SHOW_ADS &&
            !Singleton<GameContext>.Instance.GetKvPref<bool>("RATE"))
        {
            Singleton<GameContext>.Instance.SetKvPref<bool>("RATE", true);
            SingletonScript<Handler>.Instance.HandleDelay(() =>
            {
                GameContext.SHOW_ADS = true;
                SingletonScript<NGUIManager>.Instance.IsLocked = false;
                Singleton<DoodleLegion>.Instance.UINext<RateState>();
            }, adTime + 0.5f, true);
        }
    }

    /// <summary>
    /// Passes through each value yielded by the base PopIn without changing it.
    /// </summary>
    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        IEnumerator coroutine = base.PopIn(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
    }

    /// <summary>
    /// Timed with real time since startup, which ignores Time.timeScale, so the roll keeps running
    /// after Reset freezes time. The shown value is (to - from) × elapsed / time, truncated:
    /// rolling 0 to 68 over 2 s shows 34 after 1 s, and the last step sets the exact target.
    /// </summary>
    IEnumerator NumberRoll(UILabel label, int from, int to, float time)
    {
        label.text = from.ToString();
        float startTime = Time.realtimeSinceStartup;
        float currentTime = 0.0f;
        while (currentTime < time)
        {
            currentTime = Time.realtimeSinceStartup - startTime;
            label.text = ((int)((to - from) * currentTime / time)).ToString();
            yield return null;
        }
        label.text = to.ToString();
    }

    /// <summary>
    /// Also timed in real time; Mathf.Lerp clamps its fraction to 0..1, and the fill is set to the
    /// target exactly once the time is up.
    /// </summary>
    IEnumerator ProgressTo(UISprite us, float from, float to, float time)
    {
        float startTime = Time.realtimeSinceStartup;
        float currentTime = 0.0f;
        while (currentTime < time)
        {
            currentTime = Time.realtimeSinceStartup - startTime;
            us.fillAmount = Mathf.Lerp(from, to, currentTime / time);
            yield return null;
        }
        us.fillAmount = to;
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        
        PlayingSceneParam playingSceneParam = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");

        switch (go.name)
        {
            //next
            case "win_01_next01":
                //main scene load, copy last scene param
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                MainSceneParam mainSceneParam = new MainSceneParam();
                // Easter missions return via nextState 6; others use nextState 2 and advance the
                // shared Playing parameter to the next mission, attaching it only when one exists.
                if (playingSceneParam.missionInfo.mission_group == MissionInfo.GROUP_EASTER)
                {
                    mainSceneParam.nextState = 6;
                }
                else
                {
                    mainSceneParam.nextState = 2;
                    playingSceneParam.missionInfo = GameData.Instance.GetNextMissionInfo(playingSceneParam.missionInfo);
                    if (playingSceneParam.missionInfo != null)
                    {
                        mainSceneParam.missionInfo = playingSceneParam.missionInfo;
                    }
                }
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", mainSceneParam);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
            //quit
            case "win_01_quit01":
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                // Quit loads Main with no scene parameter.
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", null);
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;

            //join
            case "win_01_join01":
                Time.timeScale = 1.0f;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                MainSceneParam vipSceneParam = new MainSceneParam();
                // Join loads Main with nextState 5.
                vipSceneParam.nextState = 5;
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", vipSceneParam);
                break;
        }
    }

    /// <summary>
    /// As in LoseState, the getter always returns null while the setter still stores the value on
    /// the base.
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

    public override void OnShowAds()
    {
        // Ads wait adTime so they appear after the buttons at 3.2 s and, on a level-up, after the
        // reward popup; SHOW_ADS is read when the delay fires, not when OnShowAds is called.
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            if (GameContext.SHOW_ADS)
            {
                if (sShowCount % 2 == 0)
                {
                    DoodlePlatform.ShowAds();
                }
                ++sShowCount;
                DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
            }
        }, adTime, true);
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }

    #endregion
}
