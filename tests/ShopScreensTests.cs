/*
 * Drives the built player through its shop screens, one fact per flow. Each flow runs on a data
 * folder that World.Prepare seeds through a callback, which edits game data or preferences before
 * the game starts. Play starts a Session on that folder, runs the test body and deletes the folder
 * afterwards, even when an assertion throws. SetCount is the usual seeding step. Tests move by
 * taps, back and timed waits, then check the show text, either as exact widget lines through
 * HasLine and Line or as substrings. Some also read bgtimers.txt from the data folder or sleep in
 * real time so that background timers come due.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>
/// Weapons, paints, store, offers, rewards, daily rewards, player info and timers, run
/// in the player on data made for each job.
/// </summary>
public class ShopScreensTests
{
    /// <summary>
    /// Reads the item's record, sets its count and writes the record back through Update. Every use
    /// here is inside a Prepare callback, so the game starts with that amount.
    /// </summary>
    static void SetCount(GameData data, string id, int count)
    {
        ItemInfo itemInfo = data.GetItemInfo(id);
        itemInfo.count = count;
        data.Update(itemInfo);
    }

    /// <summary>
    /// A null dir gets a freshly prepared folder with no changes. The using block disposes the
    /// Session, which quits the player or kills it after 10 s, before the finally deletes the
    /// folder.
    /// </summary>
    static void Play(string dir, Action<Session> job)
    {
        dir = dir ?? World.Prepare(data => { });
        try
        {
            using (Session s = new Session(dir)) { job(s); }
        }
        finally
        {
            // Folders passed in are deleted too, so a caller that reuses a folder must run its
            // other sessions before calling Play, as the pack offer test does.
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Leaves the main menu and comes back until it shows the weapon (it shows a random type's).</summary>
    static void MainShows(Session s, string weapon)
    {
        // The weapon-name line is matched exactly. Each retry opens the weapon screen, goes back
        // and waits 1.5 s for the transition, giving the menu another chance to show the wanted
        // weapon.
        for (int i = 0; !HasLine(s.Show(), "main_weapon_detail/main_weaponname: " + weapon); i++)
        {
            // Thirty tries bound the loop, so a weapon that never comes up fails the test instead
            // of hanging it.
            Assert.True(i < 30);
            s.Open("main_weaponbutton");
            s.Send("back");
            s.Send("wait 1.5");
        }
    }
    /// <summary>
    /// Walks the four parts of the Glock 17, pays for the muzzle, lets its five-second install run
    /// out in real time, then finds the body's next upgrade unaffordable.
    /// </summary>
    [Fact]
    public void UpgradeShowsEachPartsNextLevelRunsItsTimerAndWithoutMoneyOpensThePayment()
    {
        Play(World.Prepare(data => SetCount(data, "item01", 200)), s =>
        {
            s.Until("MainState");
            Assert.Contains("main_weapon_detail/main_weaponname: Glock 17", s.Open("main_shopbutton"));
            string panel = "upgrade_01panel/upgrade_01_panelbtn01/";
            string[] parts = { "body", "scope", "magazine", "muzzle" };
            // At first level every part shows the same 5 s install and a price of 200 with the
            // money icon. The loop ends on the muzzle, which stays selected for the purchase
            // below.
            for (int i = 0; i < parts.Length; i++)
            {
                s.Send("tap upgrade_01_bg_" + parts[i]);
                string show = s.Show();
                Assert.Contains("upgrade_01_bg_" + parts[i] + ": bar_deepred", show);
                Assert.True(HasLine(show, panel + "upgrade_01_time01: INSTALL TIME:00:00:05"), show);
                Assert.True(HasLine(show, panel + "upgrade_01_panelgold01/upgrade_01_nub1: 200"), show);
                Assert.True(HasLine(show, panel + "upgrade_01_panelgold01/upgrade_01_image01: im_money"), show);
            }
            // The seeded item01 count equals the 200 price, so after paying the cash display reads
            // exactly 0 and the button turns to FINISH NOW while the timer runs.
            s.Send("tap upgrade_01_goldbtn101");
            string running = s.Show();
            Assert.True(HasLine(running, panel + "upgrade_01_info01: FINISH NOW"), running);
            Assert.True(HasLine(running, "main_topbar/main_panelmoney01/main_cash_num: 0"), running);
            // The running upgrade is saved to bgtimers.txt in the data folder as a tab-separated
            // line: the timer name first, then the part.
            Assert.Contains("WeaponUpgrade_08_muzzle_1\tmuzzle", File.ReadAllText(Path.Combine(s.DataDir, "bgtimers.txt")));
            // Sleeping 5.5 s of real time passes the 5 s install. The short wait afterwards lets
            // the game print the completion toast into that command's output.
            Thread.Sleep(5500);
            Assert.Contains("[DoodlePlatform] ShowToast: Weapon upgrade complete.", s.Send("wait 0.5"));
            string done = s.Show();
            // After completion the muzzle reads 2/5 and its next level costs 400 with a one-minute
            // install; the still-selected panel shows both.
            Assert.Contains("upgrade_01_nub_muzzle: 2/5", done);
            Assert.True(HasLine(done, panel + "upgrade_01_time01: INSTALL TIME:00:01:00"), done);
            Assert.True(HasLine(done, panel + "upgrade_01_panelgold01/upgrade_01_nub1: 400"), done);
            // With 0 cash left, the body's upgrade opens the payment screen on its bucks tab
            // instead of starting a timer.
            s.Send("tap upgrade_01_bg_body");
            s.Send("tap upgrade_01_goldbtn101");
            s.Send("wait 1.5");
            Assert.Contains("buckgoldshop_btn06_bucks_on", s.Show());
        });
    }
    /// <summary>
    /// Buys a gold-priced paint for the M4A1 and turns on its refill, buys the other paint, then
    /// swaps which one is installed.
    /// </summary>
    [Fact]
    public void PaintsAreBrowsedBoughtInstalledAndSetToRefill()
    {
        // Row paths get the row index appended, so row + "0/…" names the first paint and row +
        // "1/…" the second.
        string row = "paintshop_01panel/paintshop_01_panel01/scroll/table/paintshop_01_item";
        string buy = "paintshop_01panel/paintshop_01_panelbtn01/paintshop_01_buy/";
        string recharge = "paintshop_01panel/paintshop_01_panelbtn01/paintshop_01_recharge/";
        Play(World.Prepare(data => SetCount(data, "item02", 100)), s =>
        {
            s.Until("MainState");
            // The M24's last of three paints, then the M4A1's two, none installed: its first.
            MainShows(s, "M24");
            s.Open("main_paintbtn");
            s.Send("tap paintshop_01_arrow01");
            s.Send("tap paintshop_01_arrow01");
            s.Send("back");
            s.Send("wait 1.5");
            // The retry loop brings the menu to the M4A1. Its paint screen must then open on row 0
            // priced 1500, not on the page left open for the M24.
            MainShows(s, "M4A1");
            string show = s.Open("main_paintbtn");
            Assert.True(HasLine(show, row + "0/weaponshop_01_weapon01: bar_deepred"), show);
            Assert.True(HasLine(show, buy + "paintshop_01_buy01: 1500"), show);
            s.Send("tap paintshop_01_arrow01");
            show = s.Show();
            Assert.True(HasLine(show, row + "1/weaponshop_01_weapon01: bar_deepred"), show);
            // The second paint costs 60 gold. The seeded 100 less 60 leaves the 40 asserted after
            // buying.
            Assert.True(HasLine(show, buy + "paintshop_01_buy01: 60"), show);
            Assert.True(HasLine(show, buy + "paintshop_01_price_icon: im_gold"), show);
            s.Send("tap paintshop_01_buybtn01");
            show = s.Show();
            Assert.True(HasLine(show, row + "1/weaponshop_01_corner01/weaponshop_01_corner01name: INSTALLED"), show);
            // A bought paint is installed at once with five missions left and its refill switch
            // off. The rechargeoff line has empty text, so HasLine must match the trailing space
            // after the colon.
            Assert.True(HasLine(show, recharge + "paintshop_01_recharge02: 5 MISSIONS LEFT"), show);
            Assert.True(HasLine(show, recharge + "paintshop_01_rechargeoff: "), show);
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 40"), show);
            s.Send("tap paintshop_01_rechargebtn01");
            Assert.True(HasLine(s.Show(), recharge + "paintshop_01_rechargeon: "));
            // arrow02 pages back to row 0. Buying it installs it and leaves row 1 at 5 LEFT, and
            // the 1500 price takes the starting 2.00K cash down to 500.
            s.Send("tap paintshop_01_arrow02");
            s.Send("tap paintshop_01_buybtn01");
            show = s.Show();
            Assert.True(HasLine(show, row + "0/weaponshop_01_corner01/weaponshop_01_corner01name: INSTALLED"), show);
            Assert.True(HasLine(show, row + "1/weaponshop_01_corner01/weaponshop_01_corner01name: 5 LEFT"), show);
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 500"), show);
            // Installing row 1 again swaps the two labels back. The final wait's output must carry
            // no exception text.
            s.Send("tap paintshop_01_arrow01");
            s.Send("tap paintshop_01_installbtn01");
            show = s.Show();
            Assert.True(HasLine(show, row + "1/weaponshop_01_corner01/weaponshop_01_corner01name: INSTALLED"), show);
            Assert.True(HasLine(show, row + "0/weaponshop_01_corner01/weaponshop_01_corner01name: 5 LEFT"), show);
            Assert.DoesNotContain("Exception", s.Send("wait 1.5"));
        });
    }

    /// <summary>
    /// Opens the sniper list, buys the AWM with cash, equips the first weapon again, is sent to the
    /// gold tab for the third, and backs out until the menu shows the M24.
    /// </summary>
    [Fact]
    public void AWeaponOfATypeIsEquippedOrBoughtAndTheMainMenuShowsIt()
    {
        string row = "weaponshop_01panel/scroll/table/weaponshop_01_item";
        Play(World.Prepare(data => SetCount(data, "item01", 10000)), s =>
        {
            s.Until("MainState");
            Assert.Contains("state: WeaponTypeState", s.Open("main_weaponbutton"));
            string show = s.Open("weapontype_01_sniper");
            // On a new game the first owned weapon of the type is the one in use.
            Assert.True(HasLine(show, row + "0/weaponshop_01_corner01/weaponshop_01_corner01name: EQUIPED"), show);
            // Before any other row is tapped, the detail panel shows the equipped weapon's rating
            // of 500.
            Assert.True(HasLine(show, "main_weapon_detail/main_rating: 500"), show);
            s.Send("tap weaponshop_01_item1/weaponshop_01_weapon01");
            show = s.Show();
            Assert.True(HasLine(show, "main_weapon_detail/main_weaponname: AWM"), show);
            Assert.True(HasLine(show, "weaponshop_01panel/weaponshop_01_buy/weaponshop_01_price: 6000"), show);
            // The seeded 10000 less the 6000 price leaves 4000, shown as 4.00K. Buying also equips
            // the AWM and turns row 0 into OWNED.
            s.Send("tap weaponshop_01_buy");
            show = s.Show();
            Assert.True(HasLine(show, row + "1/weaponshop_01_corner01/weaponshop_01_corner01name: EQUIPED"), show);
            Assert.True(HasLine(show, row + "0/weaponshop_01_corner01/weaponshop_01_corner01name: OWNED"), show);
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 4.00K"), show);
            s.Send("tap weaponshop_01_item0/weaponshop_01_weapon01");
            s.Send("tap weaponshop_01_equip");
            Assert.True(HasLine(s.Show(), row + "0/weaponshop_01_corner01/weaponshop_01_corner01name: EQUIPED"));
            s.Send("tap weaponshop_01_item2/weaponshop_01_weapon01");
            // Row 2's buy lands on the gold tab of the payment screen instead of buying.
            Assert.Contains("buckgoldshop_btn06_golds_on", s.Open("weaponshop_01_buy"));
            // The three backs leave payment, the weapon list and the type list in turn, each with
            // a 1.5 s wait.
            for (int i = 0; i < 3; i++) { s.Send("back"); s.Send("wait 1.5"); }
            // The menu's weapon is picked at random by type, so a single show may miss the M24 and
            // the retry loop is needed.
            MainShows(s, "M24");
        });
    }

    /// <summary>
    /// Seeds 100 gold, finishes mission 1 and marks every guide except Guide_03. Play then opens
    /// the AWM offer, which is bought at its 60-gold price.
    /// </summary>
    [Fact]
    public void TheWeaponOfferCountsDownAndOpensTheWeaponSoldAtTheOffersPrice()
    {
        Play(World.Prepare(data =>
        {
            SetCount(data, "item02", 100);
            World.Done(data, "MissionInfo_01");
            // Guide_03 is the only guide left untriggered; every other one is marked shown before
            // the game starts.
            data.SelectAll<GuideInfo>().FindAll(g => g.id != "Guide_03").ForEach(data.TriggerGuideInfo);
        }), s =>
        {
            s.Until("MainState");
            // A screen shows its guide only after the first five seconds.
            s.Send("wait 5");
            s.Send("tap main_playbutton");
            string show = s.Until("RecommendWeaponState");
            Assert.Contains("AWM", Line(show, "recommendweapon_01panel/recommend_01_panel01/recommend_01_contents"));
            // The countdown has only just started, so the time left still begins with 23:59.
            Assert.StartsWith("TIME LEFT:23:59:", Line(show, "recommendweapon_01panel/recommend_01_panel01/recommend_time"));
            show = s.Open("recommend_01_okbtn");
            Assert.Contains("state: WeaponSelectState", show);
            Assert.True(HasLine(show, "main_weapon_detail/main_weaponname: AWM"), show);
            // The offer price 60 stands in for the AWM's 6000 list price. The seeded 100 less 60
            // leaves 40 gold, and the sale panel is gone once the weapon is bought.
            Assert.True(HasLine(show, "weaponshop_01panel/weaponshop_01_buy/weaponshop_01_price: 60"), show);
            s.Send("tap weaponshop_01_buy");
            show = s.Show();
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 40"), show);
            Assert.DoesNotContain("weaponshop_01_panelsale01", show);
        });
    }

    /// <summary>
    /// Row 3 of the sniper list is locked by VIP. Its buy opens the VIP tab of player info, and the
    /// seeded 1000 gold, shown as 1.00K, is left untouched.
    /// </summary>
    [Fact]
    public void AWeaponLockedByVipOpensTheVipPage()
    {
        Play(World.Prepare(data => SetCount(data, "item02", 1000)), s =>
        {
            s.Until("MainState");
            s.Open("main_weaponbutton");
            s.Open("weapontype_01_sniper");
            s.Send("tap weaponshop_01_item3/weaponshop_01_weapon01");
            string show = s.Open("weaponshop_01_buy");
            Assert.Contains("playerinfo_01_tabvip_on", show);
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 1.00K"), show);
        });
    }

    /// <summary>
    /// Marks every guide, sets a tutorial preference and sets each mission of group 1 and type 1 as
    /// done and unlocked, so both mission pages below can be opened.
    /// </summary>
    [Fact]
    public void AMissionsRecommendWithoutAPowerUpKeepsNoneOfTheLastOnes()
    {
        Play(World.Prepare(data =>
        {
            GameContext.Instance.SetKvPref("TUTORIAL_MissionStart1", true);
            data.SelectAll<GuideInfo>().ForEach(data.TriggerGuideInfo);
            data.SelectAll<MissionInfo>().FindAll(m => m.mission_group == 1 && m.type == 1).ForEach(m => { m.is_done = true; m.is_locked = false; data.Update(m); });
        }), s =>
        {
            s.Until("MainState");
            s.Open("main_playbutton");
            s.Open("mission_blackopsbutton", 0.1);
            s.Open("mission_arrowleft", 0.1);
            // MISSION 9's dialog with its Steady Aim, then MISSION 4's with no power-up.
            s.Open("mission_startbutton");
            s.Open("recommend_01_close");
            s.Open("mission_sniperbutton", 0.1);
            // The sniper mission's start shows RecommendState again. Its power-up button must go
            // straight to MissionState and keep nothing from the black-ops dialog.
            Assert.Contains("state: RecommendState", s.Open("mission_startbutton"));
            Assert.Contains("state: MissionState", s.Open("recommend_01_powerupbtn"));
        });
    }

    /// <summary>
    /// On fresh data, the bucks and gold tabs only pass purchases to the billing, which credits
    /// nothing. The offers tab buys an affordable pack with gold.
    /// </summary>
    [Fact]
    public void PaymentTabsCallTheBillingThatNeverPaysAndOffersAreBoughtWhenAffordable()
    {
        string row = "buckgoldshoppanel/buckgoldshop_itempanel01/";
        Play(null, s =>
        {
            s.Until("MainState");
            string show = s.Open("main_framemoney01");
            Assert.Contains("buckgoldshop_btn06_bucks_on", show);
            // The pack title carries colour markup and is compared whole, tags included.
            Assert.True(HasLine(show, row + "buckgoldshop_packgetitle03: 1.00K [ffa200]x 1.00[-]"), show);
            Assert.True(HasLine(show, row + "buckgoldshop_nub03: $0.99"), show);
            Assert.Contains("[DoodlePlatform] Purchase: ", s.Send("tap buckgoldshop_itempanel01/buckgoldshop_goldbtn03"));
            s.Send("tap buckgoldshop_btn06_golds");
            show = s.Show();
            Assert.True(HasLine(show, row + "buckgoldshop_packgetitle01: =20"), show);
            // After a 1 s wait, neither billing tap has changed the top bar: cash stays at the
            // starting 2.00K and gold at 30.
            Assert.Contains("[DoodlePlatform] Purchase: ", s.Send("tap buckgoldshop_itempanel01/buckgoldshop_goldbtn03"));
            s.Send("wait 1");
            show = s.Show();
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 2.00K"), show);
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 30"), show);
            s.Send("tap buckgoldshop_btn06");
            show = s.Show();
            Assert.True(HasLine(show, "sale_01panel/scroll/table/shop_item1/shop_packgetitle01: Festival Pack"), show);
            // With 30 gold the Festival Pack is not bought; its button switches to the gold tab.
            s.Send("tap shop_item1/shop_goldbtn03");
            Assert.Contains("buckgoldshop_btn06_golds_on", s.Show());
            s.Send("tap buckgoldshop_btn06");
            // The Weekend Pack is bought and shown through RewardState. After OK the top bar reads
            // 2.00K + 3.00K = 5.00K cash, and gold is down from 30 to 5.
            show = s.Open("shop_item0/shop_goldbtn03");
            Assert.Contains("state: RewardState", show);
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_01_title: Weekend Pack"), show);
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_reward01count: x3.00K"), show);
            show = s.Open("reward_01_okbtn");
            Assert.Contains("state: PaymentState", show);
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 5.00K"), show);
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 5"), show);
        });
    }

    /// <summary>
    /// Runs two starts on one folder: the first shows the 48-hour pack offer and closes it, the
    /// second buys from it.
    /// </summary>
    [Fact]
    public void TheOfferOpensOnTheFirstVisitAfterTheTutorialAndBuysOrCloses()
    {
        string dir = World.Prepare(data =>
        {
            GameContext.Instance.SetKvPref("TUTORIAL_MainPlay", true);
            // DAILY_DATE holds today's local date as yyyyMMdd, the same format the daily test uses
            // with yesterday's date.
            GameContext.Instance.SetKvPref("DAILY_DATE", DateTime.Now.ToString("yyyyMMdd"));
        });
        string item = "recommendpackage_01panel/recommend_01_panel01/shop_itempanel01/";
        // This session is disposed before Play reuses the folder, so the second start sees what
        // the first one saved. Play then deletes the folder.
        using (Session s = new Session(dir))
        {
            string show = s.Until("RecommendPackageState");
            Assert.True(HasLine(show, item + "shop_packgetitle01: Weekend Pack"), show);
            // A 48-hour offer read just after it starts shows 47:59: at the front.
            Assert.StartsWith("47:59:", Line(show, item + "shop_time"));
            Assert.Contains("state: MainState", s.Open("recommend_01_close"));
        }
        Play(dir, s =>
        {
            s.Until("RecommendPackageState");
            // On the second start the offer opens again. Its buy button leads to the payment
            // screen with the btn06 tab on.
            Assert.Contains("buckgoldshop_btn06/buckgoldshop_btn06_on", s.Open("shop_goldbtn03"));
        });
    }

    /// <summary>
    /// With 100 gold the Festival Pack is bought from the offers tab. Its reward button reads VIEW
    /// and opens the upgrade screen on the rewarded Phoenix.
    /// </summary>
    [Fact]
    public void AWeaponRewardGoesOnToTheWeapon()
    {
        Play(World.Prepare(data => SetCount(data, "item02", 100)), s =>
        {
            s.Until("MainState");
            s.Open("main_recommendbutton");
            string show = s.Open("shop_item1/shop_goldbtn03");
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_01_title: Festival Pack"), show);
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_01_okbtn/reward_01_oklabel: VIEW"), show);
            show = s.Open("reward_01_okbtn");
            Assert.Contains("state: WeaponUpgradeState", show);
            Assert.True(HasLine(show, "main_weapon_detail/main_weaponname: Phoenix"), show);
        });
    }

    /// <summary>
    /// On fresh data, day one pays x500 cash once. The cash ends at 2.00K + 500 = 2.50K, and a
    /// second tap on the tile opens the VIP page instead of paying.
    /// </summary>
    [Fact]
    public void TheDayIsClaimedOnceAndWithoutVipTheVipPageOpens()
    {
        Play(null, s =>
        {
            s.Until("MainState");
            s.Open("main_dailybutton");
            string show = s.Open("DailyRewardInfo000/dailybonus_01_claimbtn91");
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_reward01count: x500"), show);
            // The claimed day turns into the VIP tile; without VIP points it leads to the VIP page.
            show = s.Open("reward_01_okbtn");
            Assert.True(HasLine(show, "dailybonus_01panel/DailyRewardInfo000/dailybonus_01_claim: JOIN VIP"), show);
            show = s.Open("DailyRewardInfo000/dailybonus_01_claimbtn91");
            Assert.Contains("playerinfo_01_tabvip_on", show);
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 2.50K"), show);
        });
    }

    /// <summary>
    /// With DAILY_DAY at 5 and yesterday as the last date, the claim sits on DailyRewardInfo006.
    /// Its reward is the SVD, opened with an equip button.
    /// </summary>
    [Fact]
    public void ANewDayBringsTheNextDayAWeaponDayOpensTheWeaponAndTheVipExtraIsClaimedOnce()
    {
        Play(World.Prepare(data =>
        {
            SetCount(data, "itemvip", 100);
            GameContext.Instance.SetKvPref("DAILY_DAY", 5);
            GameContext.Instance.SetKvPref("DAILY_DATE", DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
        }), s =>
        {
            s.Until("MainState");
            s.Open("main_dailybutton");
            string show = s.Open("DailyRewardInfo006/dailybonus_01_claimbtn91");
            Assert.Contains("state: WeaponSelectState", show);
            Assert.True(HasLine(show, "main_weapon_detail/main_weaponname: SVD"), show);
            Assert.True(HasLine(show, "weaponshop_01panel/weaponshop_01_equip: bn_equip"), show);
            s.Send("back");
            s.Send("wait 1.5");
            s.Open("main_dailybutton");
            // The VIP extra pays x10 on the first tap only; the second tap leaves the daily screen
            // in place. Gold ends at the starting 30 + 10 = 40.
            show = s.Open("dailybonus_01_claimbtn_vip");
            Assert.True(HasLine(show, "reward_01panel/reward_01_panel01/reward_reward01count: x10"), show);
            s.Open("reward_01_okbtn");
            Assert.Contains("state: DailyState", s.Open("dailybonus_01_claimbtn_vip"));
            show = s.Open("dailybonus_01_close");
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 40"), show);
        });
    }

    /// <summary>
    /// Checks the VIP row frames, then shows the level red point going from off to on after one
    /// muzzle upgrade completes the GUNSMITH challenge, and claims it.
    /// </summary>
    [Fact]
    public void PlayerInfoShowsTheVipLevelAndChallengesAndTheRedPointWhenOneIsDue()
    {
        Play(null, s =>
        {
            s.Until("MainState");
            string show = s.Open("main_vip_icon");
            Assert.True(HasLine(show, "playerinfo_01panel/playerinfo_01_vip/table/VIP_item0/VIP_frame01: frame_08"), show);
            Assert.True(HasLine(show, "playerinfo_01panel/playerinfo_01_vip/table/VIP_item1/VIP_frame01: frame_11"), show);
            s.Send("back");
            s.Send("wait 1.5");
            // The show text adds [off] while the red point is hidden; after the upgrade the same
            // line has no suffix.
            Assert.True(HasLine(s.Show(), "main_topbar/main_level/main_levelred: redpoint [off]"));
            // One part upgrade is the GUNSMITH challenge.
            s.Open("main_shopbutton");
            s.Send("tap upgrade_01_bg_muzzle");
            s.Send("tap upgrade_01_goldbtn101");
            s.Send("back");
            s.Send("wait 1.5");
            Assert.True(HasLine(s.Show(), "main_topbar/main_level/main_levelred: redpoint"));
            s.Open("main_levelbutton");
            s.Send("tap playerinfo_01_tabchallenge");
            show = s.Show();
            string row = "playerinfo_01panel/playerinfo_01_challenge/table/achieve_item0/";
            Assert.True(HasLine(show, row + "achieve_achievement1: GUNSMITH"), show);
            Assert.True(HasLine(show, row + "achieve_levellabel: [c0c0c0]1[-]/1"), show);
            s.Send("tap achieve_item0/achieve_goldbtn03");
            s.Send("wait 0.5");
            show = s.Show();
            // After the claim, cash reads 2.00K again, the amount it held before the 200 upgrade.
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 2.00K"), show);
            // Row 3 then carries achieve_rewarded, and tapping its button does not pay a second
            // time.
            Assert.Contains("achieve_item3/achieve_rewarded", show);
            s.Send("tap achieve_item3/achieve_goldbtn03");
            Assert.True(HasLine(s.Show(), "main_topbar/main_panelmoney01/main_cash_num: 2.00K"));
        });
    }

    [Fact]
    public void ADoneAchievementShowsTheRedPointAndIsRewardedOnceAndOneNotDoneIsNot()
    {
        // Setting st_quick_killed to 1 before start makes FIRST BLOOD done, so the red point is
        // already on at the menu.
        Play(World.Prepare(data => GameContext.Instance.st_quick_killed = 1), s =>
        {
            Assert.True(HasLine(s.Until("MainState"), "main_topbar/main_level/main_levelred: redpoint"));
            s.Open("main_levelbutton");
            s.Send("tap playerinfo_01_tabachievement");
            string row = "playerinfo_01panel/playerinfo_01_achievement/table/achieve_item0/";
            Assert.True(HasLine(s.Show(), row + "achieve_achievement1: FIRST BLOOD"));
            s.Send("tap achieve_item0/achieve_goldbtn03");
            // The second tap pays nothing. Gold 35 is the starting 30 plus one reward, and with
            // nothing left to claim the button and the red point both show [off].
            s.Send("tap achieve_item0/achieve_goldbtn03");
            // VETERAN, not done, pays nothing.
            s.Send("tap achieve_item2/achieve_goldbtn03");
            string show = s.Show();
            Assert.True(HasLine(show, "main_topbar/main_panelgold01/main_gold_num: 35"), show);
            Assert.True(HasLine(show, "main_topbar/main_panelmoney01/main_cash_num: 2.00K"), show);
            Assert.True(HasLine(show, row + "achieve_goldbtn03: bn_claim [off]"), show);
            Assert.True(HasLine(show, "main_topbar/main_level/main_levelred: redpoint [off]"), show);
        });
    }

    [Fact]
    public void AnOffersTimerRetiresItAndStartsAnotherThatTheOpenPaymentAndTheMainMenuShow()
    {
        DateTime due = DateTime.UtcNow.AddSeconds(15);
        // Inside Prepare, the timer file goes to Application.persistentDataPath; the test reads it
        // back below as the session's DataDir. Its one line is the name, the kind and the due time
        // in UTC ticks, 15 s ahead.
        Play(World.Prepare(data => File.WriteAllText(Path.Combine(Application.persistentDataPath, "bgtimers.txt"), "TIMER_LTO_Pack_48H_01\t48H\t" + due.Ticks + "\n")), s =>
        {
            s.Until("MainState");
            Assert.Contains("shop_item0/shop_packgetitle01: Weekend Pack", s.Open("main_recommendbutton"));
            // The sleep is measured from the due time, so it ends half a second after the timer
            // comes due, however long the start took.
            Thread.Sleep(due - DateTime.UtcNow + TimeSpan.FromSeconds(0.5));
            s.Send("wait 0.5");
            string show = s.Show();
            Assert.DoesNotContain("Weekend Pack", show);
            Assert.Contains("shop_item0/shop_time: TIME LEFT:  47:59:", show);
            string timers = File.ReadAllText(Path.Combine(s.DataDir, "bgtimers.txt"));
            // The old Pack_48H_01 timer is gone and another TIMER_LTO_Pack_48H_0… timer is saved.
            // Its fresh 48-hour count shows 47:59: in the open offers tab and, after going back,
            // on the menu label.
            Assert.DoesNotContain("Pack_48H_01", timers);
            Assert.Contains("TIMER_LTO_Pack_48H_0", timers);
            s.Send("back");
            s.Send("wait 1.5");
            Assert.StartsWith("47:59:", Line(s.Show(), "mainpanel/main_recommend/main_recommendlabel"));
        });
    }
}
