using UnityEngine;
using jalriNor.Legion.UI;

/// <summary>
/// The in-mission HUD.
/// </summary>
public class PlayingState : AbsSniperPanelState
{
    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("play_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
    }

    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
