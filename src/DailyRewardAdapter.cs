/*
 * Fills one row per day of the daily reward list, labelled Day 1, Day 2 and so on, with the reward
 * icon and count. Each row is styled by its state from the global daily tracker. SetInfo picks the
 * icons first, and the state branch then sets the claim, done and frame widgets, overwriting the
 * count and icons for the VIP row. An available day and the VIP row get the highlighted frame and
 * claim button, a rewarded day gets the done mark, and any other day gets neither.
 */
using UnityEngine;

using jalriNor.UI;
using jalriNor.Excel;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Achievements;

public class DailyRewardAdapter : AbsListAdapter<DailyRewardInfo>
{
    public override void Reset ()
    {
        base.Reset ();
    }

	public override void ResetView (int index, GameObject view)
	{
        DailyRewardInfo drinfo = GetItem(index);
        ItemInfo ii = GameData.Instance.GetItemInfo(drinfo.GetRewardId());


        GetChild<UILabel>(view,"dailybonus_01_day1").text = ("Day "+(index+1));
        // ItemInfo.GetStr formats the reward count, and SetInfo or the VIP branch may replace this
        // text.
        GetChild<UILabel>(view,"dailybonus_01_nub1").text = ItemInfo.GetStr(drinfo.GetRewardCount());

        // Rows and daily states are matched by index.
        AbsDaily.DailyState ds = SingletonScript<Global>.Instance.daily.GetDailyState(index);
        // SetInfo runs before the branches below so that the VIP branch can replace the icons and
        // count it sets.
        SetInfo(view, drinfo, ii, index);

        // Available is tested first, so a claimable day never turns into the VIP row.
        if(ds == AbsDaily.DailyState.Available) {
            GetChild<UIWidget>(view, "dailybonus_01_done").enabled = false;
            GetChild<UIWidget>(view, "dailybonus_01_claim").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_claimbtn91").enabled = true;
            

            GetChild<UIWidget>(view,"dailybonus_01_frame02").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_frame03").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_frame04").enabled = false;

            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_frame01"),"UI/2_all_01.frame_buckgoldshop_02");
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_nub1bg"),"UI/2_all_01.bn_yellow_01_P");

            GetChild<UILabel>(view,"dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
            GetChild<UILabel>(view,"dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
        } else if(SingletonScript<Global>.Instance.daily.GetLastRewardedDay() == index && !Singleton<GameContext>.Instance.GetKvPref<bool>("VIP_REWARDED",false)) {
            GetChild<UILabel>(view,"dailybonus_01_day1").text = "VIP";
            GetChild<UIWidget>(view,"dailybonus_01_done").enabled = false;
            GetChild<UIWidget>(view, "dailybonus_01_claim").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_claimbtn91").enabled = true;
            
            GetChild<UIWidget>(view,"dailybonus_01_frame02").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_frame03").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_frame04").enabled = false;

            VipInfo vi = GameData.Instance.GetCurrentVipInfo();
            // A player with no VIP points sees JOIN VIP instead of CLAIM.
            if(vi.vip_point == 0) {
                GetChild<UILabel>(view,"dailybonus_01_claim").text = "JOIN VIP";
            } else {
                GetChild<UILabel>(view,"dailybonus_01_claim").text = "CLAIM";
            }
            
            
            // The VIP extra reward replaces the day's normal icon and count. gifticon02 is set
            // only on the seventh row, index 6.
            string extraIcon = GameData.Instance.GetItemInfo(vi.daily_extra_id).icon;
            GetChild<UILabel>(view,"dailybonus_01_nub1").text = vi.daily_extra_count.ToString();
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_gifticon01"), extraIcon);
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_goldicon1"), extraIcon);
            if(index == 6) {
                NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_gifticon02"), extraIcon);
            }

            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_frame01"),"UI/2_all_01.frame_buckgoldshop_02");
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_nub1bg"),"UI/2_all_01.bn_yellow_01_P");

            GetChild<UILabel>(view,"dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
            GetChild<UILabel>(view,"dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
        } else if(ds == AbsDaily.DailyState.Rewarded) {
            GetChild<UIWidget>(view, "dailybonus_01_done").enabled = true;
            GetChild<UIWidget>(view, "dailybonus_01_claim").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_claimbtn91").enabled = false;
            

            GetChild<UIWidget>(view,"dailybonus_01_frame02").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_frame03").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_frame04").enabled = true;

            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_frame01"),"UI/2_all_01.frame_mission_01");
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_nub1bg"),"UI/2_all_01.bar_mission_01_di");

            GetChild<UILabel>(view,"dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
            GetChild<UILabel>(view,"dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
        } else {
            GetChild<UIWidget>(view, "dailybonus_01_done").enabled = false;
            GetChild<UIWidget>(view, "dailybonus_01_claim").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_claimbtn91").enabled = false;
            

            GetChild<UIWidget>(view,"dailybonus_01_frame02").enabled = true;
            GetChild<UIWidget>(view,"dailybonus_01_frame03").enabled = false;
            GetChild<UIWidget>(view,"dailybonus_01_frame04").enabled = false;

            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_frame01"),"UI/2_all_01.frame_mission_01");
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_nub1bg"),"UI/2_all_01.bar_mission_01_di");

            GetChild<UILabel>(view,"dailybonus_01_day1").color = UIStyleManager.Instance.GetColor("Color_Text_01");
            GetChild<UILabel>(view,"dailybonus_01_nub1").color = UIStyleManager.Instance.GetColor("Color_Text_02");
        }

	}

    private void SetInfo(GameObject view, DailyRewardInfo item, ItemInfo ii, int index) {
        // On the seventh day, index 6, a reward id containing "Weapon" shows the large gift icon
        // with a fixed weapon name in place of the count.
        if(index == 6 && item.GetRewardId().Contains("Weapon")) {
            GetChild<UISprite>(view,"dailybonus_01_gifticon01").enabled = false;
            GetChild<UISprite>(view,"dailybonus_01_gifticon02").enabled = true;
            GetChild<UISprite>(view,"dailybonus_01_goldicon1").enabled = false;
            GetChild<UILabel>(view,"dailybonus_01_nub1").enabled = true;

            GetChild<UILabel>(view,"dailybonus_01_nub1").text = "Sniper Rifle SVD";
            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_gifticon02"),item.GetRewardIcon());
        } else {
            GetChild<UISprite>(view,"dailybonus_01_gifticon01").enabled = true;
            if(index == 6) {
                GetChild<UISprite>(view,"dailybonus_01_gifticon02").enabled = false;
            }
            GetChild<UISprite>(view,"dailybonus_01_goldicon1").enabled = true;
            GetChild<UILabel>(view,"dailybonus_01_nub1").enabled = true;

            NGUIRes.SetSprite(GetChild<UISprite>(view,"dailybonus_01_gifticon01"),item.GetRewardIcon());
            GetChild<UISprite>(view,"dailybonus_01_goldicon1").enabled = false;
        }
    }
}
