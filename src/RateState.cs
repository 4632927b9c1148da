/*
 * Shows the rate dialog with text taken from GameContext; the rate button opens the store rating
 * for a fixed app identifier, and every listed button closes the dialog via UILast.
 */
using UnityEngine;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using jalriNor.Legion;

public class RateState : AbsSniperDialogState
{
    public RateState() : base() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("ratepanel",
                                                 new Vector2(0.5f, 0.5f),
                                                 Vector2.one));
        // Set only here, so a later change to txt_rate_content is not shown until the state is
        // initialised again.
        GetCompHolder("ratepanel").GetComponent<UILabel>("rate_content01").text = Singleton<GameContext>.Instance.txt_rate_content;
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            case "rate_rate01":
                DoodlePlatform.Rate("com.example.sniperkiller");
                Singleton<DoodleLegion>.Instance.UILast();
                break;
            case "rate_later01":
            case "rate_close":
                Singleton<DoodleLegion>.Instance.UILast();
                break;
        }
    }
}
