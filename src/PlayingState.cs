using UnityEngine;

public class PlayingState : AbsSniperPanelState
{
    public override void Init() { }
    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
