/*
 * Dialog listing up to three weapon stats or items against target counts, with buttons to upgrade,
 * switch to a recommended weapon or buy a power-up. Reset stores the weapon and list and picks a
 * random weapon of the same type. It asks the weapon for the part to upgrade, moves a trailing
 * item entry into powerUpInfo and fills the slots. It then spaces the visible buttons evenly. Each
 * button closes the dialog with UILast, and any next state opens 0.1 s later.
 */
using System.Collections.Generic;
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Net;
using UnityEngine;

public class RecommendState : AbsSniperDialogState {

    /// <summary>
    /// These fields outlive a Reset, so a Reset without messages reuses the last weapon and list.
    /// </summary>
    private WeaponInfo currentWeaponInfo = null;
    private WeaponInfo recommendWeaponInfo = null;
    private List<MissionInfo.RecommendInfo> recommendInfos = null;
    private ItemInfo powerUpInfo = null;

    /// <summary>
    /// Filled by currentWeaponInfo.Check; when it is empty, Upgrade closes the dialog and opens
    /// nothing.
    /// </summary>
    private string recommendPart = string.Empty;

	public RecommendState() : base() {

	}

	public override void Init () {
		AddCompHolder(new NGUICompHolder ("recommend_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
    }

	public override void Reset(params object[] messages) {
		base.Reset (messages);
        // Expects messages[0] as WeaponInfo and messages[1] as a non-empty recommendation list;
        // without messages (an upgrade completed under it) the same ones are shown again.
        if (messages.Length == 2)
        {
            currentWeaponInfo = (WeaponInfo)messages[0];
            // May be null, and then the weapon button is hidden below.
            recommendWeaponInfo = GameData.Instance.RandomRecommendWeaponInfo(currentWeaponInfo.type);

            recommendInfos = (List<MissionInfo.RecommendInfo>)messages[1];
            // powerUpInfo is cleared only on a two-message Reset; a Reset without messages keeps
            // the earlier value.
            powerUpInfo = null;
        }
        // This is recomputed on every Reset, including those that reuse the stored weapon and
        // list.
        recommendPart = currentWeaponInfo.Check(recommendInfos);

        // A trailing item04, item05 or item06 entry is dropped from the slots, and the caller's
        // list is changed in place; it is the power-up the button buys.
        if (recommendInfos[recommendInfos.Count - 1].key.Contains("item04") || recommendInfos[recommendInfos.Count - 1].key.Contains("item05") || recommendInfos[recommendInfos.Count - 1].key.Contains("item06"))
        {
            powerUpInfo = GameData.Instance.GetItemInfo(recommendInfos[recommendInfos.Count - 1].key);
            recommendInfos.RemoveAt(recommendInfos.Count - 1);
        }

        SetRecommendInfos();

        List<UIAnchor> uis = new List<UIAnchor>();
        NGUICompHolder holder = GetCompHolder("recommend_01panel");
        if (recommendWeaponInfo != null)
        {
            GameObject go = holder.GetChild("recommend_01_panel01/recommend_01_weaponbtn");
            go.SetActiveRecursively(true);
            uis.Add(go.GetComponent<UIAnchor>());
        }
        else
        {
            GameObject go = holder.GetChild("recommend_01_panel01/recommend_01_weaponbtn");
            go.SetActiveRecursively(false);
        }
        
        if(!currentWeaponInfo.IsPartsMax()) {
            GameObject go = holder.GetChild ("recommend_01_panel01/recommend_01_upgradebtn");
            go.SetActiveRecursively(true);
            uis.Add (go.GetComponent<UIAnchor> ());
        } else {
            GameObject go = holder.GetChild ("recommend_01_panel01/recommend_01_upgradebtn");
            go.SetActiveRecursively(false);
        }

        // Buttons are centred 0.25 apart. With two, start = 0.5 - 1 * 0.5 * 0.25 = 0.375, giving
        // 0.375 and 0.625. With one, start is 0.5; with none, the loop does nothing.
        float start = 0.5f - (uis.Count - 1) * 1f / 2f * 0.25f;
        for (int i = 0; i < uis.Count; i++)
        {
            uis[i].relativeOffset.x = start + i * 0.25f;
        }

		// The tutorial starts 0.1 s after Reset returns.
		Handler.Instance.HandleDelay (() => {
			SniperTutorialManager.Instance.StartTutorial<WeaponRecommendedDialog>();
		}, 0.1f);
    }

    private void SetRecommendInfos() {
        NGUICompHolder ngui = GetCompHolder("recommend_01panel");

		// Slots are centred 0.2 apart, and only the first three entries are shown. For three
		// entries, start = 0.5 - 2 / 2 * 0.2 = 0.3, giving 0.3, 0.5 and 0.7.
		float start = 0.5f - (Mathf.Min(recommendInfos.Count, 3) - 1) * 1f / 2f * 0.2f;
        for (int i=0; i<3; i++) {
            UISprite us = ngui.GetComponent<UISprite>("recommend_01_panel01/recommend_recommend0" + (i+1));
            UILabel ul = ngui.GetComponent<UILabel>(string.Format("recommend_01_panel01/recommend_recommend0{0}count", i + 1));

            if(i < recommendInfos.Count) {
                MissionInfo.RecommendInfo recommendInfo = recommendInfos[i];
                us.enabled = true;
                ul.enabled = true;

                us.GetComponent<UIAnchor> ().relativeOffset.x = start + i * 0.2f;
                ul.GetComponent<UIAnchor> ().relativeOffset.x = start + i * 0.2f;

                // The five stat keys map to fixed sprites with red or green counts. Any other key
                // is read as an item ID, shown yellow when short and green otherwise. That branch
                // also overwrites powerUpInfo, after Reset may have set it from the trailing
                // entry.
                switch(recommendInfo.key) {
                    case "KEY_DAMAGE":
                        us.spriteName = "gunstyle_05";
                        SetRecommendColor (ul, currentWeaponInfo.GetDamageCurrent (), recommendInfo.value);
                        break;
                    case "KEY_RELOAD":
                        us.spriteName = "gunstyle_03";
                        SetRecommendColor (ul, currentWeaponInfo.GetReloadCurrent (), recommendInfo.value);
                        break;
                    case "KEY_ZOOM":
                        us.spriteName = "gunstyle_02";
                        SetRecommendColor (ul, currentWeaponInfo.GetZoomCurrent (), recommendInfo.value);
                        break;
                    case "KEY_STABILITY":
                        us.spriteName = "gunstyle_04";
                        SetRecommendColor (ul, currentWeaponInfo.GetStabilityCurrent (), recommendInfo.value);
                        break;
                    case "KEY_CART":
                        us.spriteName = "gunstyle_01";
                        SetRecommendColor (ul, currentWeaponInfo.GetCartCurrent (), recommendInfo.value);
                        break;
                    default:
                        powerUpInfo = GameData.Instance.GetItemInfo(recommendInfo.key);
                        NGUIRes.SetSprite(us, powerUpInfo.icon);
                        if(powerUpInfo.count >= recommendInfo.value) {
                            ul.color = Color.green;
                        } else {
                            ul.color = Color.yellow;
                        }
                        ul.text = powerUpInfo.count + "/" + recommendInfo.value;
                        break;
                }
            } else {
                us.enabled = false;
                ul.enabled = false;
            }
        }
    }

    /// <summary>
    /// The label turns green when current meets or passes target, otherwise red. For example,
    /// current 3 and target 5 shows "3/5" in red.
    /// </summary>
    private void SetRecommendColor(UILabel ul, int currentValue, int targetValue) {
        if(currentValue >= targetValue) {
            ul.color = Color.green;
        } else {
            ul.color = Color.red;
        }

        ul.text = currentValue + "/" + targetValue;
    }

	public override void OnClick(GameObject go) {
        base.OnClick (go);

		switch (go.name) {
		case "recommend_01_close":
            DoodleLegion.Instance.UILast();
            break;
        case "recommend_01_upgradebtn":
            Upgrade();
            break;
        case "recommend_01_weaponbtn":
			// The dialog always closes; the selection opens after 0.1 s only when a recommended
			// weapon was found.
			DoodleLegion.Instance.UILast();
            if(recommendWeaponInfo != null) {
                Handler.Instance.HandleDelay(() => {
					DoodleLegion.Instance.UINext<WeaponSelectState>(recommendWeaponInfo);
                }, 0.1f);
            }
            break;
        case "recommend_01_powerupbtn":
			DoodleLegion.Instance.UILast();
            // With no power-up found, this button only closes the dialog.
            if(powerUpInfo != null) {
                Handler.Instance.HandleDelay(() => {
					DoodleLegion.Instance.UINext<PowerUpsBuyState>(powerUpInfo.ID);
                }, 0.1f);
            }
			break;
		}
	}

    /// <summary>
    /// Upgrade closes the dialog, then after 0.1 s opens the upgrade screen for the stored weapon
    /// and recommended part. It opens it only if that part is non-empty.
    /// </summary>
    public void Upgrade() {
		DoodleLegion.Instance.UILast ();
        if (!string.IsNullOrEmpty(recommendPart)) {
            Handler.Instance.HandleDelay(() => {
				DoodleLegion.Instance.UINext<WeaponUpgradeState>(currentWeaponInfo, recommendPart);
            }, 0.1f);
        }
    }

}
