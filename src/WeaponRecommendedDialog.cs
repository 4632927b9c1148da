using UnityEngine;

public class WeaponRecommendedDialog
{
}
