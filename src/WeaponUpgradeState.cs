/*
 * Runs the weapon part upgrade screen. Reset takes a weapon and an optional part name; ResetView
 * then draws part levels, the upgrade button with its cost or finish-now cost, and the selected
 * and recommended tiles. ResetCamera points GunCamera at the chosen part. Clicking a tile toggles
 * the selection through SetPartName, and the upgrade button calls weaponInfo.Upgrade, then plays
 * effects on success or opens payment on failure. Init registers UpdateTime with Handler and
 * Destroy removes it; while the selected part is upgrading, UpdateTime refreshes the timer and
 * calls Reset once the upgrade ends.
 */
using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Legion.Util;

public class WeaponUpgradeState : AbsSniperPanelState
{
    private WeaponInfo weaponInfo;
    /// <summary>
    /// Set by ResetView only while the selected part is upgrading and null otherwise; UpdateTime
    /// acts only when it is non-null.
    /// </summary>
    private WeaponUpgrade weaponUpgrade;

    /// <summary>
    /// Empty means no part is selected: the button panel is hidden and the camera rotates around
    /// the gun.
    /// </summary>
    private string partName = string.Empty;
    /// <summary>
    /// Taken from Reset's second message to show the recommend marker on that tile; cleared after a
    /// successful upgrade.
    /// </summary>
    private string recommendPartName = string.Empty;

    /// <summary>
    /// Label cached in Init and written each tick by UpdateTime.
    /// </summary>
    private UILabel timeLeft;

