using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;

/// <summary>
/// The HUD of a mission: fire (press), turn and zoom (drag), change weapon and the explosive-shot
/// skill (tap). It hides for the last kill's slow motion and shows each killing head shot.
/// </summary>
public class PlayingState : AbsSniperPanelState
{
    public const string SKILL_EXPLODE = "play_01_panelskill01/play_01_skill02P/play_01_skilbtn01";
    public const string ITEM_EXPLODE = "item06";
    /// <summary>
    /// Zoom slider change per dragged pixel.
    /// </summary>
    public float zoomSpeed = 0.005f;

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("play_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        // Static handlers: registered once, they act on the manager's playing state.
        Singleton<DoodleLegion>.Instance.EventRegister<HidePlayingEvent>(OnHidePlaying);
        Singleton<DoodleLegion>.Instance.EventRegister<HeadShotEvent>(OnHeadShot);
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        NGUICompHolder holder = GetCompHolder("play_01panel");
        holder.go.active = true;
        SetSkillSprite("bn_skill_01");
    }

    private void SetSkillSprite(string sprite)
    {
        NGUICompHolder holder = GetCompHolder("play_01panel");
        holder.GetComponent<UISprite>(SKILL_EXPLODE).spriteName = sprite;
        holder.GetComponent<UIImageButton>(SKILL_EXPLODE).normalSprite = sprite;
    }

    private static NGUICompHolder GetPanel()
    {
        return SingletonScript<NGUIManager>.Instance.GetState<PlayingState>().GetCompHolder("play_01panel");
    }

    private static void OnHidePlaying(HidePlayingEvent e)
    {
        GetPanel().go.active = false;
    }

    private static void OnHeadShot(HeadShotEvent e)
    {
        UIWidget headshot = GetPanel().GetComponent<UIWidget>("play_01_headshot");
        headshot.enabled = true;
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            if (headshot != null) { headshot.enabled = false; }
        }, 1f, true);
    }

    public override void OnPress(GameObject go, bool pressed)
    {
        switch (go.name)
        {
            case "play_01_firebtn01":
                GameManager.Instance.playerController.Fire(pressed);
                break;
        }
    }

    public override void OnDrag(GameObject go, Vector2 delta)
    {
        switch (go.name)
        {
            case "playing_rotateview":
                GameManager.Instance.playerController.Rotate(delta);
                break;
            case "playing_zoomthumb":
                PlayerZoom.Instance.slider.value += delta.y * zoomSpeed;
                break;
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "play_01_change01":
                GameManager.Instance.playerController.ChangeWeapon();
                break;
            case "play_01_skilbtn01":
                // One explosive shot at a time, each using up one power-up.
                AbsGun gun = GameManager.Instance.playerController.gun;
                if (!gun.isExplode && GameData.Instance.GetItemInfo(ITEM_EXPLODE).count > 0)
                {
                    GameData.Instance.UpdateItemInfo(ITEM_EXPLODE, -1, true);
                    gun.isExplode = true;
                    SetSkillSprite("bn_skill_01P");
                }
                break;
        }
    }

    /// <summary>
    /// The back key does nothing during a mission.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return null;
        }
        set
        {
            base.LastState = value;
        }
    }

    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
