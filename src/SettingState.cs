/*
 * Runs the settings dialog, keeping its four on/off switches in step with the music, sound, blood
 * and notify flags stored in GameContext. Key-value listeners registered in Init and removed in
 * Destroy call Reset, which re-reads all four flags and redraws the switches, so a change to any
 * watched setting refreshes the whole view. Clicks flip a flag chosen by the parent panel, and the
 * feature view shown in Reset is hidden again before the dialog transitions out.
 */
using jalriNor;
using jalriNor.UI;
using jalriNor.Cs;
using jalriNor.Excel;
using System.Collections.Generic;
using System.Collections;
using jalriNor.Unity;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.Legion;

public class SettingState : AbsSniperDialogState
{

    public SettingState() : base() { }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("setting_01panel",
			                                 new Vector2(0.5f, 0.5f),
                                                 Vector2.one));

        // Each registration has a matching removal in Destroy with the same key, type and handler;
        // adding a key in one place without the other would leave a listener on GameContext after
        // the state is gone.
        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_music", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_sound", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_blood", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_notify", OnToggle);
        // Sensitivity changes trigger the same full Reset, which redraws only the four switches.
        Singleton<GameContext>.Instance.RegisterKvListener<int>("setting_sensitivity", OnProgress);
    }

    public override void Destroy()
    {
        base.Destroy();

        Singleton<GameContext>.Instance.UnregisterKvListener<bool>("setting_music", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool>("setting_sound", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool>("setting_blood", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<bool>("setting_notify", OnToggle);
        Singleton<GameContext>.Instance.UnregisterKvListener<int>("setting_sensitivity", OnProgress);
    }

    /// <summary>
    /// Arguments are ignored: whichever key changed, the whole panel is redrawn from current
    /// GameContext values.
    /// </summary>
    void OnToggle(string key, bool oldValue, bool newValue, params object[] messages)
    {
        Reset();
    }

    void OnProgress(string key, int oldValue, int newValue, params object[] messages)
    {
        Reset();
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        NGUICompHolder settingHolder = GetCompHolder("setting_01panel");

        SetToggle(settingHolder.GetComponent<UISwitcher>("_UI/SwitchMusic"), Singleton<GameContext>.Instance.setting_music);
        SetToggle(settingHolder.GetComponent<UISwitcher>("_UI/SwitchSound"), Singleton<GameContext>.Instance.setting_sound);
        SetToggle(settingHolder.GetComponent<UISwitcher>("_UI/SwitchBlood"), Singleton<GameContext>.Instance.setting_blood);
        SetToggle(settingHolder.GetComponent<UISwitcher>("_UI/SwitchNotify"), Singleton<GameContext>.Instance.setting_notify);

        DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
    }

    void SetToggle(UISwitcher uiSwitcher, bool toggle)
    {
        // True maps to switcher index 0 and false to -1.
        uiSwitcher.Switch(toggle ? 0 : -1);
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            // These three names appear in every row, so the row is identified by the clicked
            // object's parent: a click inside setting_01_ltpanel02 flips the sound flag, and a
            // parent outside the four rows does nothing.
            case "setting_01_onoffbtn1":
            case "setting_01_ononbtn1":
            case "setting_01_frameLT01":
                switch (go.transform.parent.name)
                {
                    //music
                    case "setting_01_ltpanel01":
                        Singleton<GameContext>.Instance.setting_music = !Singleton<GameContext>.Instance.setting_music;
                        break;
                    //sound
                    case "setting_01_ltpanel02":
                        Singleton<GameContext>.Instance.setting_sound = !Singleton<GameContext>.Instance.setting_sound;
                        break;
                    //blood 
                    case "setting_01_ltpanel03":
                        Singleton<GameContext>.Instance.setting_blood = !Singleton<GameContext>.Instance.setting_blood;
                        break;
                    //notify
                    case "setting_01_ltpanel04":
                        Singleton<GameContext>.Instance.setting_notify = !Singleton<GameContext>.Instance.setting_notify;
                        break;
                }
                break;
            case "setting_01_close":
                Singleton<DoodleLegion>.Instance.UILast();
                break;
            case "setting_01_btncredits":
                Singleton<DoodleLegion>.Instance.UINext<CreditsState>();
                break;
        }
    }

    /// <summary>
    /// Hides the feature view before the base transition starts, then forwards each value the base
    /// coroutine yields so the transition runs unchanged; PushOut below does the same.
    /// </summary>
    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        DoodlePlatform.HideFeatureview();
        IEnumerator coroutine = base.PopOut(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        DoodlePlatform.HideFeatureview();
        IEnumerator coroutine = base.PushOut(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
    }
}
