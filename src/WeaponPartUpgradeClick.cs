using UnityEngine;

/// <summary>
/// Tutorial step: the upgrade screen's upgrade button.
/// </summary>
public class WeaponPartUpgradeClick : AbsSniperTutorial
{
    public WeaponPartUpgradeClick() : base("WeaponUpgradeState", "upgrade_01_goldbtn101")
    {
    }
}
