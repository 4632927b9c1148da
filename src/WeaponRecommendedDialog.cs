using UnityEngine;

/// <summary>
/// Tutorial step: the recommend dialog's upgrade button.
/// </summary>
public class WeaponRecommendedDialog : AbsSniperTutorial
{
    public WeaponRecommendedDialog() : base("RecommendState", "recommend_01_upgradebtn")
    {
    }
}
