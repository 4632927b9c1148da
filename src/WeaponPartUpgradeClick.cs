using UnityEngine;

public class WeaponPartUpgradeClick
{
}
