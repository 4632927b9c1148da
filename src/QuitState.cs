/*
 * Drives the quit-confirmation dialog. While active it shows an exit ad when one is ready and
 * moves the buttons and title to make room for it, otherwise it uses a centred layout;
 * deactivation hides exit ads. Yes quits the application, the other buttons step back through
 * UILast, and the dialog's back target is always the registered MainState.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using jalriNor.Legion;

public class QuitState : AbsSniperDialogState
{
    public QuitState() : base() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("quitpanel",
                                                 new Vector2(0.5f, 0.5f),
                                                 Vector2.one));
    }

    public override void Active(bool active)
    {
        base.Active(active);

        if (active)
        {
            // With an exit ad the three buttons drop to 0.08 of the height and the title rises to
            // 0.9; without one they sit at 0.4 and 0.6.
            if (DoodlePlatform.IsFullScreenSmallIsReady())
            {
                DoodlePlatform.ShowExitAds();

                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelmoregames").relativeOffset.y = 0.08f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelno").relativeOffset.y = 0.08f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelyes").relativeOffset.y = 0.08f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_quit01").relativeOffset.y = 0.9f;
            }
            else
            {
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelmoregames").relativeOffset.y = 0.4f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelno").relativeOffset.y = 0.4f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_panelyes").relativeOffset.y = 0.4f;
                GetCompHolder("quitpanel").GetComponent<UIAnchor>("quit_quit01").relativeOffset.y = 0.6f;
            }
        }
        else
        {
            DoodlePlatform.HideExitAds();
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "quit_yes01":
                Application.Quit();
                break;
            case "quit_no01":
                Singleton<DoodleLegion>.Instance.UILast();
                break;
            case "quit_moregames01":
                // Steps back before opening the more-games page.
                Singleton<DoodleLegion>.Instance.UILast();
                DoodlePlatform.MoreGames();
                break;
            case "quit_close":
                Singleton<DoodleLegion>.Instance.UILast();
                break;
        }
    }

    public override IUIState LastState
    {
        get
        {
            // Looked up by the MainState type name on every read, ignoring the value stored
            // through the setter.
            return SingletonScript<NGUIManager>.Instance.GetState(typeof(MainState).Name);
        }
        set
        {
            base.LastState = value;
        }
    }
}
