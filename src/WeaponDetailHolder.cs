using System;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.UI;

/// <summary>
/// The weapon's stats panel: name, rating, stat bars and part levels, and the weapon's model with
/// its camera rig for the preview. The last weapon shown and
/// its model are kept for the screens that work on them.
/// </summary>
public class WeaponDetailHolder : NGUICompHolder
{
    public static WeaponInfo sWeaponInfo;
    public static GameObject sWeaponGo;
    public static GameObject sWeaponCameraGo;

    public WeaponDetailHolder(Type stateType, string prefabName, Vector2 relativeOffset, Vector2 relativeSize) : base(prefabName, relativeOffset, relativeSize)
    {
    }

    /// <summary>
    /// With the weapon as the only message: its stats, its part levels and its model.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        Reset((WeaponInfo)messages[0], string.Empty, true, false, true);
    }

    /// <summary>
    /// showNext with a part also fills each bar's "next" bar to the part's next level.
    /// </summary>
    public void Reset(WeaponInfo weaponInfo, string partName, bool showParts, bool showNext, bool showModel)
    {
        sWeaponInfo = GameData.Instance.WeaponInfoCalc(weaponInfo);
        bool next = showNext && !string.IsNullOrEmpty(partName);
        GetComponent<UILabel>("main_weaponname").text = weaponInfo.name;
        GetComponent<UILabel>("main_rating").text = weaponInfo.GetRatingCurrent().ToString();
        SetBar("main_damage", weaponInfo.GetDamageProgress(), next ? weaponInfo.GetDamageProgressNext(partName) : 0f);
        SetBar("main_reload", weaponInfo.GetReloadProgress(), next ? weaponInfo.GetReloadProgressNext(partName) : 0f);
        SetBar("main_zoom", weaponInfo.GetZoomProgress(), next ? weaponInfo.GetZoomProgressNext(partName) : 0f);
        SetBar("main_stability", weaponInfo.GetStabilityProgress(), next ? weaponInfo.GetStabilityProgressNext(partName) : 0f);
        SetBar("main_cart", weaponInfo.GetCartProgress(), next ? weaponInfo.GetCartProgressNext(partName) : 0f);
        GetChild("main_parts").active = showParts;
        GetComponent<UILabel>("main_parts/main_muzzle").text = weaponInfo.PartMuzzleStr();
        GetComponent<UILabel>("main_parts/main_body").text = weaponInfo.PartBodyStr();
        GetComponent<UILabel>("main_parts/main_scope").text = weaponInfo.PartScopeStr();
        GetComponent<UILabel>("main_parts/main_magazine").text = weaponInfo.PartMagazineStr();
        if (showModel) { LoadModel(weaponInfo, partName); }
    }

    private void SetBar(string path, float progress, float nextProgress)
    {
        GetComponent<UISprite>(path).fillAmount = progress;
        GetComponent<UISprite>(path + "/main_next").fillAmount = nextProgress;
    }

    /// <summary>
    /// Replaces the model and rig shown before; the preview camera orbits the new rig, and the
    /// state's preview shows what it films.
    /// </summary>
    private void LoadModel(WeaponInfo weaponInfo, string partName)
    {
        UnityEngine.Object.Destroy(sWeaponGo);
        UnityEngine.Object.Destroy(sWeaponCameraGo);
        sWeaponGo = null;
        sWeaponCameraGo = ResourcesProvider.Instantiate<GameObject>(WeaponInfo.DIR_WEAPON_CAMERA + weaponInfo.camera_id);
        GunCamera.Instance.target = sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
        GunCamera.Instance.rotate = true;
        state.GetCompHolder("weapontexturepanel").Reset();
        weaponInfo.LoadWeapon(delegate(AbsGun gun) {
            if (gun == null) { return; }
            gun.weaponInfo = weaponInfo;
            sWeaponGo = gun.gameObject;
            gun.Init(partName);
        });
    }
}
