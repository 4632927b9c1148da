using UnityEngine;

/// <summary>
/// Tutorial step: the upgrade screen's first part.
/// </summary>
public class WeaponPartClick : AbsSniperTutorial
{
    public WeaponPartClick() : base("WeaponUpgradeState", "upgrade_01_bg_muzzle")
    {
    }
}
