using System;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion.UI;

public class WeaponDetailHolder : NGUICompHolder
{
    public static WeaponInfo sWeaponInfo;
    public static GameObject sWeaponGo;
    public static GameObject sWeaponCameraGo;
    public WeaponDetailHolder(Type stateType, string prefabName, Vector2 relativeOffset, Vector2 relativeSize) : base(prefabName, relativeOffset, relativeSize) { }
    public void Reset(WeaponInfo weaponInfo, string partName, bool b1, bool b2, bool b3) { throw new NotImplementedException(); }
}
