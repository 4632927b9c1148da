/*
 * Drives the mission screens and the dialogs opened from them in the player, reading each screen
 * as labelled lines. Prepare builds a data folder past the mission tutorial, with guides marked
 * shown unless asked otherwise, and applies the test's changes. Run starts a Session on that
 * folder, waits for the main menu, plays the steps, then optionally reopens the folder in process
 * through Open to check what was saved, and deletes the folder in every case. Download tests point
 * DownloadManager's asset host variable at a local server and clear it afterwards. Line reads a
 * label's text from a show, and returns null when that label is absent.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Net;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>
/// Mission select, energy, power-ups, recommendations, recharge, festival and guides, run
/// in the player on data prepared in process.
/// </summary>
public class MissionScreensTests
{
    /// <summary>
    /// Path prefixes of the start panel and the mission details panel, joined with label names in
    /// Line lookups.
    /// </summary>
    const string Start = "missionpanel/mission_detail/mission_startpanel/";
    const string Panel = "missionpanel/mission_detail/mission_panelmission/";

    static string Back(Session s)
    {
        // Goes back, then runs 1.5 s of game time so the previous screen's transition finishes
        // before it is shown.
        s.Send("back");
        s.Send("wait 1.5");
        return s.Show();
    }

    /// <summary>
    /// A data folder past the mission screen's tutorial (not the main menu's, so no daily or offer
    /// opens over it), with the guides shown unless asked, changed before the player starts on it.
    /// </summary>
    static string Prepare(Action<GameData> change, bool guidesShown = true)
    {
        // The tutorial flag and the guide triggers are set before the test's change, so a test can
        // still undo them.
        return World.Prepare(data =>
        {
            Singleton<GameContext>.Instance.SetKvPref("TUTORIAL_MissionStart1", true);
            // Triggering every GuideInfo marks it as already shown; with guidesShown false none is
            // triggered, so guides can open during play.
            if (guidesShown) { data.SelectAll<GuideInfo>().ForEach(data.TriggerGuideInfo); }
            change(data);
        });
    }

    static GameData Open(string dir)
    {
        // Starts the engine in process on the folder, so saved data can be read or edited without
        // the player.
        Engine.Start(dir, AppContext.BaseDirectory + "/Resources");
        Singleton<GameContext>.Instance.Prepare();
        GameData.WorkaroundNewGenerator();
        return GameData.Instance;
    }

    /// <summary>
    /// Sets an item's count and writes it back through Update, so the value is stored in the
    /// folder's data.
    /// </summary>
    static void Count(GameData data, string itemId, int count)
    {
        ItemInfo itemInfo = data.GetItemInfo(itemId);
        itemInfo.count = count;
        data.Update(itemInfo);
    }

    /// <summary>Plays on the folder, then checks the data left (when asked) and removes it.</summary>
    static void Run(string dir, Action<Session> play, Action<GameData> after = null)
    {
        try
        {
            using (Session s = new Session(dir))
            {
                // Every test begins from the main menu, plus one second for it to settle.
                s.Until("MainState");
                s.Send("wait 1");
                play(s);
            }
            // Runs only after the session is disposed, reading the data the player left in the
            // folder.
            if (after != null) { after(Open(dir)); }
        }
        finally
        {
            // The folder is deleted even when an assertion fails.
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void MissionScreenShowsGroupTypeAndMissionAndItsArrowsAndTypesMove()
    {
        Run(Prepare(data => { }), s =>
        {
            // Open taps a button and returns the resulting show. A trailing " [off]" marks a label
            // that is present but switched off.
            string show = s.Open("main_playbutton");
            Assert.Equal("DOWNTOWN", Line(show, "missionpanel/mission_region"));
            Assert.Equal("1/6", Line(show, "missionpanel/mission_sniperpanel/mission_snipercount"));
            Assert.Equal("1/6", Line(show, "missionpanel/mission_detail/mission_selectmission/mission_missionnub"));
            Assert.Equal("MISSION 1", Line(show, Panel + "mission_title"));
            Assert.Equal("Eliminate every enemy in the area.", Line(show, Panel + "mission_missoninfo"));
            Assert.Equal("-5", Line(show, Start + "mission_startenergycount"));
            // Damage 15 and zoom 20 against the M24's 20 and 30: both met.
            Assert.Equal("gunstyle_05", Line(show, Panel + "mission_recommend01"));
            Assert.Equal("15", Line(show, Panel + "mission_recommend01count"));
            Assert.Equal("", Line(show, Panel + "mission_recommend01ok"));
            Assert.Equal("20", Line(show, Panel + "mission_recommend02count"));
            Assert.Equal(" [off]", Line(show, Panel + "mission_recommend04"));
            // Mission 2 is locked, so right stays; left stops at the first.
            Assert.Equal("MISSION 1", Line(s.Open("mission_missionright", 0.1), Panel + "mission_title"));
            Assert.Equal("MISSION 1", Line(s.Open("mission_missionleft", 0.1), Panel + "mission_title"));
            Assert.Equal("DOWNTOWN", Line(s.Open("mission_arrowleft", 0.1), "missionpanel/mission_region"));
            // From DOWNTOWN, three right arrows reach DESERT BASE.
            s.Open("mission_arrowright", 0.1);
            s.Open("mission_arrowright", 0.1);
            show = s.Open("mission_arrowright", 0.1);
            Assert.Equal("DESERT BASE", Line(show, "missionpanel/mission_region"));
            Assert.Equal("Complete MISSION 12 to unlock the DESERT BASE.", Line(show, "missionpanel/lockpanel/mission_lock"));
            // The start button is absent on a locked region, so Line returns null.
            Assert.Null(Line(show, Start + "mission_startbutton"));
            // Damage 34 is past the M24.
            Assert.Equal("MISSION 16", Line(show, Panel + "mission_title"));
            Assert.Equal(" [off]", Line(show, Panel + "mission_recommend01ok"));
            show = s.Open("mission_pistolbutton", 0.1);
            Assert.Equal("MISSION 19", Line(show, Panel + "mission_title"));
            Assert.Equal("1/1", Line(show, "missionpanel/mission_pistolpanel/mission_pistolcount"));
            Assert.Equal("frame_mission_02", Line(show, "missionpanel/mission_pistolpanel/mission_pistolbutton"));
            // Locked mode buttons answer a tap with a toast rather than a screen.
            Assert.Contains("ShowToast: Complete MISSION 2 to unlock assault missions.", s.Send("tap mission_assaultlock"));
            Assert.Contains("ShowToast: Complete MISSION 1 to unlock daily missions.", s.Send("tap mission_dailylock"));
        });
    }

    [Fact]
    public void StartSpendsEnergyAndLoadsTheMissionOrOpensRecommendOrEnergy()
    {
        Run(Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            data.GetMissionInfo("MissionInfo_02").is_locked = false;
            data.Update(data.GetMissionInfo("MissionInfo_02"));
            Count(data, GameData.ITEM_ENERGY, 2);
        }), s =>
        {
            s.Open("main_playbutton");
            Assert.Equal("MISSION 2", Line(s.Open("mission_sniperbutton", 0.1), Panel + "mission_title"));
            // Damage 22 against the M24's 20.
            string show = s.Open("mission_startbutton");
            Assert.Contains("state: RecommendState", show);
            Assert.Equal("20/22", Line(show, "recommend_01panel/recommend_01_panel01/recommend_recommend01count"));
            s.Open("recommend_01_close");
            // Mission 1 has no recommendation to miss, so only the energy shortfall stops it.
            s.Open("mission_missionleft", 0.1);
            Assert.Contains("state: EnergyState", s.Open("mission_startbutton"));
            // Refilling for 10 of the 30 gold.
            Assert.Contains("main_energy: 30/30", s.Open("energy_01_goldbtn02"));
            Assert.Contains("[Flurry] Mission_Retry_Start: MissionInfo_01", s.Send("tap mission_startbutton"));
            s.Send("wait 3");
            Assert.Contains("state: PlayingState", s.Show());
        }, data =>
        {
            // 30 energy after the refill, minus the mission's 5, leaves 25.
            Assert.Equal(25, data.GetItemInfo(GameData.ITEM_ENERGY).count);
            // The refill's 10 gold out of 30 leaves 20.
            Assert.Equal(20, data.GetItemInfo("item02").count);
        });
    }

    [Fact]
    public void AMissionToDownloadShowsDownloadThenFetchesItsBundlesAndStarts()
    {
        var server = AssetServer.Start();
        // The player's download manager reads the asset host from this variable, so it fetches
        // from the local server.
        Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, server.Urls.First());
        try
        {
            Run(Prepare(data =>
            {
                World.Done(data, "MissionInfo_01", "MissionInfo_02");
                WeaponInfo m24 = data.GetWeaponInfo("WeaponInfo_01");
                // All four parts of the first weapon are set to level 4 before the player starts.
                m24.partMuzzleLevel = m24.partBodyLevel = m24.partScopeLevel = m24.partMagazineLevel = 4;
                data.Update(m24);
            }), s =>
            {
                s.Open("main_playbutton");
                string show = s.Open("mission_sniperbutton", 0.1);
                Assert.Equal("HARBOR", Line(show, "missionpanel/mission_region"));
                Assert.Equal("DOWNLOAD", Line(show, Start + "mission_downloadlabel"));
                Assert.Equal("START [off]", Line(show, Start + "mission_startlabel"));
                Assert.Contains("[Flurry] Download_Start: mission_map", s.Send("tap mission_startbutton"));
                show = s.Show();
                Assert.Equal("DOWNLOADING", Line(show, Start + "mission_downloadlabel"));
                Assert.DoesNotContain("[off]", Line(show, Start + "mission_progress"));
                // Polls up to 100 times, pairing 100 ms of real time for the download with 0.2 s
                // of game time, until the start label loses its [off]. A failure shows the last
                // screen.
                for (int i = 0; Line(show, Start + "mission_startlabel") != "START"; i++)
                {
                    Assert.True(i < 100, show);
                    Thread.Sleep(100);
                    s.Send("wait 0.2");
                    show = s.Show();
                }
                Assert.Equal("-5", Line(show, Start + "mission_startenergycount"));
                Assert.Contains("[Flurry] Mission_First_Start: MissionInfo_10", s.Send("tap mission_startbutton"));
            });
        }
        finally
        {
            // The variable is cleared and the server stopped even on failure, so later tests do
            // not download from it.
            Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, null);
            server.StopAsync().Wait();
        }
    }

    /// <summary>
    /// Plays on HARBOR's mission 10 with its bundle on a slow server: 404 to the first requests (as
    /// many as fails), then the bundle's bytes after a pause and in 10-byte pieces with pauses.
    /// </summary>
    static void SlowDownload(int fails, Action<Session> play)
    {
        byte[] bundle = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "bundles", "mission_map.assetbundle"));
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() =>
        {
            // Serves fails + 1 connections, one per request, since every response closes the
            // connection. With fails = 1, the first request gets 404 and the second gets the
            // bundle.
            for (int n = 0; n <= fails; n++)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    // Reads the request up to the blank line that ends its headers, and ignores
                    // the headers themselves.
                    while (reader.ReadLine() != "") { }
                    Thread.Sleep(300);
                    stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + (n < fails ? "404 Not Found\r\nContent-Length: 0" : "200 OK\r\nContent-Length: " + bundle.Length) + "\r\nConnection: close\r\n\r\n"));
                    // Only the last connection sends the body, in 10-byte pieces 300 ms apart, so
                    // the progress bar has time to show fractions.
                    for (int i = 0; n == fails && i < bundle.Length; i += 10)
                    {
                        Thread.Sleep(300);
                        stream.Write(bundle, i, Math.Min(10, bundle.Length - i));
                    }
                }
            }
            listener.Stop();
        }) { IsBackground = true }.Start();
        Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, "http://" + listener.LocalEndpoint);
        try
        {
            Run(Prepare(data => World.Done(data, "MissionInfo_01", "MissionInfo_02")), s =>
            {
                s.Open("main_playbutton");
                s.Open("mission_sniperbutton", 0.1);
                play(s);
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, null);
        }
    }

    /// <summary>Runs 0.2 s at a time, in game and real time, until a show has the line; returns all said.</summary>
    static string Poll(Session s, string line)
    {
        // show starts empty, so at least one wait runs before the first check.
        string said = "", show = "";
        // Polls up to 100 rounds, so with 0.2 s each the limit is about 20 s of both real and game
        // time.
        for (int i = 0; !HasLine(show, line); i++)
        {
            Assert.True(i < 100, show);
            Thread.Sleep(200);
            // Collects both the wait's log and each show, so callers can search everything said on
            // the way.
            said += s.Send("wait 0.2") + (show = s.Show());
        }
        return said;
    }

    [Fact]
    public void ASlowDownloadFillsTheBarFromEmptyThroughPartsWithNoException()
    {
        SlowDownload(0, s =>
        {
            s.Send("tap mission_startbutton");
            // The show taken right after the tap is included, so the bar's first empty state is
            // among the lines.
            string said = s.Show() + Poll(s, Start + "mission_startlabel: START");
            string[] fills = said.Split('\n').Where(l => l.StartsWith(Start + "mission_progress: ")).ToArray();
            // The first progress line must be the empty bar, 0.
            Assert.Equal(Start + "mission_progress:  0", fills[0]);
            // At least one line must show a part-filled value such as 0.35.
            Assert.Contains(fills, l => Regex.IsMatch(l, " 0\\.[0-9]+$"));
            Assert.DoesNotContain("Exception", said);
        });
    }

    [Fact]
    public void AFailedDownloadShowsDownloadAgainAndARetryInTheSameSessionCompletes()
    {
        SlowDownload(1, s =>
        {
            s.Send("tap mission_startbutton");
            // With one 404, the start panel falls back to DOWNLOAD within the same session.
            Poll(s, Start + "mission_downloadlabel: DOWNLOAD");
            Assert.Contains("[Flurry] Download_Start: mission_map", s.Send("tap mission_startbutton"));
            // The extra 0.3 s wait catches the completion log if it comes after the START label.
            Assert.Contains("[Flurry] Download_Complete: mission_map", Poll(s, Start + "mission_startlabel: START") + s.Send("wait 0.3"));
        });
    }

    [Fact]
    public void EnergyDialogCountsDownAndSendsToGoldWhenShortAndTheTimerRefillsToTheLimit()
    {
        string dir = Prepare(data => Count(data, GameData.ITEM_ENERGY, 28));
        // Due 25 minutes ago: two refills missed and this one, 3 energy, kept to the limit of 30.
        File.WriteAllText(Path.Combine(dir, "bgtimers.txt"), "TIMER_ENERGY\t\t" + DateTime.UtcNow.AddMinutes(-25).Ticks + "\n");
        using (Session s = new Session(dir))
        {
            s.Until("MainState");
            s.Send("wait 1");
            // 28 energy plus the missed refills is capped at 30.
            Assert.Contains("main_energy: 30/30", s.Show());
        }
        // Once energy is full, the energy timer is no longer kept in the file.
        Assert.DoesNotContain("TIMER_ENERGY", File.ReadAllText(Path.Combine(dir, "bgtimers.txt")));
        GameData data = Open(dir);
        // Between two sessions, energy is set to 2 and gold to 5, below the refill's price of 10.
        Count(data, GameData.ITEM_ENERGY, 2);
        Count(data, "item02", 5);
        GameData.WorkaroundNewGenerator();
        Run(dir, s =>
        {
            string show = s.Open("main_energy01");
            Assert.Contains("state: EnergyState", show);
            Assert.Equal("2/30", Line(show, "energy_01panel/energy_01_panel01/energy_01_itemtxt2"));
            Assert.Equal("10", Line(show, "energy_01panel/energy_01_panel01/energy_01_nub02"));
            string left = Line(show, "energy_01panel/energy_01_panel01/energy_01_itemtxt1");
            // The countdown is expected to read between 00:08:00 and 00:09:59.
            Assert.Matches("^00:0[89]:[0-5][0-9]$", left);
            // The countdown follows real time, so more than a second must pass in real time before
            // the label changes.
            Thread.Sleep(1100);
            s.Send("wait 0.1");
            Assert.NotEqual(left, Line(s.Show(), "energy_01panel/energy_01_panel01/energy_01_itemtxt1"));
            // With only 5 gold, the refill sends the player to the gold shop instead.
            show = s.Open("energy_01_goldbtn02");
            Assert.Contains("state: PaymentState", show);
            Assert.Contains("buckgoldshop_btn06_golds_on", show);
        });
    }

    [Fact]
    public void PowerUpsListTheirCountsAndBuyPacksWithGoldOrSendToGold()
    {
        Run(Prepare(data => Count(data, "item02", 100)), s =>
        {
            s.Open("main_playbutton");
            string show = s.Open("mission_frame103");
            Assert.Equal("BULLET TIME[00FF00] x1[-]", Line(show, "powerupshoppanel/powerupshop_itempanel01/powerupshop_packgetitle01"));
            Assert.Equal("EXPLOSIVE SHOT[00FF00] x1[-]", Line(show, "powerupshoppanel/powerupshop_itempanel03/powerupshop_packgetitle01"));
            show = s.Open("powerupshop_itempanel02/powerupshop_goldbtn03");
            Assert.Equal("Steady Aim", Line(show, "buyitem_01panel/buyitem_01_panel01/buyitem_01_itemtxt1"));
            Assert.Equal("64", Line(show, "buyitem_01panel/buyitem_01_panel01/buyitem_01_nub02"));
            // Ten for 64 of 100 gold; fifty for 240 is too dear.
            s.Open("buyitem_01_goldbtn02");
            show = s.Open("buyitem_01_goldbtn03");
            Assert.Contains("state: PaymentState", show);
            // 100 gold minus the ten-pack's 64 leaves 36.
            Assert.Contains("main_gold_num: 36", show);
            Assert.Contains("buckgoldshop_btn06_golds_on", show);
            // The pack's ten plus the one held gives x11.
            Assert.Equal("STEADY AIM[00FF00] x11[-]", Line(Back(s), "powerupshoppanel/powerupshop_itempanel02/powerupshop_packgetitle01"));
        }, data => Assert.Equal(1, Singleton<GameContext>.Instance.st_powerup_purchase));
    }

    [Fact]
    public void RecommendShowsTargetsAndOpensPowerUpUpgradeAndWeapon()
    {
        Run(Prepare(data => World.Done(data, "MissionInfo_01", "MissionInfo_02", "MissionInfo_itemtutorial_01", "MissionInfo_03", "MissionInfo_itemtutorial_02", "MissionInfo_04")), s =>
        {
            s.Open("main_playbutton");
            s.Open("mission_blackopsbutton", 0.1);
            // From the black ops type, the left arrow reaches mission 9, whose targets are shown
            // in the recommend dialog.
            Assert.Equal("MISSION 9", Line(s.Open("mission_arrowleft", 0.1), Panel + "mission_title"));
            string show = s.Open("mission_startbutton");
            Assert.Equal("20/24", Line(show, "recommend_01panel/recommend_01_panel01/recommend_recommend01count"));
            Assert.Equal("30/30", Line(show, "recommend_01panel/recommend_01_panel01/recommend_recommend02count"));
            Assert.Equal("gunstyle_02", Line(show, "recommend_01panel/recommend_01_panel01/recommend_recommend03"));
            // The mission's Steady Aim.
            show = s.Open("recommend_01_powerupbtn");
            Assert.Contains("state: PowerUpsBuyState", show);
            Assert.Equal("Steady Aim", Line(show, "buyitem_01panel/buyitem_01_panel01/buyitem_01_itemtxt1"));
            s.Open("buyitem_01_close");
            // The recommend dialog is reopened by Start before each of its other buttons is tried.
            s.Open("mission_startbutton");
            show = s.Open("recommend_01_upgradebtn");
            Assert.Contains("state: WeaponUpgradeState", show);
            Assert.Equal("M24", Line(show, "main_weapon_detail/main_weaponname"));
            Back(s);
            s.Open("mission_startbutton");
            Assert.Contains("state: WeaponSelectState", s.Open("recommend_01_weaponbtn"));
        });
    }

    [Fact]
    public void AnUpgradeCompletingUnderTheRecommendDialogRedrawsItAndLetsTheMissionStart()
    {
        string dir = Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            data.GetMissionInfo("MissionInfo_02").is_locked = false;
            data.Update(data.GetMissionInfo("MissionInfo_02"));
        });
        // An upgrade timer due 8 s from now in real time, which the player will finish while the
        // recommend dialog is open.
        File.WriteAllText(Path.Combine(dir, "bgtimers.txt"), "WeaponUpgrade_01_muzzle_1\tmuzzle\t" + DateTime.UtcNow.AddSeconds(8).Ticks + "\n");
        Run(dir, s =>
        {
            s.Open("main_playbutton");
            s.Open("mission_sniperbutton", 0.1);
            Assert.Equal("20/22", Line(s.Open("mission_startbutton"), "recommend_01panel/recommend_01_panel01/recommend_recommend01count"));
            string said = "";
            // Waits up to 150 rounds of 100 ms real and 0.1 s game time, about 15 s, for the
            // completion toast.
            for (int i = 0; !said.Contains("ShowToast: Weapon upgrade complete."); i++)
            {
                Assert.True(i < 150, said);
                Thread.Sleep(100);
                said = s.Send("wait 0.1");
            }
            // The dialog is redrawn with the upgraded damage, so the target is now met.
            Assert.Equal("22/22", Line(s.Show(), "recommend_01panel/recommend_01_panel01/recommend_recommend01count"));
            s.Open("recommend_01_close");
            // The recommendation is now met, so Start begins mission 2 without a dialog.
            Assert.Contains("Mission_First_Start: MissionInfo_02", s.Send("tap mission_startbutton"));
        });
    }

    [Fact]
    public void RechargeOpensThePaintScreenAndLaterTurnsItOffSoTheMissionStarts()
    {
        Run(Prepare(data =>
        {
            // 10 gold, with the first paint installed and flagged for recharge.
            Count(data, "item02", 10);
            PaintInfo paintInfo = data.GetPaintInfo("PaintInfo_01");
            paintInfo.install = paintInfo.recharge = true;
            data.Update(paintInfo);
        }), s =>
        {
            s.Open("main_playbutton");
            // The spent paint costs 20 gold of the 10.
            string show = s.Open("mission_startbutton");
            Assert.Contains("state: RechargeState", show);
            Assert.Equal("paint_01_2", Line(show, "recharge_01panel/recharge_01_panel01/recharge_recommend02"));
            // Waits 3 s so the paint screen has opened before it is read.
            show = s.Open("recharge_01_rechargebtn", 3);
            Assert.Contains("state: PaintSelectState", show);
            Assert.Equal("Urban Camo", Line(show, "paintshop_01panel/paintshop_01_panelbtn01/paintshop_01_info/main_title0"));
            Assert.Equal("20", Line(show, "paintshop_01panel/paintshop_01_panelbtn01/paintshop_01_buy/paintshop_01_buy01"));
            // 20 gold is more than the 10 held, so buying sends the player to payment.
            Assert.Contains("state: PaymentState", s.Open("paintshop_01_buybtn01"));
            Back(s);
            // Two backs return through the paint screen to the mission screen.
            Assert.Contains("state: MissionState", Back(s));
            s.Open("mission_startbutton");
            // Later turns the recharge off, so the next Start goes straight to the mission.
            Assert.Contains("state: MissionState", s.Open("recharge_01_laterbtn"));
            Assert.Contains("Mission_First_Start: MissionInfo_01", s.Send("tap mission_startbutton"));
        });
    }

    [Fact]
    public void FestivalShowsItsMissionsAndOfferSellsItAndStartsAnEventMission()
    {
        Run(Prepare(data =>
        {
            World.Done(data, "MissionInfo_01");
            Count(data, "item02", 100);
            Count(data, GameData.ITEM_ENERGY, 2);
        }), s =>
        {
            // The main menu's festival button is in the start's tests; this is the mission screen's.
            Assert.Equal("SPRING FESTIVAL", Line(s.Open("main_playbutton"), "missionpanel/extrapanel/mission_eventpanel/mission_eventlabel"));
            string show = s.Open("mission_eventbutton");
            Assert.Equal("HUNT(0/3)", Line(show, "event_01panel/event_detail01/mission_panelmission/mission_title"));
            Assert.Equal("RAID(0/5)", Line(show, "event_01panel/event_detail02/mission_panelmission/mission_title"));
            Assert.Equal("18", Line(show, "event_01panel/event_detail01/mission_panelmission/mission_recommend01count"));
            Assert.Equal("Festival Pack", Line(show, "event_01panel/event_package01/shop_packgetitle01"));
            Assert.Equal("80", Line(show, "event_01panel/event_package01/shop_nub03"));
            Assert.Matches("^71:59:[0-5][0-9]$", Line(show, "event_01panel/event_package01/shop_time"));
            // The 80-gold pack is paid from the 100 held and shows its reward.
            show = s.Open("shop_goldbtn03");
            Assert.Contains("state: RewardState", show);
            Assert.Equal("ic_weapon_11", Line(show, "reward_01panel/reward_01_panel01/reward_reward01"));
            show = Back(s);
            // The offer's weapon is owned now.
            Assert.Null(Line(show, "event_01panel/event_package01/shop_packgetitle01"));
            // The event mission's icon opens the weapon screen on the offer's weapon.
            show = s.Open("event_detail01/mission_panelmission/event_icon");
            Assert.Contains("state: WeaponSelectState", show);
            Assert.Equal("Falcon", Line(show, "main_weapon_detail/main_weaponname"));
            Back(s);
            // Energy 2 is short of the start, so the energy dialog opens first.
            Assert.Contains("state: EnergyState", s.Open("event_detail02/mission_startpanel/mission_startbutton"));
            s.Open("energy_01_goldbtn02");
            Assert.Contains("[Flurry] Mission_First_Start: MissionInfo_event_04", s.Send("tap event_detail02/mission_startpanel/mission_startbutton"));
            s.Send("wait 3");
            Assert.Contains("state: PlayingState", s.Show());
        });
    }

    [Fact]
    public void GuidesShowOncePerFiveSecondsAsDialogOfferOrRedPoint()
    {
        Run(Prepare(data => World.Done(data, "MissionInfo_01"), false), s =>
        {
            // The main menu came within five seconds of the start: no guide there yet.
            Assert.Contains("state: MainState", s.Show());
            // With Run's 1 s wait, 5 s have now passed on the main menu, so the next screen may
            // show a guide.
            s.Send("wait 4");
            // Type 3 on the mission screen: the AWM offer.
            string show = s.Open("main_playbutton");
            Assert.Contains("state: RecommendWeaponState", show);
            Assert.Equal("Get the AWM now with 35% OFF!", Line(show, "recommendweapon_01panel/recommend_01_panel01/recommend_01_contents"));
            s.Open("recommend_01_close");
            // Type 1 on the main menu: the guide dialog, whose action opens the offers.
            show = s.Open("main_backbutton");
            Assert.Contains("state: GuideState", show);
            Assert.Equal("Newbie Pack", Line(show, "guide_01panel/guide_01_panel01/guide_01_title01"));
            show = s.Open("guide_01_action01");
            Assert.Contains("state: PaymentState", show);
            Assert.Contains("Newbie Pack", show);
            // Back on the main menu within five seconds of the last guide: nothing yet.
            Assert.Null(Line(Back(s), "mainpanel/main_framebtn/redpoint(Clone)"));
            // Five more seconds pass before the next guide may show, this time as a red point on
            // the main menu.
            s.Send("wait 5");
            s.Open("main_playbutton");
            show = Back(s);
            Assert.Equal("redpoint", Line(show, "mainpanel/main_framebtn/redpoint(Clone)"));
            show = s.Open("main_framebtn");
            Assert.Contains("state: WeaponSelectState", show);
            Assert.Equal("SVD", Line(show, "main_weapon_detail/main_weaponname"));
            // Opening the marked button clears its red point.
            Assert.Null(Line(Back(s), "mainpanel/main_framebtn/redpoint(Clone)"));
        });
    }
}
