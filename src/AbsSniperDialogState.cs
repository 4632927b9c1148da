/*
 * Base for dialog states. It passes push-out and pop-out transitions straight through to the base
 * coroutines and plays a sound for every click. Reset, drag, press and hover do nothing here, so
 * subclasses override only what they need.
 */
using UnityEngine;
using System.Collections;

using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;

using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Async;

public abstract class AbsSniperDialogState : AbsNGUIDialogState {

    public override void Reset (params object[] messages)
	{
    }

    public override IEnumerator PopOut (IUIState state, params object[] messages)
	{
        IEnumerator coroutine = base.PopOut (state, messages);
        // Each value the base coroutine yields is forwarded, so the transition keeps the base
        // timing.
        while(coroutine.MoveNext()) {
            yield return coroutine.Current;
        }
    }

    public override IEnumerator PushOut (IUIState state, params object[] messages)
	{
        IEnumerator coroutine = base.PushOut (state, messages);
        while(coroutine.MoveNext()) {
            yield return coroutine.Current;
        }
    }
	
    public override void OnClick(GameObject go)
    {
        // The start button gets the load sound, and any other name gets the button sound.
        switch(go.name) {
        case "mission_startbutton"://start
            SingletonScript<SoundManager>.Instance.PlayEffect("load");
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
}
