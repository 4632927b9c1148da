/*
 * Fills one reused list row with an achievement's data. The row is refreshed by index: it checks
 * the achievement first, then clamps the stored counter to the target for the label and progress
 * bar. It also attaches the item to the claim button and shows either that button or the rewarded
 * mark.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.UI;

/// <summary>
/// Fills one achievement row: its counter against the target, and the claim button while it is done
/// and not yet rewarded.
/// </summary>
public class AchievementAdapter : AbsListAdapter<AchievementInfo>
{
    /// <summary>
    /// Returned by GetTransform.
    /// </summary>
    public Transform rootTrans;

    public override void ResetView(int index, GameObject view)
    {
        AchievementInfo ai = GetItem(index);
        // Runs before IsDone and IsRewarded are read below, so the button state reflects the
        // check.
        ai.Check(null);
        // Clamping keeps overshoot out of view: a counter of 15 against a target of 10 shows
        // "10/10" and a full bar.
        int current = Mathf.Min(Singleton<GameContext>.Instance.GetKvPref<int>(ai.target_key), ai.target_value);
        GetChild<UILabel>(view, "achieve_achievement1").text = ai.name;
        GetChild<UILabel>(view, "achieve_details01").text = ai.description;
        GetChild<UILabel>(view, "achieve_levellabel").text = current + "/" + ai.target_value;
        // Multiplying by 1f forces float division, so 3 of 10 gives 0.3 rather than 0.
        GetChild<UISprite>(view, "achieve_progress").fillAmount = (current * 1f) / ai.target_value;
        NGUIRes.SetSprite(GetChild<UISprite>(view, "achieve_icon"), GameData.Instance.GetItemInfo(ai.reward_id).icon);
        GetChild<UILabel>(view, "achieve_nub").text = ai.reward_count.ToString();
        // Rows are reused, so the button's NGUIClick gets this index's achievement each time the
        // row is reset.
        GetChild<NGUIClick>(view, "achieve_goldbtn03").obj = ai;
        GetChild<UISprite>(view, "achieve_goldbtn03").enabled = ai.IsDone() && !ai.IsRewarded();
        GetChild<UIWidget>(view, "achieve_rewarded").enabled = ai.IsRewarded();
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
