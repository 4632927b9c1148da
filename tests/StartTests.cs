/*
 * Checks the start and the main menu by driving the built player through Session, mostly on fresh
 * data. It covers loading into the menu, every menu button, back and quit, settings kept across
 * two starts, taps ignored while the UI is locked, tutorial steps, and the experience shown after
 * a won mission. Tests that need a second start use one folder for two Sessions and delete it
 * themselves. One test instead runs the game in process through World and Engine, then calls
 * World.NewFramework at its end.
 */
using System;
using System.IO;
using System.Linq;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>
/// The start, run in the player: loading to the main menu, its buttons, back, settings
/// and the UI lock (a guide's lock in process).
/// </summary>
public class StartTests
{
    [Fact]
    public void StartFillsTheRingShowsTheMainMenuAndAfterTheTutorialTheDaily()
    {
        // An explicit folder lets a second Session start on what the first one saved.
        string dir = Path.Combine(Path.GetTempPath(), "sniper-start-" + Guid.NewGuid().ToString("N"));
        try
        {
            using (Session s = new Session(dir))
            {
                bool full = false;
                // The callback sees every show taken while waiting, so full records whether any
                // loading frame had the ring line, which one show after the loop could miss.
                string main = s.Until("MainState", show => full |= HasLine(show, "loadingpanel/loading_loadingring_01: loading_ring"));
                Assert.True(full);
                // The fresh top bar holds 30 gold, 2.00K cash, 30/30 energy, level 1 with an empty
                // bar, and VIP 0. Other tests start their arithmetic from these values.
                Assert.True(HasLine(main, "main_topbar/main_panelgold01/main_gold_num: 30"), main);
                Assert.True(HasLine(main, "main_topbar/main_panelmoney01/main_cash_num: 2.00K"), main);
                Assert.True(HasLine(main, "main_topbar/main_energy/main_energy: 30/30"), main);
                Assert.True(HasLine(main, "main_topbar/main_level/main_levelpanel/main_levellabel: LV.1"), main);
                Assert.True(HasLine(main, "main_topbar/main_level/main_progress: bar_level 0"), main);
                Assert.True(HasLine(main, "main_topbar/main_vip_level: 0"), main);
                // The tutorial's first step points at play; no daily dialog while it is not done.
                Assert.Contains("main_playbutton/redpoint(Clone): redpoint", main);
                // Two more seconds on the menu must still leave MainState current, with no daily
                // dialog.
                s.Send("wait 2");
                Assert.Contains("state: MainState", s.Show());
                Assert.Contains("state: MissionState", s.Open("main_playbutton"));
            }
            using (Session s = new Session(dir))
            {
                // The second start on the same folder must reach DailyState; Until fails after 300
                // shows if it never does.
                s.Until("DailyState");
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void EveryMainMenuButtonOpensItsScreen()
    {
        // Mission 1 done unlocks the festival, which the seeded schedule has on; the guides it
        // unlocks too are marked shown.
        string dir = World.Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            data.SelectAll<GuideInfo>().ForEach(data.TriggerGuideInfo);
        });
        using (Session s = new Session(dir))
        {
            s.Until("MainState");
            // Each row holds the button, the state it must open and a widget text that must also
            // appear. An empty string is contained in every show, so rows without a tab check pass
            // that assertion.
            string[][] opens =
            {
                new[] { "main_playbutton", "state: MissionState", "" },
                new[] { "main_weaponbutton", "state: WeaponTypeState", "" },
                new[] { "main_shopbutton", "state: WeaponUpgradeState", "" },
                new[] { "main_framebtn", "state: WeaponSelectState", "" },
                new[] { "main_dailybutton", "state: DailyState", "" },
                new[] { "main_recommendbutton", "state: PaymentState", "buckgoldshoptabpanel/buckgoldshop_btn06/buckgoldshop_btn06_on" },
                new[] { "main_backbutton", "state: SettingState", "" },
                new[] { "main_levelbutton", "state: PlayerInfoState", "playerinfo_01_tabchallenge_on" },
                new[] { "main_framegold01", "state: PaymentState", "buckgoldshop_btn06_golds_on" },
                new[] { "main_framemoney01", "state: PaymentState", "buckgoldshop_btn06_bucks_on" },
                new[] { "main_vip_icon", "state: PlayerInfoState", "playerinfo_01_tabvip_on" },
                new[] { "main_festivalbutton", "state: FestivalState", "" },
            };
            foreach (string[] open in opens)
            {
                string show = s.Open(open[0]);
                Assert.Contains(open[1], show);
                Assert.Contains(open[2], show);
                // Back plus a 1.5 s wait must return to MainState before the next row, so a broken
                // button fails on its own row.
                s.Send("back");
                s.Send("wait 1.5");
                Assert.Contains("state: MainState", s.Show());
            }
            // Energy is full at the start, so its button opens nothing.
            Assert.Contains("state: MainState", s.Open("main_energy01"));
            // The more-games tap leaves the state alone and only logs a platform call in that
            // tap's output.
            Assert.Contains("[DoodlePlatform] MoreGames", s.Send("tap main_moregamesbutton"));
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void BackReturnsToThePreviousScreenAndFromTheMainMenuAsksToQuit()
    {
        using (Session s = new Session())
        {
            s.Until("MainState");
            s.Open("main_weaponbutton");
            Assert.Contains("state: WeaponSelectState", s.Open("weapontype_01_assault"));
            // From the weapon list, main_backbutton returns to the type list, while from the menu
            // it opens settings.
            Assert.Contains("state: WeaponTypeState", s.Open("main_backbutton"));
            s.Send("back");
            s.Send("wait 1.2");
            Assert.Contains("state: MainState", s.Show());
            s.Send("back");
            s.Send("wait 1.2");
            // Back on the main menu asks to quit. No, close and more games each leave the menu
            // running; only yes ends the process.
            Assert.Contains("state: QuitState", s.Show());
            Assert.Contains("state: MainState", s.Open("quit_no01"));
            s.Send("back");
            Assert.Contains("state: MainState", s.Open("quit_close"));
            s.Send("back");
            s.Send("wait 1.2");
            Assert.Contains("[DoodlePlatform] MoreGames", s.Send("tap quit_moregames01"));
            s.Send("wait 1.2");
            Assert.Contains("state: MainState", s.Show());
            s.Send("back");
            s.Send("wait 1.2");
            Assert.Contains("[Application] Quit", s.Send("tap quit_yes01"));
            // The player prints no prompt after quitting, so Send returns once the reader thread
            // sees the output end, and by then Exited is already true.
            Assert.True(s.Exited);
        }
    }

    [Fact]
    public void SettingsSwitchesFollowAndChangeTheSavedSettings()
    {
        string dir = Path.Combine(Path.GetTempPath(), "sniper-settings-" + Guid.NewGuid().ToString("N"));
        // The format slot takes the panel number 1 to 4. The line with empty text is asserted
        // present only for switches left on.
        string on = "setting_01panel/setting_01_ltpanel0{0}/setting_01_ononbtn1: ";
        try
        {
            using (Session s = new Session(dir))
            {
                s.Until("MainState");
                string show = s.Open("main_backbutton");
                for (int i = 1; i <= 4; i++) { Assert.True(HasLine(show, string.Format(on, i)), show); }
                // Panels 1 and 3 are turned off. The second start on the same folder must read
                // them as off and 2 and 4 as still on.
                s.Send("tap setting_01_ltpanel01/setting_01_onoffbtn1");
                s.Send("tap setting_01_ltpanel03/setting_01_onoffbtn1");
                Assert.False(HasLine(s.Show(), string.Format(on, 1)));
                Assert.Contains("state: CreditsState", s.Open("setting_01_btncredits"));
                Assert.Contains("state: SettingState", s.Open("credits_close"));
            }
            using (Session s = new Session(dir))
            {
                s.Until("MainState");
                string show = s.Open("main_backbutton");
                Assert.False(HasLine(show, string.Format(on, 1)), show);
                Assert.True(HasLine(show, string.Format(on, 2)), show);
                Assert.False(HasLine(show, string.Format(on, 3)), show);
                Assert.True(HasLine(show, string.Format(on, 4)), show);
                Assert.Contains("state: MainState", s.Open("setting_01_close"));
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void TapsWhileTheUIIsLockedDoNothing()
    {
        using (Session s = new Session())
        {
            s.Until("MainState");
            // During a transition.
            s.Send("tap main_playbutton");
            s.Send("tap main_weaponbutton");
            s.Send("wait 1.2");
            Assert.Contains("state: MissionState", s.Show());
            s.Open("main_backbutton");
            // Under a dialog, the panel beneath takes no tap.
            s.Open("main_backbutton");
            Assert.Contains("state: SettingState", s.Open("main_playbutton"));
            s.Open("setting_01_close");
            // During the half second the VIP button keeps the UI locked, after its transition.
            s.Send("tap main_vip_icon");
            s.Send("wait 0.2");
            s.Send("tap main_backbutton");
            s.Send("wait 1.2");
            Assert.Contains("state: PlayerInfoState", s.Show());
        }
    }

    [Fact]
    public void AGuidesLockEndsThoughAnotherScreenOpensDuringItsDelay()
    {
        // In process: the Newbie Pack guide found on the main menu, the settings opened before it shows.
        World.StartGame();
        // Five seconds of frames bring the game to the menu before mission 1 is marked done in the
        // live data.
        Engine.Run(5f);
        World.Done(GameData.Instance, "MissionInfo_01");
        ((MainState)NGUIManager.Instance.CurrentState).CheckGuideInfo();
        DoodleLegion.Instance.UINext<SettingState>();
        Engine.Run(1.5f);
        Assert.Equal("SettingState", World.State());
        Assert.False(NGUIManager.Instance.IsLocked);
        World.NewFramework();
    }

    [Fact]
    public void ATutorialStepIsDoneOnItsTapWhateverItsButtonThenDoes()
    {
        // Mission 1 done: mission 2's start asks for an upgrade first.
        string dir = World.Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            data.SelectAll<GuideInfo>().ForEach(data.TriggerGuideInfo);
        });
        using (Session s = new Session(dir))
        {
            s.Until("MainState");
            s.Open("main_playbutton");
            s.Open("mission_sniperbutton");
            // The dialog's upgrade button closes it before the upgrade screen opens; the part's tap
            // starts the next step.
            foreach (string[] step in new[] { new[] { "mission_startbutton", "recommend_01_upgradebtn", "recommend_01_close" }, new[] { "main_shopbutton", "upgrade_01_bg_muzzle", "main_backbutton" } })
            {
                // For each step, the tutorial red point sits on the given button. The tap
                // completes the step, and reopening the screen shows the point gone even though
                // that tap led elsewhere.
                Assert.Contains(step[1] + "/redpoint(Clone)", s.Open(step[0]));
                s.Open(step[1]);
                s.Open("main_backbutton");
                Assert.DoesNotContain(step[1] + "/redpoint(Clone)", s.Open(step[0]));
                s.Open(step[2]);
                s.Open("main_backbutton");
            }
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void APlayTapIgnoredWhileTheMainMenuComesInDoesNoStep()
    {
        using (Session s = new Session())
        {
            // Taps sent while the menu is still coming in answer with error:, and the loop retries
            // up to 300 times. The red point left on play shows that no tutorial step was taken.
            for (int i = 0; s.Send("tap main_playbutton").Contains("error:"); i++) { Assert.True(i < 300); }
            Assert.Contains("main_playbutton/redpoint(Clone)", s.Until("MainState"));
        }
    }

    [Fact]
    public void AfterAWonMissionTheTopBarShowsTheNewExp()
    {
        using (Session s = new Session())
        {
            s.Until("MainState");
            s.Open("main_playbutton");
            s.Send("tap mission_startbutton");
            s.Until("PlayingState");
            // Mission 1's two guards in the head.
            foreach (string c in new[] { "wait 10", "drag playing_rotateview -94.6 0", "drag playing_zoomthumb 0 100", "wait 1", "press play_01_firebtn01 1", "press play_01_firebtn01 0", "wait 2", "drag playing_rotateview 1651 0", "wait 1", "press play_01_firebtn01 1", "press play_01_firebtn01 0" }) { s.Send(c); }
            // The aim and fire commands run in order with their own waits, and their output is
            // ignored; Until then waits for WinState.
            s.Until("WinState");
            s.Send("wait 3.5");
            s.Send("tap win_01_quit01");
            string main = s.Until("MainState");
            // After the win the level bar reads 0.4, up from the 0 a new game starts with.
            Assert.True(HasLine(main, "main_topbar/main_level/main_progress: bar_level 0.4"), main);
        }
    }
}
