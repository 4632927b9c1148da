/*
 * Shows the loading panel with its ring reset, and hides the black top and bottom mask and the
 * platform ads on entry. On push-in and pop-in it activates the panel, runs Reset and then
 * OnShowAds, which here hides the ad views rather than showing any. Leaving keeps the panel up one
 * more second before it is deactivated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.UI;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Net;

public class LoadingState : AbsSniperPanelState {

	public LoadingState() : base() {

	}

	public override void Init () {
		// Reset later looks up this holder by the name "loadingpanel", so Init has to run first.
		AddCompHolder(new NGUICompHolder ("loadingpanel", new Vector2(0.5f, 0.5f), Vector2.one));
    }
	
	public override void OnClick(GameObject go) {

	}

	public override void Reset(params object[] messages) {
		base.Reset (messages);
		BlackUIMask.Instance.HideBlackTopBottom ();
		// A fill of 0 draws none of the ring sprite, so every entry starts from an empty ring.
		GetCompHolder ("loadingpanel").GetComponent<UISprite> ("loading_loadingring_01").fillAmount = 0;
		GetCompHolder ("loadingpanel").GetComponent<UIAnchor> ("loading_loadingring_02").relativeOffset.x = 0;
		// Reset creates the download directory only when it is missing; an existing directory is
		// left alone.
		if (!System.IO.Directory.Exists (DownloadManager.DIR)) {
            System.IO.Directory.CreateDirectory(DownloadManager.DIR);
		}
    }

    public override IEnumerator PushIn(IUIState state, params object[] messages) {
        Active (true);
        Reset(messages);

        OnShowAds();

        yield break;
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages) {
        // The one-second wait keeps the panel visible before it is deactivated; PopOut waits in
        // the same way.
        yield return new WaitForSeconds(1f);
        Active (false);
        yield break;
    }

    public override IEnumerator PopIn(IUIState state, params object[] messages) {
        Active (true);
        Reset(messages);

        OnShowAds();

        yield break;
    }

    public override IEnumerator PopOut(IUIState state, params object[] messages) {
        yield return new WaitForSeconds(1f);
        Active (false);
        yield break;
    }

    public override void OnShowAds() {
        DoodlePlatform.HideAds();
        DoodlePlatform.HideExitAds();
        DoodlePlatform.HideFeatureview();
    }

    public override void OnHideAds() {

    }

    /// <summary>
    /// Reading this always gives null, even though the setter still hands the value to the base
    /// class.
    /// </summary>
    public override IUIState LastState {
        get {
            return null;
        }
        set {
            base.LastState = value;
        }
    }

}
