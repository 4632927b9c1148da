/*
 * Binds paint items to selectable grid cells. ResetView fills each cell's icon and corner badge,
 * styles the cell as selected when its index equals selectedIndex, and wires its click to pass
 * that index to PaintSelectState.ResetView. Reset sorts and repositions the table after a short
 * delay.
 */
using jalriNor.Devs;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using UnityEngine;

public class PaintInfoAdapter : AbsListAdapter<PaintInfo>
{
    public int selectedIndex;
    public Transform rootTrans;
    public Transform scroll;
    public UITable uiTable;

    public override void ResetView(int index, GameObject view)
    {
        PaintInfo paintInfo = GetItem(index);
        ItemInfo itemInfo = GameData.Instance.GetItemInfo(paintInfo.ID);

        GetChild<UILabel>(view, "weaponshop_01_weaponname1").text = string.Empty;
        NGUIClick click = GetChild<NGUIClick>(view, "weaponshop_01_weapon01");
        // Cleared first because ResetView runs on every rebuild and adds OnClick each time.
        click.ClearListener();
        click.obj = index;
        click.onClick += OnClick;
        // Uses the item's icon name with "_2" replaced by "_1"; for example, paint_2 becomes
        // paint_1.
        NGUIRes.SetSprite(GetChild<UISprite>(view, "weaponshop_01_weapon01icon"), GameData.Instance.GetItemInfo(paintInfo.ID).icon.Replace("_2", "_1"));
        // Installed paint shows "INSTALLED". Uninstalled paint shows its short info when at least
        // one is owned, and the badge is hidden when the owned count is zero.
        if (paintInfo.install)
        {
            view.GetChild("weaponshop_01_corner01").SetActiveRecursively(true);
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
            GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = "INSTALLED";
        }
        else
        {
            view.GetChild("weaponshop_01_corner01").SetActiveRecursively(true);
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
            GetChild<UIWidget>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
            if (itemInfo.count > 0)
            {
                GetChild<UILabel>(view, "weaponshop_01_corner01/weaponshop_01_corner01name").text = paintInfo.GetInfoShort();
            }
            else
            {
                view.GetChild("weaponshop_01_corner01").SetActiveRecursively(false);
            }
        }

        GetChild<Transform>(view, "weaponshop_01_panelsale01").gameObject.SetActiveRecursively(false);
        UISprite sprite = GetChild<UISprite>(view, "weaponshop_01_weapon01");
        UIImageButton uib = GetChild<UIImageButton>(view, "weaponshop_01_weapon01");
        UILabel ulb = GetChild<UILabel>(view, "weaponshop_01_weaponname1");
        // The selected cell swaps its normal and pressed sprites, resting on bar_deepred and
        // pressing to bn_gray_03, the reverse of every other cell.
        if (index == selectedIndex)
        {
            sprite.spriteName = "bar_deepred";
            uib.normalSprite = "bar_deepred";
            uib.pressedSprite = "bn_gray_03";
            uib.hoverSprite = "bn_gray_03";
            ulb.color = Color.white;
        }
        else
        {
            sprite.spriteName = "bn_gray_03";
            uib.normalSprite = "bn_gray_03";
            uib.pressedSprite = "bar_deepred";
            uib.hoverSprite = "bar_deepred";
            ulb.color = UIStyleManager.Instance.GetColor("Color_Text_01");
        }
    }

    /// <summary>
    /// obj is the index stored in ResetView. PaintSelectState is fetched by name and told which
    /// index was clicked, then the button sound plays.
    /// </summary>
    void OnClick(GameObject go, System.Object obj)
    {
        ((PaintSelectState)NGUIManager.Instance.GetState("PaintSelectState")).ResetView((int)obj);
        SoundManager.Instance.PlayEffect("button");
    }

    public override void Reset()
    {
        base.Reset();
        // Sorting and repositioning run 0.2 seconds after the base reset rather than straight
        // away.
        Handler.Instance.HandleDelay(() =>
        {
            uiTable.sorted = true;
            uiTable.repositionNow = true;
        }, 0.2f);
    }

    public override Transform GetTransform()
    {
        return rootTrans;
    }
}
