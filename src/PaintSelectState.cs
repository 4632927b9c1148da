/*
 * Runs the paint shop screen for one weapon. Reset takes the weapon, and optionally its paint
 * list, then picks which paint to show and hands off to ResetView. ResetView previews that paint
 * on the gun, feeds the list and selection to the adapter, fills the info panel, and chooses the
 * button group from ownership and install state. OnClick either steps through paints with the
 * arrows or buys, installs, uninstalls or toggles recharge on the adapter's selected paint. After
 * each of those changes it calls Reset again with a freshly fetched list. Reset must run before
 * any click, because ResetView and the arrows index paintInfos.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Legion.Util;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

public class PaintSelectState : AbsSniperPanelState
{
    /// <summary>
    /// Panel holder created in Init; the delayed scroll callback in ResetView reaches the adapter
    /// through this field rather than by name lookup.
    /// </summary>
    private NGUICompHolder compHolder;
    private WeaponInfo weaponInfo;
    /// <summary>
    /// Paint last shown by ResetView; OnClick declares a local of the same name that shadows it.
    /// </summary>
    private PaintInfo paintInfo;
    /// <summary>
    /// Assigned only in Reset, and only for one or two messages; any other count keeps the previous
    /// list.
    /// </summary>
    private List<PaintInfo> paintInfos;
    /// <summary>
    /// Index last passed to ResetView; the arrow buttons step from this value.
    /// </summary>
    private int paintIndex = 0;


    public PaintSelectState()
        : base()
    {
    }

    public override void Init()
    {
        compHolder = new NGUICompHolder("paintshop_01panel", new Vector2(0.5f, 0.5f), Vector2.one);
        // GetCompHolder("paintshop_01panel") later finds this same holder by the name given here.
        this.AddCompHolder(compHolder);

        this.AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
        this.AddCompHolder(new WeaponDetailHolder(this.GetType(), "main_weapon_detail", new Vector2(0.13f, 0.5f), new Vector2(0.78f, 1f)));
        this.AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.63f, 0.53f), new Vector3(0.76f, 0.76f), true));
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        // With one message the paints are loaded from GameData by weapon ID; with two the caller
        // supplies the list, as OnClick does after a change.
        if (messages.Length == 1)
        {
            weaponInfo = (WeaponInfo)messages[0];
            paintInfos = GameData.Instance.GetPaintInfos(weaponInfo.ID);
        }
        else if (messages.Length == 2)
        {
            weaponInfo = (WeaponInfo)messages[0];
            paintInfos = (List<PaintInfo>)messages[1];
        }

        ((WeaponDetailHolder)this.GetCompHolder("main_weapon_detail")).Reset(weaponInfo, string.Empty, false, true, true);

        PaintInfoAdapter adapter = GetCompHolder("paintshop_01panel").go.GetComponent<PaintInfoAdapter>();
        // The last installed paint in the list wins the selection. If none is installed, the
        // adapter keeps the selectedIndex it already had while it lies within this list, else the
        // first paint is selected.
        if (adapter.selectedIndex >= paintInfos.Count)
        {
            adapter.selectedIndex = 0;
        }
        for (int index = 0; index < paintInfos.Count; index++)
        {
            PaintInfo paintInfo = paintInfos[index];
            if (paintInfo.install)
            {
                adapter.selectedIndex = index;
            }
        }

        // Expects paintInfos to hold at least one paint, since ResetView reads
        // paintInfos[selectedIndex].
        ResetView(adapter.selectedIndex);

        // The preview camera targets the first child of "Rotate_Camera" and spins, but only when
        // the shared weapon camera object exists.
        if (WeaponDetailHolder.sWeaponCameraGo != null)
        {
            GunCamera.Instance.target = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera").GetChild(0);
            GunCamera.Instance.rotate = true;
        }
    }

    /// <summary>
    /// Shows the paint at index, which must lie within paintInfos: it stores paintInfo and
    /// paintIndex, previews the paint on the gun through ResetPaintTemp, resets the adapter, fills
    /// the info view and then switches the button groups.
    /// </summary>
    public void ResetView(int index)
    {
        paintInfo = paintInfos[index];
        paintIndex = index;

        WeaponDetailHolder.sWeaponGo.GetComponent<AbsGun>().ResetPaintTemp(paintInfo.ID);

        PaintInfoAdapter adapter = GetCompHolder("paintshop_01panel").go.GetComponent<PaintInfoAdapter>();
        adapter.selectedIndex = index;
        // Items and selectedIndex are set before adapter.Reset so the rebuild uses the new list
        // and highlight.
        adapter.Items = paintInfos;
        adapter.Reset();

        this.ResetPaintInfo(this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_info"), paintInfo);

        GameObject buyGo = this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_buy");
        GameObject installGo = this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_install");
        GameObject uninstallGo = this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_uninstall");
        GameObject rechargeGo = this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_recharge");
        // Same child path as the view filled by ResetPaintInfo above.
        GameObject informationGo = this.GetCompHolder("paintshop_01panel").GetChild("paintshop_01_panelbtn01/paintshop_01_info");

        // Ownership comes from the item count stored under the paint's ID, not from paintInfo
        // itself.
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(paintInfo.ID);


        if (itemInfo.count <= 0)  // 没拥有
        {
            buyGo.SetActiveRecursively(true);
            installGo.SetActiveRecursively(false);
            uninstallGo.SetActiveRecursively(false);
            rechargeGo.SetActiveRecursively(false);
            informationGo.SetActiveRecursively(true);

            // The label shows price_count, while the icon comes from the item whose ID is
            // itemInfo.price, so price holds the currency item's ID.
            buyGo.GetChild<UILabel>("paintshop_01_buy01").text = itemInfo.price_count.ToString();

            NGUIRes.SetSprite(buyGo.GetChild<UISprite>("paintshop_01_price_icon"), GameData.Instance.GetItemInfo(itemInfo.price).icon);
        }
        else if (paintInfo.install)
        {
            // Owned and installed: only the recharge group shows, and the info view is hidden.
            buyGo.SetActiveRecursively(false);
            installGo.SetActiveRecursively(false);
            uninstallGo.SetActiveRecursively(false);
            rechargeGo.SetActiveRecursively(true);
            informationGo.SetActiveRecursively(false);

            // Switcher index 0 when recharge is on, 1 when it is off.
            GetCompHolder("paintshop_01panel").GetComponent<UISwitcher>("_UI/SwitchRecharge").Switch(paintInfo.recharge ? 0 : 1);

            rechargeGo.GetChild<UILabel>("paintshop_01_recharge02").text = paintInfo.GetInfo();
            rechargeGo.GetChild<UILabel>("paintshop_01_price").text = itemInfo.price_count.ToString();

            NGUIRes.SetSprite(rechargeGo.GetChild<UISprite>("paintshop_01_price_icon"), GameData.Instance.GetItemInfo(itemInfo.price).icon);
        }
        else
        {
            // Owned but not installed: the install and info groups show.
            buyGo.SetActiveRecursively(false);
            installGo.SetActiveRecursively(true);
            uninstallGo.SetActiveRecursively(false);
            rechargeGo.SetActiveRecursively(false);
            informationGo.SetActiveRecursively(true);
        }

        // After a 1 second delay, scrolls the strip so the chosen paint is in view. The target x
        // is index times minus the width of the first adapter view, e.g. index 3 with width 200
        // gives -600. The lambda captures index, so later calls each scroll to their own index.
        Handler.Instance.HandleDelay(() =>
        {
            int width = compHolder.go.GetComponent<PaintInfoAdapter>().Views[0].GetComponent<UIWidget>().width;
            SpringPanel springPanel = compHolder.GetComponent<SpringPanel>("paintshop_01_panel01/scroll");
            // If no SpringPanel is found, no scroll happens.
            if (springPanel != null)
            {
                springPanel.target.x = index * -width;
                springPanel.enabled = true;
            }

        }, 1f, true);
    }

    /// <summary>
    /// Fills the info view: two part icons, the paint's item name, its short info and its two part
    /// values as text, with both values coloured green.
    /// </summary>
    private void ResetPaintInfo(GameObject view, PaintInfo paintInfo)
    {
        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon2"), paintInfo.GetPartIcon1());

        NGUIRes.SetSprite(view.GetChild<UISprite>("main_icon3"), paintInfo.GetPartIcon2());

        view.GetChild<UILabel>("main_title0").text = GameData.Instance.GetItemInfo(paintInfo.ID).name;

        view.GetChild<UILabel>("main_title1").text = paintInfo.GetInfoShort2();

        view.GetChild<UILabel>("main_title2").text = paintInfo.GetPartValue1().ToString();

        view.GetChild<UILabel>("main_title3").text = paintInfo.GetPartValue2().ToString();

        view.GetChild<UILabel>("main_title2").color = UIStyleManager.Instance.GetColor("Color_Green_01");
        view.GetChild<UILabel>("main_title3").color = UIStyleManager.Instance.GetColor("Color_Green_01");
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);

        PaintInfoAdapter adapter = compHolder.go.GetComponent<PaintInfoAdapter>();
        // Actions target the adapter's selected item; ResetView keeps selectedIndex equal to
        // paintIndex, so this matches the paint on show.
        PaintInfo paintInfo = adapter.GetItem(adapter.selectedIndex);

        switch (go.name)
        {
            case "paintshop_01_arrow01":
                {
                    paintIndex++;
                    // Clamps to the list bounds. With 4 paints and paintIndex 3, the step gives 4,
                    // then Min(3, 4) = 3, so the view stays on the last paint. An empty list gives
                    // Max(0, -1) = 0.
                    paintIndex = Mathf.Max(0, Mathf.Min(paintInfos.Count - 1, paintIndex));
                    this.ResetView(paintIndex);
                }
                break;
            case "paintshop_01_arrow02":
                {
                    paintIndex--;
                    // Same clamp at the low end: 0 steps to -1, then Max gives 0.
                    paintIndex = Mathf.Max(0, Mathf.Min(paintInfos.Count - 1, paintIndex));
                    this.ResetView(paintIndex);
                }
                break;
            case "paintshop_01_buybtn01":
                {
                    // On a successful buy the paint is installed at once, so Reset's
                    // last-installed rule selects it. On failure, PaymentState opens with the
                    // paint's price currency ID.
                    if (GameData.Instance.BuyItemInfoPack(paintInfo.ID, 5))
                    {
                        paintInfo.Install();
                        // A fresh list from GameData makes the install flags reflect the change.
                        this.Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));

                        Singleton<FlurryLogger>.Instance.Paint_Buy(paintInfo.ID);
                    }
                    else
                    {
                        Singleton<DoodleLegion>.Instance.UINext<PaymentState>(GameData.Instance.GetItemInfo(paintInfo.ID).price);
                    }
                }
                break;
            case "paintshop_01_installbtn01":
            // Both buttons share one action that toggles the paint's current install state.
            case "paintshop_01_uninstallbtn01":
                {
                    if (paintInfo.install == false)
                    {
                        paintInfo.Install();
                    }
                    else
                    {
                        paintInfo.Uninstall();
                    }

                    this.Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));
                }
                break;
            case "paintshop_01_rechargebtn01":
                {
                    paintInfo.recharge = !paintInfo.recharge;
                    // The flipped flag is written through GameData before the reload, so the
                    // reloaded list and the switcher show the new value.
                    GameData.Instance.Update<PaintInfo>(paintInfo);
                    this.Reset(weaponInfo, GameData.Instance.GetPaintInfos(weaponInfo.ID));

                    Singleton<FlurryLogger>.Instance.Paint_Refill(paintInfo.ID);
                }
                break;
        }
    }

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
