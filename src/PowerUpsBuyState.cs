/*
 * Runs a dialog that buys a power-up in bundles of 1, 10 or 50 at price multipliers of 1, 0.8 and
 * 0.6. Reset must run with a power-up id first, because it stores the id that BuyPowerUp looks up
 * later, and it also draws names, icons and bundle prices. BuyPowerUp either trades currency for
 * power-ups or sends the player to PaymentState on that currency's tab.
 */
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Excel;

public class PowerUpsBuyState : AbsSniperDialogState
{
    private ItemInfo itemInfo;

    /// <summary>
    /// Set only by Reset with exactly one message; BuyPowerUp reads it on every click.
    /// </summary>
    private string powerUpId = string.Empty;

    public PowerUpsBuyState()
    {

    }

    public override void Init() 
    {
        AddCompHolder(new jalriNor.Legion.UI.NGUICompHolder("buyitem_01panel", new Vector2(0.5f, 0.5f),
            Vector2.one));
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "buyitem_01_close":
                DoodleLegion.Instance.UILast();
                break;
            case "buyitem_01_goldbtn01":
                BuyPowerUp(1, 1);
                break;
            case "buyitem_01_goldbtn02":
                BuyPowerUp(10, 0.8f);
                break;
            case "buyitem_01_goldbtn03":
                BuyPowerUp(50, 0.6f);
                break;
        }
    }

    private void BuyPowerUp(int count, float discount)
    {
        ItemInfo powerUpItemInfo = GameData.Instance.GetItemInfo(powerUpId);
        // The power-up's price field names the currency item, such as "item02", which is also the
        // PaymentState tab opened when funds run short.
        ItemInfo goldItemInfo = GameData.Instance.GetItemInfo(powerUpItemInfo.price);
        // The cast truncates toward zero. With a price_count of 5, the 10-bundle costs 5 × 10 ×
        // 0.8 = 40, which matches the price_count × 8 shown by Reset.
        var buy_money = (int)(powerUpItemInfo.price_count * count * discount);
        if (goldItemInfo.count >= buy_money)
        {
            GameData.Instance.UpdateItemInfo(powerUpItemInfo.ID, count, true);
            GameData.Instance.UpdateItemInfo(goldItemInfo.ID, -buy_money, true);
            GameContext.Instance.st_powerup_purchase++;
        }
        else
        {
            DoodleLegion.Instance.UILast();
            DoodleLegion.Instance.UINext<PaymentState>(goldItemInfo.ID);
        }
        // Logged after both branches, so a redirect to the shop is recorded the same way as a
        // completed purchase.
        FlurryLogger.Instance.POWER_UP(powerUpId + count);
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // Any other message count keeps the id and item from the previous Reset, so the dialog
        // redraws the last power-up.
        if (messages.Length == 1)
        {
           powerUpId = (string)messages[0];
           itemInfo = GameData.Instance.GetItemInfo(( string)messages[0]);
        }

        var itemPanel = GetCompHolder("buyitem_01panel");
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt1").text = itemInfo.name;
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt2").text = itemInfo.name;
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt3").text = itemInfo.name;
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt4").text = "[00FF00] + 1[-]";
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt5").text = "[00FF00] + 10[-]";
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxt6").text = "[00FF00] + 50[-]";
        // The multipliers 1, 8 and 30 equal the bundle counts times the discounts used in OnClick
        // (1 × 1, 10 × 0.8, 50 × 0.6), so the shown prices match what BuyPowerUp charges.
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub01").text = (itemInfo.price_count * 1).ToString();
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub02").text = (itemInfo.price_count * 8).ToString();
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_nub03").text = (itemInfo.price_count * 30).ToString();
        NGUIRes.SetSprite(itemPanel.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image01"), itemInfo.icon);
        NGUIRes.SetSprite(itemPanel.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image02"), itemInfo.icon);
        NGUIRes.SetSprite(itemPanel.GetComponent<UISprite>("buyitem_01_panel01/buyitem_01_image03"), itemInfo.icon);
        itemPanel.GetComponent<UILabel>("buyitem_01_panel01/buyitem_01_itemtxtdes").text = itemInfo.tips;
    }
}