    public WeaponUpgradeState()
        : base()
    {
    }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("upgrade_01panel", new UnityEngine.Vector2(0.5f, 0.5f), new UnityEngine.Vector2(1f, 1f)));

        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));

        AddCompHolder(new WeaponDetailHolder(GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));

        AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.63f, 0.53f), new Vector3(0.76f, 0.76f), false));

        timeLeft = GetCompHolder("upgrade_01panel").GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_time01");

        // UpdateTime stays registered until Destroy removes it.
        Handler.Instance.AddUpdateAction(UpdateTime);
    }

    public override void Destroy()
    {
        base.Destroy();

        Handler.Instance.RemoveUpdateAction(UpdateTime);
    }

    #region 逻辑处理

    public void UpdateTime()
    {
        if (weaponUpgrade != null && timeLeft != null)
        {
            // The timer updates only while its label's object is active, which ResetView controls
            // through the button panel.
            if (timeLeft.gameObject.active == true)
            {
                timeLeft.text = weaponUpgrade.GetTimeLeftStr();
                if (!weaponUpgrade.IsUpgrading())
                {
                    // Once the upgrade ends, Reset with no messages keeps weaponInfo and partName
                    // and redraws; ResetView then leaves weaponUpgrade null, so the ticking stops.
                    Reset();
                }
            }
        }
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        switch (go.name)
        {
            // Each tile maps to one part name; clicking the selected tile again deselects it
            // through SetPartName.
            case "upgrade_01_bg_muzzle":
                {
                    this.SetPart("muzzle");
                }
                break;
            case "upgrade_01_bg_body":
                {
                    this.SetPart("body");
                }
                break;
            case "upgrade_01_bg_scope":
                {
                    this.SetPart("scope");
                }
                break;
            case "upgrade_01_bg_magazine":
                {
                    this.SetPart("magazine");
                }
                break;
            case "upgrade_01_goldbtn101":
                {
                    Upgrade();
                }
                break;
        }
    }

    /// <summary>
    /// When the part is deselected, ResetCamera does nothing and the empty-part branch of ResetView
    /// sets the rotating camera.
    /// </summary>
    public void SetPart(string partName)
    {
        SetPartName(partName);
        this.ResetView();

        this.ResetCamera();
    }

    /// <summary>
    /// Uses partName, which is set whenever the upgrade button is visible. On failure it looks up
    /// the next level's upgrade (current level + 1) and opens PaymentState with that level's
    /// price_type.
    /// </summary>
    public void Upgrade()
    {
        if (weaponInfo.Upgrade(partName))
		{
			this.recommendPartName = string.Empty;
			ResetView();
			
			GunCamera.Instance.animation.Play("camera_shake_01");
			// 播放特效
			GameObject effect = ResourcesProvider.Instantiate<GameObject>("Effect/FX_upgrade_01");
			// Places the effect 0.5 units in front of the camera: its rotation applied to (0, 0,
			// 0.5), added to its position.
			Vector3 effectPosition = GunCamera.Instance.transform.position + GunCamera.Instance.transform.rotation * new Vector3(0, 0, 0.5f);
			SoundManager.Instance.PlayEffect("upgrade", false);
			effect.transform.position = effectPosition;
			// After 0.7 seconds the shake stops; the effect is removed after 2 seconds.
			Handler.Instance.HandleDelay(delegate()
			                             {
				GunCamera.Instance.animation.Stop("camera_shake_01");
			}, 0.7f, true);
			
			Handler.Instance.HandleDelay(delegate()
			                             {
				GameObject.Destroy(effect);
			}, 2f, true);
		}
		else
		{
			WeaponUpgrade nextWeaponUpgrade = GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1);
			Singleton<DoodleLegion>.Instance.UINext<PaymentState>(nextWeaponUpgrade.price_type);
		}
    }

    /// <summary>
    /// Toggles the selection: "" with "body" gives "body", "body" with "body" gives "", and "body"
    /// with "scope" gives "scope".
    /// </summary>
    private void SetPartName(string pn)
    {
        if (string.IsNullOrEmpty(partName))
        {
            partName = pn;
        }
        else if (partName.Equals(pn))
        {
            partName = string.Empty;
        }
        else
        {
            partName = pn;
        }
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        GetCompHolder("main_topbar").Reset(messages);

        // With no messages, as in UpdateTime's call, the current weapon, part and recommendation
        // are kept. Messages beyond the second are ignored.
        if (messages.Length > 0)
        {
            weaponInfo = (WeaponInfo)messages[0];

            partName = messages.Length == 1 ? string.Empty : (string)messages[1];
            // A part named by the caller becomes both the selection and the recommended tile.
            recommendPartName = partName;
        }

        this.ResetView();

        ResetCamera();
    }

    /// <summary>
    /// The muzzle, body, scope and magazine parts target children 2, 0, 3 and 1 of the weapon
    /// camera object, with rotation off. An empty or unknown part leaves the camera as it is.
    /// </summary>
    public void ResetCamera()
    {
        switch (partName)
        {
            case "muzzle":
                {
                    GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(2);
                    GunCamera.Instance.rotate = false;
                    break;
                }
            case "body":
                {
                    GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(0);
                    GunCamera.Instance.rotate = false;
                    break;
                }
            case "scope":              
                {
                    GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(3);
                    GunCamera.Instance.rotate = false;
                    break;
                }
            case "magazine":
                {
                    GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.GetChild(1);
                    GunCamera.Instance.rotate = false;
                    break;
                }
            default:
                {

                    break;
                }
        }
    }

    /// <summary>
    /// Redraws in order: detail and texture holders, button panel visibility, a recalculation of
    /// the weapon through WeaponInfoCalc before the part strings are read, the owned-only labels
    /// and button, the four tiles, the camera and the tutorial.
    /// </summary>
    public void ResetView()
    {
        ((WeaponDetailHolder)GetCompHolder("main_weapon_detail")).Reset(weaponInfo, partName, false, true, true);

        ((WeaponTextureHolder)GetCompHolder("weapontexturepanel")).Reset();

        NGUICompHolder compHolder = GetCompHolder("upgrade_01panel");

        // Shown whenever a part is selected; the max-level check below may hide it again.
        compHolder.GetChild("upgrade_01_panelbtn01").SetActiveRecursively(!string.IsNullOrEmpty(partName));

        // Cleared on each redraw so UpdateTime stops unless the selected part is found to be
        // upgrading below.
        weaponUpgrade = null;

        GameData.Instance.WeaponInfoCalc(weaponInfo);

        // For an unowned weapon, the part level labels and the button contents are not updated.
        if (weaponInfo.IsOwned())
        {
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_nub_muzzle").text = weaponInfo.PartMuzzleStr();
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_nub_body").text = weaponInfo.PartBodyStr();
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_nub_scope").text = weaponInfo.PartScopeStr();
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_nub_magazine").text = weaponInfo.PartMagazineStr();

            if (!string.IsNullOrEmpty(partName))
            {
                // At the level limit the button group is hidden.
                if (weaponInfo.IsUpperLimit(partName))
                {
                    compHolder.GetComponent<Transform>("upgrade_01_panelbtn01").gameObject.SetActiveRecursively(false);
                }
                else
                {
                    compHolder.GetComponent<Transform>("upgrade_01_panelbtn01").gameObject.SetActiveRecursively(true);

                    if (weaponInfo.IsUpgrading(partName))
                    {
                        // The finish-now cost comes from the next level's upgrade. The time label
                        // is left to UpdateTime, which refreshes it each tick from weaponUpgrade.
                        compHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_info01").text = "FINISH NOW";

                        weaponUpgrade = GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1);
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo(weaponUpgrade.GetCdPriceType());
                        compHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_nub1").text = weaponUpgrade.GetCdPriceStr();
                        NGUIRes.SetSprite(compHolder.GetComponent<UISprite>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_image01"), itemInfo.icon);
                    }
                    else
                    {
                        compHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_info01").text = "UPGRADE";

                        WeaponUpgrade nextUpgrade = GameData.Instance.GetWeaponUpgrade(weaponInfo.ID, partName, weaponInfo.GetPartLevel(partName) + 1);
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo(nextUpgrade.price_type);
                        // When idle, the button shows the next level's duration, price and
                        // currency icon.
                        compHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_time01").text = nextUpgrade.GetTimeStr();
                        compHolder.GetComponent<UILabel>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_nub1").text = nextUpgrade.price.ToString();
                        NGUIRes.SetSprite(compHolder.GetComponent<UISprite>("upgrade_01_panelbtn01/upgrade_01_panelgold01/upgrade_01_image01"), itemInfo.icon);
                    }
                }
            }
        }

        // Each tile is highlighted when it matches partName, and its corner marker shows when it
        // matches recommendPartName.
        ResetPartView(compHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_bg_muzzle"),
            compHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_bg_muzzle"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_nub_muzzle"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_style01"),
            compHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle01/upgrade_01_panelconer01"),
            partName == "muzzle",
            recommendPartName == "muzzle");

        ResetPartView(compHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_bg_body"),
            compHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_bg_body"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_nub_body"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_style01"),
            compHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle02/upgrade_01_panelconer01"),
            partName == "body",
            recommendPartName == "body");

        ResetPartView(compHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_bg_scope"),
            compHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_bg_scope"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_nub_scope"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_style01"),
            compHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle03/upgrade_01_panelconer01"),
            partName == "scope",
            recommendPartName == "scope");

        ResetPartView(compHolder.GetComponent<UISprite>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_bg_magazine"),
            compHolder.GetComponent<UIImageButton>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_bg_magazine"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_nub_magazine"),
            compHolder.GetComponent<UILabel>("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_style01"),
            compHolder.GetChild("upgrade_01_panel01/upgrade_01_panelstyle04/upgrade_01_panelconer01"),
            partName == "magazine",
            recommendPartName == "magazine");

        // With no part selected, the camera returns to rotating around the gun, if the camera
        // object exists.
        if (string.IsNullOrEmpty(partName))
        {
            if (WeaponDetailHolder.sWeaponCameraGo != null)
            {
                GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
                GunCamera.Instance.rotate = true;
            }
        }
        
        // Starts WeaponPartUpgradeClick when a part is selected and WeaponPartClick when none is.
        if (!string.IsNullOrEmpty(partName))
        {
            SniperTutorialManager.Instance.StartTutorial<WeaponPartUpgradeClick>(null);
        }
        else
        {    
            SniperTutorialManager.Instance.StartTutorial<WeaponPartClick>(null);
        }
    }

    /// <summary>
    /// A selected tile uses "bar_deepred" as its normal sprite and "bn_gray_03" for pressed and
    /// hover, with white text. An unselected tile swaps those sprites and uses Color_Text_01.
    /// recommendGo is active exactly when recommend is true.
    /// </summary>
    public void ResetPartView(UISprite us, UIImageButton uib, UILabel ul1, UILabel ul2, GameObject recommendGo, bool selected, bool recommend)
    {
        if (selected)
        {
            us.spriteName = "bar_deepred";
            uib.normalSprite = "bar_deepred";
            uib.pressedSprite = "bn_gray_03";
            uib.hoverSprite = "bn_gray_03";
            ul1.color = Color.white;
            ul2.color = Color.white;
        }
        else
        {
            us.spriteName = "bn_gray_03";
            uib.normalSprite = "bn_gray_03";
            uib.pressedSprite = "bar_deepred";
            uib.hoverSprite = "bar_deepred";
            ul1.color = UIStyleManager.Instance.GetColor("Color_Text_01");
            ul2.color = UIStyleManager.Instance.GetColor("Color_Text_01");
        }

        if (recommend)
        {
            recommendGo.SetActiveRecursively(true);
        }
        else
        {
            recommendGo.SetActiveRecursively(false);
        }
    }

    #endregion
    /// <summary>
    /// No ad handling on this screen.
    /// </summary>
    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
