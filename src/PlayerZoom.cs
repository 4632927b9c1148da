/*
 * Drives the in-game aiming HUD. Each frame it feeds the zoom slider into the player controller
 * and shows the resulting magnification and aim distance. Its public methods toggle the assault
 * crosshair, sniper scope and slow-motion buttons, play firing and reloading animations, and
 * update the ammo labels. The controller is fetched once in Awake, so Update does nothing if it
 * was null then; timed effects run on the Handler singleton.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PlayerZoom : jalriNor.Unity.SingletonScript<PlayerZoom> {

	public UISlider slider;

	public UIWidget scope;

	public UIWidget corssFireSniper;

	public UIWidget crossFireAssualt;

	public UITweener fireTween;

	public UILabel maxCart;
	public UILabel currentCart;

	public UILabel distance;
	public UILabel multiple;


	public UIWidget aimView;

	public UIWidget slowmotion;
	public UIWidget slowmotionP;
	public UIWidget deadglass;

	public UISprite reloading;
	public UISprite reloadingbg;


	private InputPlayerController inputPlayerController;

	public override void Awake () {
		base.Awake ();
		inputPlayerController = GameManager.Instance.playerController;
	}
	private void Update(){
		if (inputPlayerController != null) {
			inputPlayerController.Zoom(slider.value);
			// Magnification is 40 over the field of view, stretched from the 2–5 range onto 2–40
			// with clamping: fov 20 shows x2, fov 10 shows x27, and fov 8 or narrower shows x40.
			float m = (40f)/inputPlayerController.realCamera.fov;
			m = Mathf.Lerp(2f,40f,(m-2f)/(3f));
			UpdateMultiple((int)(m));
			UpdateDistance((int)inputPlayerController.GetAimDistance());
		}
	}


	public void ShowAssault(){
		crossFireAssualt.enabled = true;
		distance.enabled = false;
		multiple.enabled = false;
	}
	public void HideAssault(){
		crossFireAssualt.enabled = false;
	}

	public void ShowSniperScope(){
		scope.enabled = true;
		distance.enabled = true;
		multiple.enabled = true;
		corssFireSniper.enabled = false;
		slowmotion.enabled = true;
		// Colliders follow the widgets so the hidden slow-motion buttons can't be tapped.
		slowmotion.collider.enabled = true;
		slowmotionP.enabled = true;
		slowmotionP.collider.enabled = true;
	}
	public void HideSniperScope(){
		scope.enabled = false;
		distance.enabled = false;
		multiple.enabled = false;
		corssFireSniper.enabled = true;
		slowmotion.enabled = false;
		slowmotion.collider.enabled = false;
		slowmotionP.enabled = false;
		slowmotionP.collider.enabled = false;
	}

	public void FireSniper(float time){
		// Started on Handler, so the coroutine doesn't depend on this object staying active.
		Handler.Instance.StartCoroutine (FireSniperC(time));
	}



	public IEnumerator FireSniperC(float time){
		if (aimView != null) {
			TweenScale ts = aimView.transform.Find("playing_aim_view").GetComponent<TweenScale>();
			ts.duration = time;
			ts.ResetToBeginning();
			ts.enabled = true;

			TweenRotation tr = aimView.GetComponent<TweenRotation>();
			tr.duration = time;
			tr.ResetToBeginning();
			tr.enabled = true;

			// The reload sound starts a third of the way through the animation, e.g. 0.6 s into a
			// 1.8 s shot.
			yield return new WaitForSeconds(time/3f);
			SoundManager.Instance.PlayEffect("load",false);
		}
	}

	public void FireAssault(float time){
		// change is this shot's share of the tween's duration; if adding it would pass 0.9 the
		// tween restarts, and the factor is then lowered by that share.
		float change = (time)/(fireTween.duration);
		if (fireTween.tweenFactor + change > 0.9f) {
			fireTween.ResetToBeginning();
			fireTween.enabled = true;
		}
		fireTween.tweenFactor -= change;
	}
	public void UpdateCart(int current,int max,bool isUnlimit){
		try {
			// Unlimited ammo shows -- in both labels; otherwise current 5 and max 30 read 5 and
			// /30.
			if(isUnlimit) {
				currentCart.text = "--";
				maxCart.text = "--";
			}else {
				currentCart.text = current.ToString();
				maxCart.text =  "/"+max.ToString();
			}
		} catch (Exception) {
			
		}

	}
	public void UpdateDistance(int d){
		distance.text = string.Format ("{0}m",d);
	}
	public void UpdateMultiple(int m){
		multiple.text = string.Format ("x{0}", m);
	}

	public void Reload(float time){
		if (enabled) {
			Handler.Instance.StartCoroutine (ReloadC (time));
		}
	}

	public IEnumerator ReloadC(float time){

		// Each crosshair that was showing is hidden for the reload and re-enabled after time; the
		// null check skips it if the widget was destroyed meanwhile.
		if (corssFireSniper.enabled) {
			corssFireSniper.enabled = false;
			Handler.Instance.HandleDelay(delegate(){
				if(corssFireSniper != null){
					corssFireSniper.enabled = true;
				}
			}, time, false);
		}
		if (crossFireAssualt.enabled) {
			crossFireAssualt.enabled = false;
			Handler.Instance.HandleDelay(delegate(){
				if(crossFireAssualt != null){
					crossFireAssualt.enabled = true;
				}
			}, time, false);
		}
		reloading.enabled = true;
		reloadingbg.enabled = true;

		TweenProgress tp = reloading.GetComponent<TweenProgress> ();
		tp.duration = time;
		tp.ResetToBeginning ();
		tp.enabled = true;

		yield return new WaitForSeconds(time);
		if (reloading) {
			reloading.enabled = false;
		}
		if (reloadingbg) {
			reloadingbg.enabled = false;
		}
	}



}
