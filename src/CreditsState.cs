/*
 * Shows the credits panel as a centred dialog; clicking the close button steps the UI back through
 * UILast, and any other click only reaches the base handler.
 */
using jalriNor;
using jalriNor.UI;
using jalriNor.Legion.UI;
using jalriNor.Legion;
using jalriNor.Cs;

public class CreditsState : AbsSniperDialogState
{
    public CreditsState() : base() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("creditspanel",
			                                 new UnityEngine.Vector2(0.5f, 0.5f),
                                                 UnityEngine.Vector2.one));
    }

    public override void OnClick(UnityEngine.GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "credits_close":
                Singleton<DoodleLegion>.Instance.UILast();
                break;
        }
    }
}
