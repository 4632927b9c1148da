using UnityEngine;

public class PlayerInfoState : AbsSniperPanelState
{
    public enum PageInfo
    {
        Vip
    }
    public override void Init() { }
    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
