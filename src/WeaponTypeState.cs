/*
 * A screen with one entry per weapon type: sniper, assault and pistol. Reset labels each entry
 * with the name of that type's equipped weapon. A click on an entry opens WeaponSelectState on
 * that equipped weapon, and that state then lists the other weapons of the same type.
 */
using System;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;

/// <summary>
/// The three weapon types, each with its equipped weapon; a type opens the weapon shop on that
/// weapon.
/// </summary>
public class WeaponTypeState : AbsSniperPanelState
{
    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("weapontype_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // The top bar is reset with the same messages the state received.
        GetCompHolder("main_topbar").Reset(messages);
        NGUICompHolder holder = GetCompHolder("weapontype_01panel");
        holder.GetComponent<UILabel>("weapontype_01_sniper/weapontype_01_name").text = GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_SNIPER).name;
        holder.GetComponent<UILabel>("weapontype_01_assault/weapontype_01_name").text = GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_ASSUALT).name;
        holder.GetComponent<UILabel>("weapontype_01_pistol/weapontype_01_name").text = GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_PISTOL).name;
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        // Clicks are matched by the GameObject's name, so any other name reaches only
        // base.OnClick.
        switch (go.name)
        {
            case "weapontype_01_sniper":
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_SNIPER));
                break;
            case "weapontype_01_assault":
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_ASSUALT));
                break;
            case "weapontype_01_pistol":
                DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_PISTOL));
                break;
        }
    }

    /// <summary>
    /// Showing and hiding ads are overridden to do nothing on this screen.
    /// </summary>
    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
