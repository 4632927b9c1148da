/*
 * Base for full-screen panel states that fade in and out, show and hide ads, and raise tutorial
 * guides tied to a panel. Each of the four transitions acts only when the other state is a panel
 * state or null. The outgoing side plays the black mask and waits its fade time before hiding, and
 * the incoming side waits the same time before it activates, resets with the messages and shows
 * ads. CheckGuideInfo locks the UI and, after a delay, opens a guide screen, offers a weapon, or
 * puts a red point on a button that OnRedClick later consumes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Async;

public abstract class AbsSniperPanelState : AbsNGUIPanelState {
    /// <summary>
    /// The transitions call OnShowAds after the panel is active and reset, and OnHideAds before it
    /// is deactivated.
    /// </summary>
    public abstract void OnShowAds();
    public abstract void OnHideAds();

    public override IEnumerator PushIn (IUIState state, params object[] messages)
	{

        // When the other state is not a panel state, such as a dialog, the coroutine ends without
        // doing anything, so this panel stays as it is.
        if(state is AbsNGUIPanelState || state == null) {
            if(IsBlackIn()) {
                float time = SingletonScript<BlackUIMask>.Instance.GetBlackInTime();
                yield return new WaitForRealSeconds(time);
            }

            Active(true);

            Reset(messages);

            OnShowAds();

            yield break;
        }
	}

    public override IEnumerator PushOut (IUIState state, params object[] messages)
	{
        if(state is AbsNGUIPanelState || state == null) {
            if(IsBlackIn()) { // open black into UI
                float time = SingletonScript<BlackUIMask>.Instance.GetBlackInTime();
                // Only the outgoing side plays the mask. The incoming panel's PushIn or PopIn just
                // waits the same fade time, so the two sides line up.
                SingletonScript<BlackUIMask>.Instance.Play();

                yield return new WaitForRealSeconds(time);
            }

            OnHideAds();

            Active(false);

            yield break;
        }
    }

    public override IEnumerator PopIn (IUIState state, params object[] messages)
	{
        if(state is AbsNGUIPanelState || state == null) {
            if(IsBlackIn()) {
                float time = SingletonScript<BlackUIMask>.Instance.GetBlackInTime();
                yield return new WaitForRealSeconds(time);
            }

            Active(true);

            Reset(messages);

            OnShowAds();

            yield break;
        }
    }

    public override IEnumerator PopOut (IUIState state, params object[] messages)
	{
        if(state is AbsNGUIPanelState || state == null) {
            if(IsBlackIn()) { // open black into UI
                float time = SingletonScript<BlackUIMask>.Instance.GetBlackInTime();
                SingletonScript<BlackUIMask>.Instance.Play();

                yield return new WaitForRealSeconds(time);
            }

            OnHideAds();

            Active(false);
            yield break;
        }
    }

    public override void Reset (params object[] messages)
	{
	}

    /// <summary>
    /// Real time of the last guide found here. CheckGuideInfo returns early within 5 seconds of it;
    /// for example, a call at 12.0s after one at 9.0s does nothing. It changes only when a guide is
    /// found.
    /// </summary>
    float lastGuideTime = 0f;
    public void CheckGuideInfo() {
        if(Time.realtimeSinceStartup - lastGuideTime < 5f) {
            return;
        }

        // Guides are looked up by this panel's runtime class name, so each subclass gets its own
        // guides.
        GuideInfo gi = GameData.Instance.GetAvailableGuideInfo(GetType().Name);
        if(gi != null && !gi.isDone) {
            lastGuideTime = Time.realtimeSinceStartup;

            NGUIManager.Instance.IsLocked = true;

            SingletonScript<Handler>.Instance.HandleDelay(()=>{
                // The lock ends in any case; the hint is skipped if the player left this panel
                // during the delay.
                NGUIManager.Instance.IsLocked = false;
                if(NGUIManager.Instance.CurrentState == this) {
                    
                    LtoInfo li = GameData.Instance.GetLtoInfoByKey(gi.btn_action);
                    switch(gi.pack_type) {
                    case GuideInfo.TYPE_PACK_RED:
                        // btn_txt holds four comma-separated fields: the component holder name,
                        // the child name, then the anchor offsets x and y. For example,
                        // "a,b,0.9,0.1" puts the point at offset (0.9, 0.1) on child b of holder
                        // a.
                        string[] startPos = gi.btn_txt.Split(',');
                        GameObject btn = GetCompHolder(startPos[0]).GetChild(startPos[1]);

                        // Unity names instantiated copies with a "(Clone)" suffix, so this finds a
                        // red point added earlier and stops a second point and a second click
                        // handler on the same button.
                        if(btn.transform.Find("redpoint(Clone)") == null) {
                            GameObject red = Resources.Load("UIPrefab/redpoint") as GameObject;
                            red = GameObject.Instantiate(red) as GameObject;
                            RedPoint rp = red.AddComponent<RedPoint>();
                            rp.obj = gi;
                            red.GetComponent<UISprite>().depth = btn.GetComponent<UISprite>().depth+1;
                            UIAnchor anchor = red.GetComponent<UIAnchor>();
                            anchor.container = btn;
                            anchor.relativeOffset.x = float.Parse(startPos[2]);
                            anchor.relativeOffset.y = float.Parse(startPos[3]);
                            red.transform.parent = btn.transform;

                            UIEventListener.Get(btn).onClick += OnRedClick;
                        }
                        break;
                    case GuideInfo.TYPE_PACK_MISSION:
                    case GuideInfo.TYPE_PACK_GC: // show ui
                        GameData.Instance.TriggerGuideInfo(gi);
                        NGUIManager.Instance.IsLocked = false;

                        // btn_action doubles as the key of a limited offer, which is switched on
                        // alongside the guide screen.
                        DoodleLegion.Instance.UINext<GuideState>(gi);

                        if(li != null) {
                            li.Init();
                            li.Offering(true);
                            GameData.Instance.Update<LtoInfo>(li);
                        }
                        break;
                    case GuideInfo.TYPE_PACK_WEAPON:
                        GameData.Instance.TriggerGuideInfo(gi);

                        WeaponInfo wi = GameData.Instance.GetWeaponInfo(gi.btn_action);
                        // The weapon screen opens only when both the weapon and the offer keyed by
                        // btn_action exist. Otherwise the guide is still triggered and the delay
                        // only unlocks the UI.
                        if(wi != null && li != null) {
                            li.Init();
                            li.Offering(true);
                            NGUIManager.Instance.IsLocked = false;
                            DoodleLegion.Instance.UINext<RecommendWeaponState>(wi, li);
                        }
                        break;
                    }
                }

                // This runs whether or not this panel is still current, and flags the Luxury_01
                // offer.
                if("Newbie Pack".Equals(gi.title)) {
                    LtoInfo li = GameData.Instance.GetLtoInfoByKey("Luxury_01");
                    if(li != null) {
                        li.is_offering = true;
                        GameData.Instance.Update<LtoInfo>(li);
                    }
                }
            } , 1f);
        }
    }

    /// <summary>
    /// Fires the guide the red point carries, removes the point and unhooks itself so it fires once.
    /// </summary>
    void OnRedClick(GameObject go) {
        GameObject red = go.transform.Find("redpoint(Clone)").gameObject;
        if(red != null) {
            GuideInfo gi = (GuideInfo)red.GetComponent<RedPoint>().obj;
            GameData.Instance.TriggerGuideInfo(gi);
           
            red.GetComponent<UISprite>().enabled = false;
            // Gone, not only hidden, so a later guide on this button gets its own red point.
            GameObject.Destroy(red);

            if(!string.IsNullOrEmpty(gi.btn_action)) {
                // btn_action is read as "StateName,weaponId". For WeaponSelectState, the weapon
                // screen is reset to that weapon 1.2 seconds later if it is current by then.
                string[] uiInfo = gi.btn_action.Split(',');
                switch(uiInfo[0]) {
                case "WeaponSelectState":
                    SingletonScript<Handler>.Instance.HandleDelay(()=>{
                        if(NGUIManager.Instance.CurrentState is WeaponSelectState) {
                            AbsNGUIState weaponState = (AbsNGUIState)NGUIManager.Instance.GetState(uiInfo[0]);
                            weaponState.Reset(GameData.Instance.GetWeaponInfo(uiInfo[1]));
                        }
                    }, 1.2f);

                    break;
                }
            }
        }

        // Once removed, the handler does not run on later clicks; a new red point on this button
        // adds it again.
        UIEventListener.Get(go).onClick -= OnRedClick;
    }

    public override void OnClick (GameObject go)
	{
        switch(go.name) {
        case "mission_startbutton"://start
            SingletonScript<SoundManager>.Instance.PlayEffect("load");
            break;
        // These in-game controls make no click sound.
        case "playing_rotateview":
        case "play_01_change01":
        case "play_01_firebtn01":
        case "playing_zoomthumb":
            break;
        default:
            SingletonScript<SoundManager>.Instance.PlayEffect("button");
            break;
        }
    }

    public override void OnDrag(GameObject go, Vector2 delta) {
    }
    public override void OnPress(GameObject go, bool pressed) {
    }
    public override void OnHover(GameObject go, bool isOver) {
    }

    public override IUIState LastState {
        get {
            IUIState ius = base.LastState;

            // When there is no last state, or it is the loading screen, going back in the Main
            // scene leads to MainState instead. In other scenes the value passes through.
            if(ius == null || ius is LoadingState) {
                if(Application.loadedLevelName == "Main") {
                    return NGUIManager.Instance.GetState(typeof(MainState).Name);
                }
            }

            return ius;
        }
        set {
            base.LastState = value;
        }
    }

    /// <summary>
    /// Subclasses return false to skip the fade wait and the mask in all four transitions.
    /// </summary>
    public virtual bool IsBlackIn() {
        return true;
    }

}
