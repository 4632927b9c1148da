/*
 * Fills daily challenge rows with progress, the reward icon and count, and either a claim button
 * or a rewarded mark. Reset sorts the items before the base rebuild so unclaimed rows come first,
 * then reorders the table after a short delay.
 */
using UnityEngine;

using System;

using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Cs;

public class DailyChallengeAdapter : AbsListAdapter<DailyChallengeInfo>
{
    public Transform rootTrans;
    public UITable uiTable;

    public override void ResetView(int index, GameObject view)
	{
        DailyChallengeInfo dci = GetItem(index);
        ItemInfo ii = GameData.Instance.GetItemInfo(dci.reward_id);

        // Progress counts from the stored baseline. A stored value of 7 with init_value 2 and
        // target 10 shows "[ffa200]5[-]/10" and a fill of 0.5.
        int current = Singleton<GameContext>.Instance.GetKvPref<int>(dci.target_key) - dci.init_value;
		int target = dci.target_value;

        // The hex tags are NGUI colour markup, and [-] closes the colour, so only the current
        // count is tinted: grey when done, orange otherwise.
        string txt_color = (dci.IsDone()) ? "[c0c0c0]" : "[ffa200]";
        GetChild<UILabel>(view, "achieve_achievement1").text = dci.name;
        GetChild<UILabel>(view, "achieve_details01").text = dci.description;
        
        // A target of 0 always reads 1/1 with a full bar, which also avoids dividing by zero.
        if(target == 0) {
            GetChild<UILabel>(view, "achieve_levellabel").text = txt_color+"1[-]/1";
            GetChild<UISprite>(view, "achieve_progress").fillAmount = 1f;
        } else {
            GetChild<UILabel>(view, "achieve_levellabel").text = txt_color+current+"[-]/"+target;
            GetChild<UISprite>(view, "achieve_progress").fillAmount = (current*1f) / target;
        }

        // check rewarded
        GetChild<UISprite>(view, "achieve_progress").color = (dci.is_rewarded) ? Color.gray : Color.white;

        // sprite & label
        UISprite icon = GetChild<UISprite>(view, "achieve_icon");
        UILabel nub = GetChild<UILabel>(view, "achieve_nub");
        UISprite bn = GetChild<UISprite>(view, "achieve_goldbtn03");
        UIWidget rewarded = GetChild<UIWidget>(view, "achieve_rewarded");

        NGUIClick nc = GetChild<NGUIClick>(view, "achieve_goldbtn03");
        nc.obj = dci;
        

        NGUIRes.SetSprite(icon, ii.icon);
        nub.text = dci.reward_count.ToString();

        // Rewarded rows show only the rewarded mark. Unclaimed rows show the icon and count, and
        // the claim button appears only once current reaches target.
        if(dci.is_rewarded) {
            icon.enabled = false;
            nub.enabled = false;
            bn.enabled = false;
            rewarded.enabled = true;
        } else {
            if(current >= target) {
                icon.enabled = true;
                nub.enabled = true;
                bn.enabled = true;
                rewarded.enabled = false;
            } else {
                icon.enabled = true;
                nub.enabled = true;
                bn.enabled = false;
                rewarded.enabled = false;
            }
        }    

        if(index%2==0) {
            GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_gray_01";
        } else {
            GetChild<UISprite>(view, "achieve_frame01").spriteName = "bar_deepgray";
        }
        
	}

    public override void Reset()
    {
        Items.Sort(
            delegate(DailyChallengeInfo a, DailyChallengeInfo b) {
                // false sorts before true, so unclaimed rows lead. Next, rows whose IsDone is true
                // come before unfinished ones, then rows are ordered by id. The result runs
                // done-but-unclaimed, then unfinished, then claimed.
                int c = a.is_rewarded.CompareTo(b.is_rewarded);
                

                if(c == 0) {
                    c = (!(a.IsDone())).CompareTo(!(b.IsDone()));
                }

                if(c == 0) {
                    c = a.id.CompareTo(b.id);
                }

                return c;
            }
        );

        base.Reset();

        // After 0.2 seconds the table re-sorts and repositions the rebuilt rows with the panel
        // alpha at 0.9. After 0.3 seconds the alpha returns to 1.
        SingletonScript<Handler>.Instance.HandleDelay(()=>{
            uiTable.sorted = true;
            uiTable.repositionNow = true;
            GetComponent<UIPanel>().alpha  = 0.9f;
        }, 0.2f);

        SingletonScript<Handler>.Instance.HandleDelay(()=>{
            GetComponent<UIPanel>().alpha  = 1f;
        }, 0.3f);
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
