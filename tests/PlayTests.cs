/*
 * These tests drive the game in two ways. A Session sends text commands (wait, tap, drag, press,
 * back) to a running player and reads back a text dump of the screen. The in-process tests instead
 * start the game through World, Engine and the game's singletons, and then act on spawn items and
 * GameData directly. The session helpers chain commands into longer scripts: StartMission, Fire
 * and KillTheGuards. Play, WinAgain and KillTheTargets are the in-process equivalents. Dispose
 * runs after every fact, so one test's in-process game does not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>
/// Playing a mission: in the player for the screens, in process for the rules of the
/// spawned items.
/// </summary>
public class PlayTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each fact and calls Dispose after it, so World.NewFramework
    /// runs once after every test, whether or not that test used Play.
    /// </summary>
    public void Dispose()
    {
        World.NewFramework();
    }

    /// <summary>From the main menu (or the mission screen) starts the mission shown.</summary>
    static string StartMission(Session s)
    {
        // The menu steps run only when the dump does not already show MissionState. A test that is
        // already on the mission screen, after a restart or after choosing assault, goes straight
        // to the start button.
        if (!s.Show().Contains("state: MissionState"))
        {
            s.Until("MainState");
            s.Send("wait 1");
            s.Send("tap main_playbutton");
        }
        s.Until("MissionState");
        s.Send("wait 1.5");
        s.Send("tap mission_startbutton");
        // The dump returned by Until at PlayingState is the first HUD text, which the callers
        // assert on.
        return s.Until("PlayingState");
    }

    static void Fire(Session s)
    {
        // A press with 1 followed by a press with 0 is one pull and release of the trigger. The
        // two-second wait lets the shot play out before the next command.
        s.Send("press play_01_firebtn01 1");
        s.Send("press play_01_firebtn01 0");
        s.Send("wait 2");
    }

    /// <summary>A mission's two guards: the first once he has walked to A2, then the second at B1, both in the head.</summary>
    static void KillTheGuards(Session s)
    {
        // Ten seconds let the first guard reach A2. The drag of -94.6 then turns the view onto him
        // and the zoom drag of 100 brings up the scope. The later drag of 1651 turns the view to
        // the second guard.
        s.Send("wait 10");
        s.Send("drag playing_rotateview -94.6 0");
        s.Send("drag playing_zoomthumb 0 100");
        s.Send("wait 1");
        Fire(s);
        s.Send("drag playing_rotateview 1651 0");
        s.Send("wait 1");
        Fire(s);
    }

    /// <summary>Starts the game in process and loads the mission as its start button does.</summary>
    static void Play(string missionId, Action before = null)
    {
        // before runs after the game has started but before the mission loads. Changes it makes to
        // GameData, such as item counts or an installed paint, are therefore in place when the
        // mission reads them.
        World.StartGame();
        if (before != null) { before(); }
        DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", new PlayingSceneParam { missionInfo = GameData.Instance.GetMissionInfo(missionId) });
        World.Until("PlayingState");
    }

    static void KillTheTargets()
    {
        // Each target is told it took 1000 damage, with itself as the source.
        foreach (AbsSpawnItem target in SpawnManager.Instance.GetTargets()) { target.Handle(target, MessageType.OnDamage, 1000); }
    }

    /// <summary>What the game prints during the tap.</summary>
    static string Tap(string name)
    {
        // Console output is redirected only for the tap. The finally block puts the old writer
        // back even when the tap throws, so later output is not swallowed.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { Engine.Tap(Engine.Find(name)); } finally { Console.SetOut(console); }
        return printed.ToString();
    }

    static T Item<T>(string name) where T : AbsSpawnItem
    {
        // The cast throws if the named item has another type. This makes a wrong name or type fail
        // the test at once.
        return (T)SpawnManager.Instance.GetSpawnItem(name);
    }

    [Fact]
    public void AMissionPlaysItsShotsReloadsAndEndsOnTheLastKill()
    {
        using (Session s = new Session())
        {
            string hud = StartMission(s);
            // A new mission starts with a full magazine, 5 of 5, and with the sniper crosshair
            // shown.
            Assert.True(HasLine(hud, "play_01panel/play_01_cart/play_01_cartcurrent: 5") && HasLine(hud, "play_01panel/play_01_cart/play_01_cartmax: /5"), hud);
            Assert.True(HasLine(hud, "play_01panel/playing_crossfire_sniper: playing_crossfire_01"), hud);
            s.Send("wait 10");
            s.Send("drag playing_rotateview -94.6 0");
            s.Send("drag playing_zoomthumb 0 100");
            s.Send("wait 1");
            hud = s.Show();
            // After the rotate and the zoom drags, the scope is up and the HUD reads a 60m
            // distance to the first guard.
            Assert.True(HasLine(hud, "play_01panel/playing_scope: playing_scope") && HasLine(hud, "play_01panel/playing_distance: 60m"), hud);
            Assert.Contains("[Audio] PlayOneShot: sniper_fire", s.Send("press play_01_firebtn01 1"));
            s.Send("press play_01_firebtn01 0");
            hud = s.Show();
            // One shot takes the magazine from 5 to 4 and shows the headshot marker.
            Assert.True(HasLine(hud, "play_01panel/play_01_cart/play_01_cartcurrent: 4") && HasLine(hud, "play_01panel/play_01_headshot: playing_headshot"), hud);
            s.Send("wait 2");
            // Four shots into the sky empty the rifle, which then reloads.
            s.Send("drag playing_rotateview 0 1650");
            // With 4 rounds left, four more shots bring the count to 0. That empty magazine is
            // what starts the reload asserted next.
            for (int i = 0; i < 4; i++) { Fire(s); }
            Assert.Contains("play_01panel/playing_reloading: playing_reloading ", s.Show());
            s.Send("wait 3");
            // Three seconds of game time are enough for the reload to refill the magazine to 5.
            Assert.True(HasLine(s.Show(), "play_01panel/play_01_cart/play_01_cartcurrent: 5"));
            // The vertical -1650 undoes the earlier 1650 drag into the sky, and the horizontal
            // 1651 turns to the second guard, as in KillTheGuards.
            s.Send("drag playing_rotateview 1651 -1650");
            s.Send("wait 1");
            s.Send("press play_01_firebtn01 1");
            s.Send("press play_01_firebtn01 0");
            // The last kill plays in slow motion without the HUD, then the mission is won.
            Assert.DoesNotContain("play_01panel", s.Show());
            s.Until("WinState");
            s.Send("wait 2.5");
            Assert.True(HasLine(s.Show(), "win_01panel/win_01_panelwin01/win_01_panelnub03/win_01_nub201: 60"));
        }
    }

    [Fact]
    public void TapsAndShotsPlayTheirSoundsOnlyWhileTheSoundSettingIsOn()
    {
        using (Session s = new Session())
        {
            s.Until("MainState");
            s.Send("wait 1");
            // Taps make a sound while the setting is still at its default. The same back button
            // then leads to the settings panel used next.
            Assert.Contains("[Audio] PlayOneShot: button", s.Send("tap main_backbutton"));
            s.Send("wait 1");
            // This button turns the sound setting off. Everything printed after it is gathered
            // into said.
            s.Send("tap setting_01_ltpanel02/setting_01_ononbtn1");
            string said = s.Send("tap setting_01_close") + s.Send("tap main_playbutton");
            StartMission(s);
            said += s.Send("press play_01_firebtn01 1") + s.Send("press play_01_firebtn01 0");
            // No [Audio] line appears in any of the taps or shots after the switch, including the
            // trigger press inside the mission.
            Assert.DoesNotContain("[Audio]", said);
        }
    }

    [Fact]
    public void AnAssaultMissionShowsOnlyTheAssaultCrosshair()
    {
        using (Session s = new Session())
        {
            s.Until("MainState");
            s.Send("wait 1");
            s.Open("main_playbutton");
            // The assault button picks the mission on the mission screen. StartMission then finds
            // MissionState already shown and only presses start.
            s.Send("tap mission_assaultbutton");
            string hud = StartMission(s);
            Assert.True(HasLine(hud, "play_01panel/playing_crossfire_sniper: playing_crossfire_01 [off]") && HasLine(hud, "play_01panel/playing_crossfire_assault: playing_crossfire_02"), hud);
        }
    }

    [Fact]
    public void EachMissionArmsTheGunOfItsWeaponTypeAndChangeTakesUpTheNextOwnedOne()
    {
        // Each pair holds a mission id and the gun type its weapon type should arm. Play runs
        // again on each pass, so the last pass leaves MissionInfo_07 loaded for the weapon change
        // below.
        foreach (var mission in new[] { Tuple.Create("MissionInfo_01", typeof(SniperRifle)), Tuple.Create("MissionInfo_05", typeof(AssaultRifle)), Tuple.Create("MissionInfo_07", typeof(Pistol)) })
        {
            Play(mission.Item1);
            Assert.IsType(mission.Item2, GameManager.Instance.playerController.gun);
        }
        // The change-weapon control takes up the next owned gun of the type, and only if there is one.
        InputPlayerController player = GameManager.Instance.playerController;
        Engine.Tap(Engine.Find("play_01_change01"));
        Engine.Run(1f);
        // The first change takes up WeaponInfo_08.
        Assert.Equal("WeaponInfo_08", player.gun.weaponInfo.ID);
        // Granting WeaponInfo_09 a count of 1 gives the change control another owned gun to move
        // to.
        GameData.Instance.UpdateItemInfo("WeaponInfo_09", 1, true);
        Engine.Tap(Engine.Find("play_01_change01"));
        Engine.Run(1f);
        Assert.Equal("WeaponInfo_09", player.gun.weaponInfo.ID);
        // After the change, the player is back in Idle.
        Assert.Equal(PlayerState.Idle, player.fsmMachine.CurrentEnum);
    }

    [Fact]
    public void AWinPaysOnceAndQuitAndNextGoBackToMainThroughTheLoadingScreen()
    {
        using (Session s = new Session())
        {
            StartMission(s);
            KillTheGuards(s);
            s.Until("WinState");
            s.Send("wait 3.5");
            string win = s.Show();
            // These are the expected numbers on the five win panels, in order, read after the
            // 3.5-second count-up.
            string[] counts = { "40", "150", "60", "0", "210" };
            for (int i = 0; i < counts.Length; i++)
            {
                // The panel name is built from i + 1. For example, i = 0 checks win_01_panelnub01
                // for 40, and i = 4 checks win_01_panelnub05 for 210.
                Assert.True(HasLine(win, "win_01panel/win_01_panelwin01/win_01_panelnub0" + (i + 1) + "/win_01_nub201: " + counts[i]), win);
            }
            s.Send("tap win_01_quit01");
            // Quit goes through LoadingState before MainState.
            Assert.Contains("state: LoadingState", s.Show());
            // After the first win the cash reads 2.21K.
            Assert.True(HasLine(s.Until("MainState"), "main_topbar/main_panelmoney01/main_cash_num: 2.21K"));
            // A guide screen comes up over the main menu and has to be closed before play.
            s.Until("GuideState");
            s.Send("tap guide_01_close");
            s.Send("wait 1.5");
            // A replay pays a third, and next opens the next mission.
            s.Send("tap main_playbutton");
            // On this second visit, play opens a weapon recommendation screen first, and it has to
            // be closed before the mission screen.
            s.Until("RecommendWeaponState");
            s.Send("tap recommend_01_close");
            StartMission(s);
            KillTheGuards(s);
            s.Until("WinState");
            s.Send("wait 3.5");
            s.Send("tap win_01_next01");
            string missions = s.Until("MissionState");
            Assert.True(HasLine(missions, "missionpanel/mission_detail/mission_panelmission/mission_title: MISSION 2"), missions);
            // The replay raises the cash display only from 2.21K to 2.28K, and next has opened
            // mission 2.
            Assert.True(HasLine(missions, "main_topbar/main_panelmoney01/main_cash_num: 2.28K"), missions);
            s.Send("back");
            s.Until("MainState");
        }
    }

    [Fact]
    public void ClearingMission2LevelsUpAsksForARatingOnceAndJoinOpensTheShop()
    {
        // Experience is set to 60 before loading. The 110 asserted after the win means the mission
        // added 50, which is what raises the level to 2.
        Play("MissionInfo_02", () => GameData.Instance.UpdateItemInfo("itemexp", 60, true));
        int cash = GameData.Instance.GetItemInfo("item01").count, gold = GameData.Instance.GetItemInfo("item02").count;
        KillTheTargets();
        World.Until("RewardState");
        Assert.Equal("LEVEL UP TO 2!", Engine.Find("reward_01_title").GetComponent<UILabel>().text);
        World.Until("RateState");
        // Tapping rate prints the platform's rate call with the package id.
        Assert.Contains("[DoodlePlatform] Rate: com.example.sniperkiller", Tap("rate_rate01"));
        World.Until("RewardState");
        Engine.Tap(Engine.Find("reward_01_close"));
        World.Until("WinState");
        // The win adds 200 to item01 and 10 to item02, counted from the values read just before
        // the kills.
        Assert.Equal(cash + 200, GameData.Instance.GetItemInfo("item01").count);
        Assert.Equal(gold + 10, GameData.Instance.GetItemInfo("item02").count);
        Assert.Equal(110, GameData.Instance.GetItemInfo("itemexp").count);
        // Clearing mission 2 marks it done and unlocks the first item tutorial mission.
        Assert.True(GameData.Instance.GetMissionInfo("MissionInfo_02").is_done);
        Assert.False(GameData.Instance.GetMissionInfo("MissionInfo_itemtutorial_01").is_locked);
        // The RATE preference is set, which is what keeps the rating request to one time.
        Assert.True(jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<bool>("RATE"));
        Engine.Tap(Engine.Find("win_01_join01"));
        World.Until("PaymentState");
    }

    [Fact]
    public void ALostMissionShowsItsFailTextAndEachButtonOpensItsScreenOverMain()
    {
        using (Session s = new Session())
        {
            // Each route holds a lose-screen button, the state it should open and a text the dump
            // must contain. The empty text for PowerUpsState makes Contains pass for any dump.
            string[][] routes =
            {
                new[] { "lose_01_restart01", "MissionState", "missionpanel/mission_detail/mission_panelmission/mission_title: MISSION 1" },
                new[] { "lose_01_back01", "MissionState", "missionpanel/mission_detail/mission_panelmission/mission_title: MISSION 1" },
                new[] { "lose_01_goldbtn01", "PowerUpsState", "" },
                new[] { "lose_01_goldbtn02", "WeaponSelectState", "weaponshop_01_item0/weaponshop_01_weaponname1: M24" },
            };
            foreach (string[] route in routes)
            {
                StartMission(s);
                // 121 seconds with no shot lets the enemies leave, so the mission is lost.
                s.Send("wait 121");
                Assert.True(HasLine(s.Until("LoseState"), "lose_01panel/lose_01_wininfo: The enemies got away."));
                s.Send("wait 1");
                s.Send("tap " + route[0]);
                string show = s.Until(route[1]);
                Assert.Contains(route[2], show);
                // The restart and back routes already stand on the mission screen, which the next
                // StartMission can use directly. The other routes go back to the main menu first.
                if (route[1] != "MissionState")
                {
                    s.Send("back");
                    s.Until("MainState");
                }
            }
        }
    }
    [Fact]
    public void ALostFestivalMissionRestartsOnTheFestivalScreenAndLogsTheRetry()
    {
        // The prepared data marks MissionInfo_01 done and triggers every GuideInfo before the
        // session starts on that data directory.
        string dir = World.Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            data.SelectAll<GuideInfo>().ForEach(data.TriggerGuideInfo);
        });
        using (Session s = new Session(dir))
        {
            s.Until("MainState");
            s.Open("main_festivalbutton");
            s.Send("tap event_detail01/mission_startpanel/mission_startbutton");
            // The festival mission is left unplayed for 124 seconds so that it is lost.
            s.Send("wait 124");
            s.Until("LoseState");
            s.Send("wait 1");
            // Restart logs a retry event for the festival mission and returns to the festival
            // screen instead of the mission screen.
            Assert.Contains("[Flurry] Mission_Retry_Start: MissionInfo_event_01", s.Send("tap lose_01_restart01"));
            s.Until("FestivalState");
        }
        // The prepared directory is removed once the session is disposed.
        Directory.Delete(dir, true);
    }

    [Fact]
    public void TriggersMoveTheConvoyAndItsArrivalLosesTheMissionOnce()
    {
        Play("MissionInfo_04");
        ManController man01 = Item<ManController>("man01"), man02 = Item<ManController>("man02");
        CarController car = Item<CarController>("car01");
        var events = new List<string>();
        // Only OnEventTrigger messages that reach man02 are recorded, with their first message
        // argument.
        man02.handleListener += (item, source, type, messages) => { if (type == MessageType.OnEventTrigger) { events.Add((string)messages[0]); } };
        Assert.Equal(ManState.Idle, man01.fsmMachine.CurrentEnum);
        // At the start both man01 and the car are idle. By 4.2 seconds the triggers have set both
        // walking.
        Engine.Run(4.2f);
        Assert.Equal(ManState.WalkTo, man01.fsmMachine.CurrentEnum);
        Assert.Equal(CarState.WalkTo, car.fsmMachine.CurrentEnum);
        // After 25 more seconds both stand at their end points. The car's arrival has raised
        // E_alarm to man02 and lost the mission.
        Engine.Run(25f);
        Assert.Equal(new Vector3(-10, 1, 60), man01.transform.position);
        Assert.Equal(new Vector3(-40, 1, 250), car.transform.position);
        Assert.Equal(CarState.Idle, car.fsmMachine.CurrentEnum);
        Assert.Equal(new[] { "E_alarm" }, events);
        Assert.Equal(ManState.RunTo, man02.fsmMachine.CurrentEnum);
        Assert.Equal("LoseState", World.State());
        // Sending E_EXIT to the car again leaves the log unchanged, so the arrival is not raised a
        // second time.
        car.Handle(car, MessageType.OnEventTrigger, "E_EXIT");
        Assert.Equal(new[] { "E_alarm" }, events);
    }

    [Fact]
    public void ACarOrAManWokenAgainRaisesHisArrivalOnce()
    {
        Play("MissionInfo_04");
        var events = new List<string>();
        foreach (AbsSpawnItem item in new AbsSpawnItem[] { Item<CarController>("car01"), Item<ManController>("man01") })
        {
            // Every OnEventTrigger an item raises is logged as its name and the first message.
            item.handleListener += (i, source, type, messages) => { if (type == MessageType.OnEventTrigger) { events.Add(i.name + ":" + messages[0]); } };
            item.gameObject.SetActiveRecursively(false);
            // Each item is switched off with all its children and then woken again before the run.
            item.WakeUp();
        }
        Engine.Run(30f);
        // Over 30 seconds each woken item raises its arrival once: man01 at A2 first, then the
        // car's exit.
        Assert.Equal(new[] { "man01:E_A2", "car01:E_EXIT" }, events);
    }

    static int Count(string name)
    {
        // Only exact names are counted. A spawned copy is found as "name(Clone)".
        return UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name);
    }

    [Fact]
    public void TheDriversDeathBlowsUpHisCarOnce()
    {
        Play("MissionInfo_04");
        CarController car = Item<CarController>("car01");
        ManController man03 = Item<ManController>("man03");
        // The driver, man03, is a child of the car's transform.
        Assert.Same(car.transform, man03.transform.parent);
        man03.Handle(man03, MessageType.OnDamage, 1000);
        Engine.Run(0.1f);
        // Within 0.1 seconds of his death, the car is switched off and one explosion has been
        // spawned.
        Assert.False(car.gameObject.active);
        Assert.Equal(1, Count("FX_Explosion_01(Clone)"));
        // A second OnChildDead from the same driver spawns no further explosion.
        car.Handle(man03, MessageType.OnChildDead);
        Engine.Run(0.1f);
        Assert.Equal(1, Count("FX_Explosion_01(Clone)"));
        // The dead driver is no longer among the targets.
        Assert.DoesNotContain(man03, SpawnManager.Instance.GetTargets());
    }

    [Fact]
    public void TheExplosiveShotDownsEveryItemWithinFiveUnitsOnceAndNotifiesThoseWithinTwenty()
    {
        Play("MissionInfo_itemtutorial_01");
        TargetItem t1 = Item<TargetItem>("target01"), t2 = Item<TargetItem>("target02"), t3 = Item<TargetItem>("target03");
        int notified = 0;
        t3.handleListener += (item, source, type, messages) => { if (type == MessageType.OnNotify) { notified++; } };
        int count = GameData.Instance.GetItemInfo("item06").count;
        // Two taps on the skill button use the explosive shot once. item06 drops by 1, and the
        // button shows its pressed sprite.
        Engine.Tap(Engine.Find("play_01_skilbtn01"));
        Engine.Tap(Engine.Find("play_01_skilbtn01"));
        Assert.Equal(count - 1, GameData.Instance.GetItemInfo("item06").count);
        Assert.Equal("bn_skill_01P", Engine.Find("play_01_skilbtn01").GetComponent<UISprite>().spriteName);
        Engine.Press(Engine.Find("play_01_firebtn01"), true);
        Engine.Run(0.1f);
        Engine.Press(Engine.Find("play_01_firebtn01"), false);
        // The explosion downs target01 and target02 within five units. target03, outside that
        // range but within twenty, is left standing and notified once.
        Assert.True(t1.down && t2.down && !t3.down);
        Assert.Equal(1, notified);
        // Firing uses up the explosive shot, so the gun and the button sprite return to normal.
        Assert.False(GameManager.Instance.playerController.gun.isExplode);
        Assert.Equal("bn_skill_01", Engine.Find("play_01_skilbtn01").GetComponent<UISprite>().spriteName);
    }

    /// <summary>From the win screen, plays the mission again as its start button does and wins it.</summary>
    static void WinAgain(string missionId)
    {
        // The last kill runs in slow motion, so the time scale is set back to 1 before the next
        // load.
        Time.timeScale = 1f;
        DoodleLegion.Instance.UINext<LoadingState>();
        DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", new PlayingSceneParam { missionInfo = GameData.Instance.GetMissionInfo(missionId) });
        World.Until("PlayingState");
        KillTheTargets();
        World.Until("WinState");
        Engine.Run(3.5f);
    }

    [Fact]
    public void TheDoubleRewardShowsOnceTheTrainingIsDoneWithNoAdItToastsAndAFinishedAdPaysTheTotalAgainOnce()
    {
        Play("MissionInfo_01");
        KillTheTargets();
        World.Until("WinState");
        Engine.Run(3.5f);
        // On the first win the double reward button cannot be tapped, because the item training is
        // not done yet.
        Assert.False(Engine.Find("unityads_btn").GetComponent<BoxCollider>().enabled);
        MissionInfo training = GameData.Instance.GetMissionInfo("MissionInfo_itemtutorial_02");
        // Marking MissionInfo_itemtutorial_02 done and saving it through Update makes the next win
        // offer the double reward.
        training.is_done = true;
        GameData.Instance.Update(training);
        WinAgain("MissionInfo_01");
        Assert.True(Engine.Find("unityads_btn").GetComponent<BoxCollider>().enabled);
        // With no ad available, tapping the button only prints a toast.
        Assert.Contains("[DoodlePlatform] ShowToast: No video clips available! Please try it later.", Tap("unityads_btn"));
        int cash = GameData.Instance.GetItemInfo("item01").count;
        // Showing and finishing a double-type ad adds the win's totalReward to item01 once more.
        // It then closes the ad view and leads to RewardState.
        UnityAds.Instance.ShowUnityAds(UnityAds.TYPE_DOUBLE);
        UnityAds.Instance.UnityAdsFinish("");
        Assert.Equal(cash + NGUIManager.Instance.GetState<WinState>().totalReward, GameData.Instance.GetItemInfo("item01").count);
        Assert.Null(Engine.Find("unityads_view"));
        World.Until("RewardState");
        Engine.Tap(Engine.Find("reward_01_close"));
        World.Until("WinState");
        // The day's one double reward is spent: the next win hides it.
        WinAgain("MissionInfo_01");
        Assert.False(Engine.Find("unityads_btn").GetComponent<UISprite>().enabled);
    }

    [Fact]
    public void AMissionWithAPaintOnUsesUpOneOfItsMissions()
    {
        // Five of PaintInfo_01 are granted and installed on WeaponInfo_01 before the mission
        // loads. Loading the mission uses one, leaving 4.
        Play("MissionInfo_01", () =>
        {
            GameData.Instance.UpdateItemInfo("PaintInfo_01", 5, true);
            GameData.Instance.InstallPaintInfo("WeaponInfo_01", "PaintInfo_01");
        });
        Assert.Equal(4, GameData.Instance.GetItemInfo("PaintInfo_01").count);
    }
}
