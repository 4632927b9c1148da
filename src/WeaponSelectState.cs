using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;

/// <summary>
/// Weapon shop: the weapons of one type (or the list given) with the selected one's stats and
/// model; an owned weapon is equipped, another one bought with its price item.
/// </summary>
public class WeaponSelectState : AbsSniperPanelState
{
    private List<WeaponInfo> weaponInfos;
    private WeaponInfo weaponInfo;

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("weaponshop_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
        AddCompHolder(new WeaponDetailHolder(GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));
        AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.63f, 0.53f), new Vector3(0.76f, 0.76f), true));
    }

    /// <summary>
    /// messages[0] is the weapon to select; messages[1], when given, the list to show, else the
    /// weapons of its type. With no messages the screen keeps what it showed.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        GetCompHolder("main_topbar").Reset(messages);
        if (messages.Length > 0)
        {
            weaponInfo = (WeaponInfo)messages[0];
            weaponInfos = messages.Length > 1 ? (List<WeaponInfo>)messages[1]
                : GameData.Instance.SelectAll<WeaponInfo>().Where(w => w.type == weaponInfo.type).OrderBy(w => w.weapon_order).ToList();
        }
        ResetView(weaponInfos.FindIndex(w => w.ID == weaponInfo.ID));
    }

    /// <summary>
    /// Selects the row: its weapon's stats and model, and the button that fits it.
    /// </summary>
    public void ResetView(int index)
    {
        weaponInfo = weaponInfos[index];
        NGUICompHolder holder = GetCompHolder("weaponshop_01panel");
        WeaponInfoAdapter adapter = holder.go.GetComponent<WeaponInfoAdapter>();
        adapter.selectedIndex = index;
        adapter.Items = weaponInfos;
        adapter.Reset();

        ((WeaponDetailHolder)GetCompHolder("main_weapon_detail")).Reset(weaponInfo, string.Empty, true, false, true);

        bool owned = weaponInfo.IsOwned();
        holder.GetChild("weaponshop_01_equip").active = owned && !weaponInfo.IsEquiped();
        holder.GetChild("weaponshop_01_equiped").active = weaponInfo.IsEquiped();
        holder.GetChild("weaponshop_01_buy").active = !owned;
        if (!owned)
        {
            // A weapon on offer shows the offer's price.
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponInfo.ID);
            LtoInfo ltoInfo = weaponInfo.IsLto() ? GameData.Instance.GetLtoInfoByKey(weaponInfo.ID) : null;
            holder.GetComponent<UILabel>("weaponshop_01_buy/weaponshop_01_price").text = ltoInfo != null ? ltoInfo.price_count.ToString() : itemInfo.price_count.ToString();
            NGUIRes.SetSprite(holder.GetComponent<UISprite>("weaponshop_01_buy/weaponshop_01_price_icon"), GameData.Instance.GetItemInfo(ltoInfo != null ? ltoInfo.price : itemInfo.price).icon);
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "weaponshop_01_equip":
                GameData.Instance.SetEquipedWeaponInfo(weaponInfo);
                Reset();
                break;
            case "weaponshop_01_buy":
                // A weapon still locked by VIP opens the VIP page instead; one on offer is bought
                // through the offer. Without enough of the price item the payment screen opens on
                // its tab.
                LtoInfo ltoInfo = weaponInfo.IsLto() ? GameData.Instance.GetLtoInfoByKey(weaponInfo.ID) : null;
                if (weaponInfo.IsVIPInavailable())
                {
                    DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
                }
                else if (ltoInfo != null ? GameData.Instance.BuyLtoInfo(ltoInfo) : GameData.Instance.BuyItemInfoPack(weaponInfo.ID, 1))
                {
                    GameData.Instance.SetEquipedWeaponInfo(weaponInfo);
                    Reset();
                }
                else
                {
                    DoodleLegion.Instance.UINext<PaymentState>(ltoInfo != null ? ltoInfo.price : GameData.Instance.GetItemInfo(weaponInfo.ID).price);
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
