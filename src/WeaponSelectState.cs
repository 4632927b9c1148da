using System;
using UnityEngine;

public class WeaponSelectState : AbsSniperPanelState
{
    public void ResetView(int index) { throw new NotImplementedException(); }
    public override void Init() { }
    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
