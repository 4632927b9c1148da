/*
 * Shows the player info panel under the main top bar. Reset selects a page, shows only that page's
 * child and refills its adapter from GameData. Tab clicks call Reset with a page. Reward clicks
 * claim the reward and then call Reset with no page, which redraws the same page with the new
 * claim state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion.UI;

/// <summary>
/// Player info on three pages: the daily challenges and the achievements, whose rewards are claimed
/// once done, and the VIP levels with the current one highlighted.
/// </summary>
public class PlayerInfoState : AbsSniperPanelState
{
    /// <summary>
    /// The switcher is given the member's int value, so this order (0, 1, 2) fixes the tab index of
    /// each page.
    /// </summary>
    public enum PageInfo
    {
        Challenge,
        Vip,
        Achievement
    }

    /// <summary>
    /// The page persists across Reset calls and starts as Challenge, the enum's zero value.
    /// </summary>
    private PageInfo page;

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("playerinfo_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
    }

    /// <summary>
    /// messages[0], when given, is the page to show; with none the page shown last stays.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        GetCompHolder("main_topbar").Reset(messages);
        // messages[0] must be a PageInfo, otherwise the cast throws.
        if (messages.Length > 0) { page = (PageInfo)messages[0]; }

        NGUICompHolder holder = GetCompHolder("playerinfo_01panel");
        holder.GetComponent<UISwitcher>("_UI/Switch_Tab").Switch((int)page);
        // Only one of the three children is active at a time.
        holder.GetChild("playerinfo_01_challenge").active = page == PageInfo.Challenge;
        holder.GetChild("playerinfo_01_vip").active = page == PageInfo.Vip;
        holder.GetChild("playerinfo_01_achievement").active = page == PageInfo.Achievement;
        if (page == PageInfo.Challenge)
        {
            DailyChallengeAdapter adapter = holder.GetComponent<DailyChallengeAdapter>("playerinfo_01_challenge");
            // A copy, as the adapter sorts its items.
            adapter.Items = new List<DailyChallengeInfo>(GameData.Instance.SelectAll<DailyChallengeInfo>());
            adapter.Reset();
        }
        else if (page == PageInfo.Achievement)
        {
            AchievementAdapter adapter = holder.GetComponent<AchievementAdapter>("playerinfo_01_achievement");
            adapter.Items = GameData.Instance.SelectAll<AchievementInfo>();
            adapter.Reset();
        }
        else
        {
            VipInfoAdapter adapter = holder.GetComponent<VipInfoAdapter>("playerinfo_01_vip");
            adapter.Items = GameData.Instance.SelectAll<VipInfo>();
            adapter.Reset();
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "playerinfo_01_tabchallenge":
                Reset(PageInfo.Challenge);
                break;
            case "playerinfo_01_tabvip":
                Reset(PageInfo.Vip);
                break;
            case "playerinfo_01_tabachievement":
                Reset(PageInfo.Achievement);
                break;
            case "achieve_goldbtn03":
                // The achievement and daily challenge lists use the same button name, so the row's
                // payload decides which kind of reward is claimed.
                AchievementInfo ai = go.GetComponent<NGUIClick>().obj as AchievementInfo;
                if (ai != null)
                {
                    if (ai.IsDone() && !ai.IsRewarded())
                    {
                        // Nothing happens unless the achievement is done and not yet rewarded, so
                        // a second tap claims nothing.
                        ai.Reward();
                        Reset();
                    }
                    break;
                }
                // A payload that is not an achievement is taken as a daily challenge.
                DailyChallengeInfo dci = (DailyChallengeInfo)go.GetComponent<NGUIClick>().obj;
                if (dci.IsDone() && !dci.is_rewarded)
                {
                    // The challenge is marked and saved before its reward count is added, so a
                    // later tap finds is_rewarded already set.
                    dci.is_rewarded = true;
                    GameData.Instance.Update(dci);
                    GameData.Instance.UpdateItemInfo(dci.reward_id, dci.reward_count, true);
                    Reset();
                }
                break;
        }
    }

    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
