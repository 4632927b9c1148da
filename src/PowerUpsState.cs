/*
 * Runs the power-up shop screen. Reset loads the list from GameData.GetPowerUps and writes each
 * entry into a numbered item panel, and clicking a panel's button opens PowerUpsBuyState for that
 * entry. Init subscribes OnItemInfo to ItemInfo events and Destroy unsubscribes it. An event for
 * item04, item05 or item06 rebuilds the view. itemInfos is refreshed on every Reset, and OnClick
 * reads it by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class PowerUpsState : AbsSniperPanelState
{
    /// <summary>
    /// Position matches panel number: entry 0 fills "powerupshop_itempanel01".
    /// </summary>
    private List<ItemInfo> itemInfos;

    public PowerUpsState()
        : base()
    {
    }

    public override void Init()
    {
        Singleton<DoodleLegion>.Instance.EventRegister<ItemInfo>(OnItemInfo);
        AddCompHolder(new NGUICompHolder("powerupshoppanel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
    }

    public override void Destroy()
    {
        base.Destroy();
        Singleton<DoodleLegion>.Instance.EventUnregister<ItemInfo>(OnItemInfo);
    }

    private void OnItemInfo(ItemInfo itemInfo)
    {
        switch (itemInfo.ID)
        {
            case "item05":
            case "item04":
            case "item06":
                // Rebuilds with no messages, so the top bar is also reset with an empty message
                // list.
                Reset();
                break;
        }
    }

    #region 逻辑处理

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        this.GetCompHolder("main_topbar").Reset(messages);

        itemInfos = GameData.Instance.GetPowerUps();

        for (int index = 0; index < itemInfos.Count; index++)
        {
            // Panel names are one-based, e.g. index 0 gives "powerupshop_itempanel01".
            ResetViewItem(itemInfos[index], GetCompHolder("powerupshoppanel").GetChild("powerupshop_itempanel0" + (index + 1)));
        }
    }

    public void ResetViewItem(ItemInfo item, GameObject go)
    {
        // The title is the upper-cased name followed by the count in NGUI colour markup, e.g.
        // count 3 appends "[00FF00] x3[-]".
        go.transform.Find("powerupshop_packgetitle01").GetComponent<UILabel>().text = item.name.ToUpper() + "[00FF00] x" + item.count + "[-]";
        go.transform.Find("powerupshop_packgetitle02").GetComponent<UILabel>().text = item.tips;
        NGUIRes.SetSprite(go.transform.Find("powerupshop_packge01").GetComponent<UISprite>(), item.icon);
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "powerupshop_goldbtn03":
                // The button's parent panel decides what to buy. Panels 1 to 3 pass the matching
                // entry's ID, which needs at least three entries; panel 4 opens PowerUpsBuyState
                // with no message.
                switch (go.transform.parent.name)
                {
                    case "powerupshop_itempanel01":
                        Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[0].ID);
                        break;
                    case "powerupshop_itempanel02":
                        Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[1].ID);
                        break;
                    case "powerupshop_itempanel03":
                        Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[2].ID);
                        break;
                    case "powerupshop_itempanel04":
                        Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>();
                        break;
                }
                break;
        }
    }

    #endregion

    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
