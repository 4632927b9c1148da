/*
 * Binds limited-time offers to shop list rows. ResetView writes name, description, discount and
 * price into a row and stores the offer on its buy button. UpdateTime, called from Update, keeps
 * each row's countdown current, and Reset re-sorts the table shortly after a rebuild while the
 * package payment screen is showing.
 */
using System;
using jalriNor.Devs;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using UnityEngine;

public class LtoInfoAdapter : AbsListAdapter<LtoInfo>
{
    public Transform rootTrans;
    public UITable uiTable;

    public override void ResetView(int index, GameObject view)
    {
        LtoInfo ltoInfo = GetItem(index);
        // Init is called on the offer before any of its fields are read for the row.
        ltoInfo.Init();
        GetChild<UILabel>(view, "shop_packgetitle01").text = ltoInfo.name;
        GetChild<UILabel>(view, "shop_details").text = ltoInfo.description;
        GetChild<UILabel>(view, "shop_vip01").text = "VIP EXP+" + ltoInfo.vip_point;
        GetChild<UILabel>(view, "shop_panelsale01/shop_sale01").text = ltoInfo.discount;
        // "USD" marks a real-money price, shown with a dollar sign and no currency icon. Any other
        // price is an item key, and that item's icon is shown.
        if (ltoInfo.price.Equals("USD"))
        {
            GetChild<UILabel>(view, "shop_nub03").text = "$" + ltoInfo.price_count;
            GetChild<UISprite>(view, "shop_gold").enabled = false;
        }
        else
        {
            GetChild<UILabel>(view, "shop_nub03").text = "" + ltoInfo.price_count;
            UISprite priceIcon = GetChild<UISprite>(view, "shop_gold");
            priceIcon.enabled = true;
            NGUIRes.SetSprite(priceIcon, GameData.Instance.GetItemInfo(ltoInfo.price).icon);
        }
        GetChild<NGUIClick>(view, "shop_goldbtn03").obj = ltoInfo;
        NGUIRes.SetSprite(GetChild<UISprite>(view, "shop_packge01"), ltoInfo.icon);
        // The VIP text is written above, but both VIP widgets end up hidden.
        GetChild<UILabel>(view, "shop_vip01").enabled = false;
        GetChild<UISprite>(view, "shop_vipbg").enabled = false;
    }

    void Update()
    {
        UpdateTime();
    }

    public void UpdateTime()
    {
        // Each row is updated inside its own try, so a row that throws is logged and the remaining
        // rows still refresh.
        for (int i = 0; i < GetItemCount(); i++)
        {
            try
            {
                UpdateTime(i, GetView(i));
            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    public void UpdateTime(int index, GameObject view)
    {
        LtoInfo ltoInfo = GetItem(index);
        string timeStr = ltoInfo.GetTimeStr();
        // An empty time string hides both the countdown label and its background.
        if (string.IsNullOrEmpty(timeStr))
        {
            GetChild<UIWidget>(view, "shop_time").enabled = false;
            GetChild<UIWidget>(view, "shop_timebg").enabled = false;
        }
        else
        {
            GetChild<UIWidget>(view, "shop_time").enabled = true;
            GetChild<UIWidget>(view, "shop_timebg").enabled = true;
            GetChild<UILabel>(view, "shop_time").text = "TIME LEFT:  " + timeStr;
        }
    }

    public override void Reset()
    {
        base.Reset();
        //如果多个时间差距较大，会导致同时刷新的飞边，所以延时
        Handler.Instance.HandleDelay(() =>
        {
            // The delayed re-sort applies only when PaymentState is current with type "Package";
            // otherwise the callback does nothing.
            if (NGUIManager.Instance.CurrentState is PaymentState)
            {
                if (NGUIManager.Instance.GetState<PaymentState>().type == "Package")
                {
                    uiTable.sorted = true;
                    uiTable.repositionNow = true;
                }
            }
        }, 0.4f);
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
