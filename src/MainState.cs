/*
 * Drives the main menu. Init builds four component holders and registers Update with Handler;
 * Destroy unregisters it. Each Reset refreshes the top bar, the first limited-time offer, a random
 * equipped weapon, the red dots stored in key-value prefs and the festival panel. The static
 * firstAd flag makes the ad call and the daily or offer popup happen on the first Reset only.
 * OnClick sends each named button to another state and logs every click. Before leaving, a
 * full-screen weapon texture is switched back.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Net;
using jalriNor.UI;
using jalriNor.Unity;
using UnityEngine;

public class MainState : AbsSniperPanelState {

	/// <summary>
	/// Set by Reset to the first offer from GetOfferingLtoInfosWithoutWeapon, or to null; Update
	/// reads it every frame.
	/// </summary>
	private LtoInfo offeringLtoInfo;
	private GameObject weaponTimeGo;
	private UILabel weaponTimeLabel;
	private UISprite weaponTimeLabelBg;

	private FestivalInfo festivalInfo;
	private UILabel festivalLabel;

	/// <summary>
	/// Because this is static, it is shared by every instance and cleared by the first Reset that
	/// reaches either ad branch. After that, later Resets skip both the ads and the popups.
	/// </summary>
	private static bool firstAd = true;

	public MainState() : base() {

	}

	public override void Init () {
		AddCompHolder(new NGUICompHolder ("mainpanel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new WeaponDetailHolder(this.GetType(), "main_weapon_detail", new Vector2(0.85f, 0.5f), new Vector3(0.8f, 1f)));
		AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, true));
		AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.35f, 0.53f), new Vector3(0.75f, 0.76f), true));

        festivalLabel = GetCompHolder("mainpanel").GetComponent<UILabel>("main_festivalpanel/main_festivallabel");
		// Update stays registered with Handler until Destroy removes it.
		Handler.Instance.AddUpdateAction(Update);

		NGUIManager.Instance.nguiRootHolder.GetRootTransform ().Find ("bgpanel").gameObject.SetActiveRecursively(false);
	}

	public override void Destroy() {
		base.Destroy ();

		Handler.Instance.RemoveUpdateAction (Update);
	}

	private void Update() {
		// The timer group shows only when both an offer and the label exist. Its background is
		// enabled only while the time string is non-empty. With no offer, the whole
		// "main_recommend" group is hidden.
		if(offeringLtoInfo != null && weaponTimeLabel != null) {
			weaponTimeLabel.text = offeringLtoInfo.GetTimeStr();

		    weaponTimeLabelBg.enabled = !string.IsNullOrEmpty(offeringLtoInfo.GetTimeStr());
			if(weaponTimeGo != null) {
				weaponTimeGo.SetActiveRecursively (true);
			}
		} else if(weaponTimeGo != null) {
			weaponTimeGo.SetActiveRecursively (false);
		}

        if(festivalLabel != null && festivalInfo != null)
        {
            festivalLabel.text = festivalInfo.GetTimeStr();
        }
	}

	public override IEnumerator PushOut(IUIState state, params object[] messages) {
        WeaponTextureHolder weaponTextureHolder = (WeaponTextureHolder)GetCompHolder ("weapontexturepanel");
        // Toggle switches a full-screen weapon texture back before the base transition runs;
        // PopOut does the same.
        if(weaponTextureHolder.fullScreen) {
            weaponTextureHolder.Toggle();
        }

		IEnumerator baseRoutine = base.PushOut(state, messages);
		// The base routine is stepped by hand and each value is yielded, so the caller's coroutine
		// runner sees the same waits.
		while (baseRoutine.MoveNext()) {
			yield return baseRoutine.Current;
		}
	}

	public override IEnumerator PopOut(IUIState state, params object[] messages) {
        WeaponTextureHolder weaponTextureHolder = (WeaponTextureHolder)GetCompHolder ("weapontexturepanel");

        if(weaponTextureHolder.fullScreen) {
            weaponTextureHolder.Toggle();
        }

        IEnumerator baseRoutine = base.PopOut(state, messages);
        while (baseRoutine.MoveNext()) {
            yield return baseRoutine.Current;
        }
	}

	public override IEnumerator PopIn(IUIState state, params object[] messages) {
		IEnumerator baseRoutine = base.PopIn(state, messages);
		while (baseRoutine.MoveNext()) {
			yield return baseRoutine.Current;
		}

        // CheckGuideInfo runs only after the base pop-in routine has run to its end.
        CheckGuideInfo ();
	}

	public override void OnClick(GameObject go) {
        base.OnClick (go);

		// A name with no case still reaches the Flurry log after the switch.
		switch (go.name) {
		case "main_playbutton":
			DoodleLegion.Instance.UINext<MissionState> ();
			break;
		case "main_weaponbutton":
			DoodleLegion.Instance.UINext<WeaponTypeState>();
			break;
		case "main_shopbutton":
            DoodleLegion.Instance.UINext<WeaponUpgradeState>(WeaponDetailHolder.sWeaponInfo);
			break;
		case "main_moregamesbutton":
			DoodlePlatform.MoreGames();
			// With TMP_MOREGAMES now true, the Reset below disables the more-games red dot.
			Singleton<GameContext>.Instance.SetKvPref<bool> ("TMP_MOREGAMES", true);
            Reset();
			break;
		case "main_dailybutton":
			DoodleLegion.Instance.UINext<DailyState> ();
			break;
		case "main_framebtn":
            // The frame button does nothing while either full-screen platform view reports that it
            // is showing.
            if(!DoodlePlatform.IsFullScreenShowing() && !DoodlePlatform.IsFullScreenSmallIsShowing()) {
                DoodleLegion.Instance.UINext<WeaponSelectState> (WeaponDetailHolder.sWeaponInfo);
            }
			break;
		case "main_paintbtn":
            // The paint screen opens only if the shown weapon has at least one paint.
            if(GameData.Instance.GetPaintInfos(WeaponDetailHolder.sWeaponInfo.ID).Count > 0) {
                DoodleLegion.Instance.UINext<PaintSelectState>(new object[] { WeaponDetailHolder.sWeaponInfo });
            }
			break;
		case "main_recommendbutton":
			DoodleLegion.Instance.UINext<PaymentState>("Package");
			// Once TMP_SALE is true, each later Reset disables the recommend button's TweenScale.
			// Nothing in this class enables it again.
			Singleton<GameContext>.Instance.SetKvPref<bool> ("TMP_SALE", true);
			break;
        case "main_festivalbutton":
            DoodleLegion.Instance.UINext<FestivalState>(new object[] { festivalInfo});
            break;
		}

        Singleton<FlurryLogger>.Instance.btn_MainPage(go.name);
	}

	public override void Reset(params object[] messages) {
		base.Reset (messages);
		GetCompHolder ("main_topbar").Reset (messages);

        List<LtoInfo> ltoInfos = GameData.Instance.GetOfferingLtoInfosWithoutWeapon();
		// With no offers none is set, and Update hides the badge.
		if(ltoInfos.Count > 0) {
            offeringLtoInfo = ltoInfos[0];
            offeringLtoInfo.Init();
		} else {
			offeringLtoInfo = null;
		}	

		weaponTimeLabel = GetCompHolder ("mainpanel").GetComponent<UILabel> ("main_recommend/main_recommendlabel");
        weaponTimeLabelBg = GetCompHolder ("mainpanel").GetComponent<UISprite>("main_recommend/main_recommendlabelbg");
		// These three references are fetched again on every Reset for Update to use.
		weaponTimeGo = GetCompHolder ("mainpanel").GetChild ("main_recommend");

		(GetCompHolder ("main_weapon_detail") as WeaponDetailHolder).Reset(GameData.Instance.GetEquipedWeaponInfo(Random.Range(1, 4)));

		// With the MainPlay tutorial done, the first Reset shows ads after 1.5 s. It then opens
		// the daily dialog if daily.show is set or at least one day is available, and otherwise
		// the offer. Before that tutorial is done, ads come after 0.1 s and no popup opens.
		if(SniperTutorialManager.Instance.GetOrNew<MainPlay>().IsDone) {
			if(firstAd) {
				firstAd = false;
				Handler.Instance.HandleDelay(() => {
					DoodlePlatform.ShowAds();
				}, 1.5f);

				if(Global.Instance.daily.show || Global.Instance.daily.GetAvailableDayCount() >= 1) {
					ShowDaily();
				} else {
					ShowLto();
				}
			}
		} else if(firstAd) {
			firstAd = false;
			Handler.Instance.HandleDelay(() => {
				DoodlePlatform.ShowAds();
			}, 0.1f);
		}

		// The red dot stays enabled until TMP_MOREGAMES is stored as true.
		if(Singleton<GameContext>.Instance.GetKvPref<bool> ("TMP_MOREGAMES")) {
			GetCompHolder ("mainpanel").GetComponent<UISprite> ("main_moregamespanel/main_moregamered").enabled = false;
		} else {
			GetCompHolder ("mainpanel").GetComponent<UISprite> ("main_moregamespanel/main_moregamered").enabled = true;
		}

		if(Singleton<GameContext>.Instance.GetKvPref<bool> ("TMP_SALE", false)) {
			GetCompHolder ("mainpanel").GetComponent<TweenScale> ("main_recommend").enabled = false;
		}

		festivalInfo = Singleton<FestivalManager>.Instance.GetAvailableFestival();
		// The festival panel needs both an available festival and the "daily" mission unlocked.
		if(festivalInfo != null && GameData.Instance.IsMissionUnlock("daily")) {
			GetCompHolder ("mainpanel").GetChild ("main_festivalpanel").SetActiveRecursively (true);
			NGUIRes.SetSprite (GetCompHolder ("mainpanel").GetComponent<UISprite> ("main_festivalpanel/main_festivalbutton"), festivalInfo.icon2);
		} else {
			GetCompHolder ("mainpanel").GetChild ("main_festivalpanel").SetActiveRecursively (false);
		}
		CheckGuideInfo ();

		SniperTutorialManager.Instance.StartTutorial<MainPlay> ();

        DoodlePlatform.ClearNotification();
    }

	private void ShowLto() {
		// NGUI is locked for 1 s. It is then unlocked, and the offer opens only if MainState is
		// still the current state. This uses the first entry of GetOfferingLtoInfos, not the list
		// Reset reads.
		NGUIManager.Instance.IsLocked = true;
		Handler.Instance.HandleDelay (() => {
			NGUIManager.Instance.IsLocked = false;
			if(DoodleLegion.Instance.UICurrent().Key().Equals("MainState")) {
				DoodleLegion.Instance.UINext<RecommendPackageState>(GameData.Instance.GetOfferingLtoInfos()[0]);
			}
		}, 1f);
	}

	private void ShowDaily() {
		NGUIManager.Instance.IsLocked = true;
		// The daily flag is cleared at once, before the delay, so a later check sees it as already
		// shown.
		Global.Instance.daily.show = false;
		Handler.Instance.HandleDelay (() => {
			NGUIManager.Instance.IsLocked = false;
			if(DoodleLegion.Instance.UICurrent().Key().Equals("MainState")) {
				DoodleLegion.Instance.UINext<DailyState>();
			}
		}, 1f);
	}

	public override IUIState LastState {
		get {
			// Going back from the main menu leads to the state registered under QuitState's type
			// name. Any value set here is ignored on read.
			return NGUIManager.Instance.GetState(typeof(QuitState).Name);
		}
		set {
			base.LastState = value;
		}
	}

    public override void OnShowAds() {
        
    }

    public override void OnHideAds() {
        
    }

}
