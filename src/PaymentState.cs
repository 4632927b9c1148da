/*
 * Runs a shop panel with three tabs: bucks ("item01"), golds ("item02") and a sale list of LtoInfo
 * offers (any other type). Reset chooses the tab from its first message, fills the item panels or
 * the sale adapter, and stores the choice in type. OnClick then reads type to map a panel button
 * to a platform purchase index. An LtoInfo event or a bought offer calls Reset again with no
 * message, which returns to the sale tab.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using jalriNor.Excel;

public class PaymentState : AbsSniperPanelState
{
    public const string TYPE_PACKAGE = "Package";
    /// <summary>
    /// Tab chosen by the latest Reset. Payment reads it, so a buy button only buys for the tab that
    /// was drawn last.
    /// </summary>
    public string type;

    /// <summary>
    /// Loaded on the first Reset and reused afterwards. Later Resets never reload these lists.
    /// </summary>
    private List<Bucks> bucks;
    private List<Golds> golds;

    public PaymentState()
    {

    }

    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("buckgoldshoptabpanel", new Vector2(0.5f, 0.5f),
            Vector2.one));
        AddCompHolder(new NGUICompHolder("buckgoldshoppanel", new Vector2(0.5f, 0.5f),
                    Vector2.one));
        AddCompHolder(new NGUICompHolder("sale_01panel", new Vector2(0.5f, 0.5f),
             Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f),
                    Vector2.one, false));
        DoodleLegion.Instance.EventRegister<LtoInfo>(OnLtoInfo);
    }

    public override void Destroy()
    {
        base.Destroy();
        DoodleLegion.Instance.EventUnregister<LtoInfo>(OnLtoInfo);
    }

    void OnLtoInfo(LtoInfo ltoInfo)
    {
        // With no message, Reset falls back to TYPE_PACKAGE, so any LtoInfo event redraws the sale
        // tab.
        Reset();
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "buckgoldshop_btn06_bucks":
                Reset("item01");
                break;
            case "buckgoldshop_btn06_golds":
                Reset("item02");
                break;
            case "buckgoldshop_btn06":
                Reset(TYPE_PACKAGE);
                break;
            case "buckgoldshop_goldbtn03":
                // A buy button is identified by its parent panel name; panels 01 to 06 map to
                // indices 0 to 5. Any other parent makes the click do nothing.
                switch (go.transform.parent.name)
                {
                    case "buckgoldshop_itempanel01":
                        Payment(type, 0);
                        break;
                    case "buckgoldshop_itempanel02":
                        Payment(type, 1);
                        break;
                    case "buckgoldshop_itempanel03":
                        Payment(type, 2);
                        break;
                    case "buckgoldshop_itempanel04":
                        Payment(type, 3);
                        break;
                    case "buckgoldshop_itempanel05":
                        Payment(type, 4);
                        break;
                    case "buckgoldshop_itempanel06":
                        Payment(type, 5);
                        break;            
                }
                break;
            case "shop_goldbtn03":
                LtoInfo ltoInfo = (LtoInfo)go.GetComponent<NGUIClick>().obj;
                bool result = GameData.Instance.BuyLtoInfo(ltoInfo);
                // A successful buy refreshes the shop and shows RewardState only when the price is
                // not "USD". A failed buy passes the price string to Reset as the tab type, so
                // "item01" or "item02" opens that currency's tab, and any other value opens the
                // sale tab. A successful "USD" buy does nothing more here.
                if (result && ltoInfo.price != "USD")
                {
                    Reset();
                    DoodleLegion.Instance.UINext<RewardState>(ltoInfo.name, GameData.Instance.GetItemInfos(ltoInfo));
                    FlurryLogger.Instance.LTO(ltoInfo.name);
                }
                else if (!result)
                {
                    Reset(ltoInfo.price);
                }
                break;
        }
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        GetCompHolder("main_topbar").Reset(messages);

        if (bucks == null)
        {
            bucks = GameData.Instance.SelectAll<Bucks>();
        }
        if (golds == null)
        {
            golds = GameData.Instance.SelectAll<Golds>();
        }

        // An empty message list selects the sale tab. A non-string first message makes this cast
        // throw.
        type = messages.Length == 0 ? TYPE_PACKAGE : (string)messages[0];

        var shopTabPanel = GetCompHolder("buckgoldshoptabpanel");
        var shopTabPanelSwitch = shopTabPanel.GetComponent<UISwitcher>("_UI/Switch_Tab");

        switch (type)
        {
            case "item01":
                for (var i = 0; i < bucks.Count; i ++)
                {
                    // Panel names come from a one-digit suffix: the third entry (i = 2) fills
                    // "buckgoldshop_itempanel03". The click handler only maps panels 01 to 06.
                    this.ResetViewItem(bucks[i], GetCompHolder("buckgoldshoppanel").GetChild("buckgoldshop_itempanel0" + (i + 1)));
                }
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(true);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(false);
                // Switcher indices 0, 1 and 2 match the bucks, golds and sale tabs.
                shopTabPanelSwitch.Switch(0);
            break;
            case "item02":
                for (var i = 0; i < golds.Count; i++)
                {
                    this.ResetViewItem(golds[i], GetCompHolder("buckgoldshoppanel").GetChild("buckgoldshop_itempanel0" + (i + 1)));
                }
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(true);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(false);
                shopTabPanelSwitch.Switch(1);
            break;
            default:
                GetCompHolder("buckgoldshoppanel").go.SetActiveRecursively(false);
                GetCompHolder("sale_01panel").go.SetActiveRecursively(true);
                var adapter = GetCompHolder("sale_01panel").go.GetComponent<LtoInfoAdapter>();
                adapter.Items = GameData.Instance.GetOfferingLtoInfosWithoutWeapon();
                adapter.Reset();
                foreach (var child in adapter.rootTrans.GetComponentsInChildren<NGUIClick>())
                {
                    // Listeners are cleared before being added, so calling Reset again does not
                    // stack duplicate handlers on the same buttons.
                    child.ClearListener();
                    child.onOriginClick += OnClick;
                    child.onDrag += OnDrag;
                    child.onPress += OnPress;
                    child.onHover += OnHover;
                }
                shopTabPanelSwitch.Switch(2);
            break;
        }
    }

    /// <summary>
    /// Fills one shop panel from a Bucks row and the current VIP info. Any exception is caught and
    /// dropped, so labels after the failing line keep their previous text.
    /// </summary>
    public void ResetViewItem(Bucks buck, GameObject go)
    {
        // Reset values in GameObject
        try
        {
            go.GetChild<UILabel>("buckgoldshop_panelsale01/buckgoldshop_sale01").text = "VIP EXP+" + buck.vip_point;
            // The bonus total is count times diamond_extra, truncated to an int: a count of 100
            // with diamond_extra 1.25 shows "=" followed by ItemInfo.GetStr(125).
            go.GetChild<UILabel>("buckgoldshop_packgetitle01").text = "=" + ItemInfo.GetStr((int)(buck.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            go.GetChild<UILabel>("buckgoldshop_packgetitle02").text = "VIP EXP+" + buck.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle03").text = ItemInfo.GetStr(buck.count) +
                                                                      " [ffa200]x " +
                                                                      GameData.Instance.GetCurrentVipInfo().diamond_extra.ToString("0.00") + "[-]";
            go.GetChild<UILabel>("buckgoldshop_nub03").text = buck.price_dollars.ToString();
            go.GetChild<UILabel>("buckgoldshop_packgetitle04").text = "VIP " + GameData.Instance.GetVipName();
            NGUIRes.SetSprite(go.GetChild<UISprite>("buckgoldshop_moneyicon01"), buck.icon);
        }
        catch (System.Exception)
        {  
            
        }
    }

    /// <summary>
    /// Fills a panel from a Golds row in the same way as the Bucks overload, including the silent
    /// catch.
    /// </summary>
    public void ResetViewItem(Golds gold, GameObject go)
    {
        // Reset values in GameObject
        try
        {
            go.GetChild<UILabel>("buckgoldshop_panelsale01/buckgoldshop_sale01").text = "VIP EXP+" + gold.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle01").text = "=" + ItemInfo.GetStr((int)(gold.count * GameData.Instance.GetCurrentVipInfo().diamond_extra));
            go.GetChild<UILabel>("buckgoldshop_packgetitle02").text = "VIP EXP+" + gold.vip_point;
            go.GetChild<UILabel>("buckgoldshop_packgetitle03").text = ItemInfo.GetStr(gold.count) +
                                                                      " [ffa200]x " +
                                                                      GameData.Instance.GetCurrentVipInfo().diamond_extra.ToString("0.00") + "[-]";
            go.GetChild<UILabel>("buckgoldshop_nub03").text = gold.price_dollars.ToString();
            go.GetChild<UILabel>("buckgoldshop_packgetitle04").text = "VIP " + GameData.Instance.GetVipName();
            NGUIRes.SetSprite(go.GetChild<UISprite>("buckgoldshop_moneyicon01"), gold.icon);
        }
        catch (System.Exception)
        {  
            
        }
    }

    /// <summary>
    /// Maps a tab and panel index to a platform product index: bucks use 0 to 5 and golds use 6 to
    /// 11, so the third golds panel buys index 8. Any other type does nothing.
    /// </summary>
    public void Payment(string paymentType, int index)
    {
        switch (paymentType)
        {
            case "item01":
                DoodlePlatform.Purchase(index);
                break;
            case "item02":
                DoodlePlatform.Purchase(index + 6);
                break;
        }
    }

    public override void OnShowAds()
    {

    }

    public override void OnHideAds()
    {

    }
}
