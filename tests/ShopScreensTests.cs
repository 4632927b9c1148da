using System;
using System.IO;
using System.Linq;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using UnityEngine;
using Xunit;

/// <summary>
/// Weapons, paints, store, offers, rewards, daily rewards, player info and timers (issue 5), run
/// in the player on data made for each job.
/// </summary>
public class ShopScreensTests
{
    static bool HasLine(string show, string line)
    {
        return show.Split('\n').Any(l => l.TrimEnd('\r') == line);
    }

    static string Line(string show, string path)
    {
        return show.Split('\n').Select(l => l.TrimEnd('\r')).FirstOrDefault(l => l.StartsWith(path + ": "));
    }

    /// <summary>A data folder made in-process, with what the job starts from.</summary>
    static string Prep(Action<GameData, GameContext> prep)
    {
        string dir = Path.Combine(Path.GetTempPath(), "sniper-shop-" + Guid.NewGuid().ToString("N"));
        Engine.Start(dir, AppContext.BaseDirectory + "/Resources");
        Singleton<GameContext>.Instance.Prepare();
        GameData.WorkaroundNewGenerator();
        prep(GameData.Instance, Singleton<GameContext>.Instance);
        GameData.WorkaroundNewGenerator();
        return dir;
    }

    static void SetCount(GameData data, string id, int count)
    {
        ItemInfo itemInfo = data.GetItemInfo(id);
        itemInfo.count = count;
        data.Update(itemInfo);
    }

    static void Play(string dir, Action<Session> job)
    {
        try
        {
            using (Session s = new Session(dir)) { job(s); }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    static string ToMain(Session s, string state = "MainState")
    {
        string show;
        for (int i = 0; !(show = s.Show()).Contains("state: " + state); i++)
        {
            Assert.True(i < 100, show);
            s.Send("wait 0.2");
        }
        return show;
    }

    static string Open(Session s, string tap)
    {
        s.Send("tap " + tap);
        s.Send("wait 1.5");
        return s.Show();
    }

    /// <summary>Leaves the main menu and comes back until it shows the weapon (it shows a random type's).</summary>
    static void MainShows(Session s, string weapon)
    {
        for (int i = 0; !HasLine(s.Show(), "main_weapon_detail/main_weaponname: " + weapon); i++)
        {
            Assert.True(i < 30);
            Open(s, "main_weaponbutton");
            s.Send("back");
            s.Send("wait 1.5");
        }
    }
    [Fact]
    public void UpgradeShowsEachPartsNextLevelRunsItsTimerAndWithoutMoneyOpensThePayment()
    {
        Play(Prep((data, context) => SetCount(data, "item01", 200)), s =>
        {
            ToMain(s);
            Assert.Contains("main_weapon_detail/main_weaponname: Glock 17", Open(s, "main_shopbutton"));
            string panel = "upgrade_01panel/upgrade_01_panelbtn01/";
            string[] parts = { "body", "scope", "magazine", "muzzle" };
            for (int i = 0; i < parts.Length; i++)
            {
                s.Send("tap upgrade_01_bg_" + parts[i]);
                string show = s.Show();
                Assert.Contains("upgrade_01_bg_" + parts[i] + ": bar_deepred", show);
                Assert.True(HasLine(show, panel + "upgrade_01_time01: INSTALL TIME:00:00:05"), show);
                Assert.True(HasLine(show, panel + "upgrade_01_panelgold01/upgrade_01_nub1: 200"), show);
                Assert.True(HasLine(show, panel + "upgrade_01_panelgold01/upgrade_01_image01: im_money"), show);
            }
            s.Send("tap upgrade_01_goldbtn101");
            string running = s.Show();
            Assert.True(HasLine(running, panel + "upgrade_01_info01: FINISH NOW"), running);
            Assert.True(HasLine(running, "main_topbar/main_panelmoney01/main_cash_num: 0"), running);
            Assert.Contains("WeaponUpgrade_08_muzzle_1\tmuzzle", File.ReadAllText(Path.Combine(s.DataDir, "bgtimers.txt")));
            Thread.Sleep(5500);
            Assert.Contains("[DoodlePlatform] ShowToast: Weapon upgrade complete.", s.Send("wait 0.5"));
            string done = s.Show();
            Assert.Contains("upgrade_01_nub_muzzle: 2/5", done);
            Assert.True(HasLine(done, panel + "upgrade_01_time01: INSTALL TIME:00:01:00"), done);
            Assert.True(HasLine(done, panel + "upgrade_01_panelgold01/upgrade_01_nub1: 400"), done);
            s.Send("tap upgrade_01_bg_body");
            s.Send("tap upgrade_01_goldbtn101");
            s.Send("wait 1.5");
            Assert.Contains("buckgoldshop_btn06_bucks_on", s.Show());
        });
    }
}
