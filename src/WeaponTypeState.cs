using UnityEngine;

public class WeaponTypeState : AbsSniperPanelState
{
    public override void Init() { }
    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
