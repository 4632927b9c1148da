/*
 * Fills each weapon shop row from a WeaponInfo: its name, a click handler carrying the row index,
 * VIP badges, an EQUIPED or OWNED corner tag, a sale panel and a highlight for selectedIndex. A
 * click hands the index to WeaponSelectState.ResetView and plays the button sound. Reset defers
 * the table's sort and reposition by 0.2 s.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;


public class WeaponInfoAdapter : AbsListAdapter<WeaponInfo> {


	public int selectedIndex;

	public Transform rootTrans;
	public Transform scroll;


	public UITable uiTable;




	public override void ResetView (int index, GameObject view)
	{
		WeaponInfo weaponInfo = GetItem(index);
		GetChild<UILabel> (view, "weaponshop_01_weaponname1").text = weaponInfo.name;
		NGUIClick click = GetChild<NGUIClick> (view, "weaponshop_01_weapon01");
		// Cleared before adding so a row reset more than once keeps one handler; the index is
		// boxed into obj and unboxed in OnClick.
		click.ClearListener ();
		click.obj = index;
		click.onClick += OnClick;

		// Both VIP widgets show only when IsVIP is true; the tag sprite name appends the VIP
		// value, e.g. VIP 3 gives im_vip_03.
		GetChild<UIWidget> (view, "weaponshop_01_weapon01vip").enabled = weaponInfo.IsVIP ();
		GetChild<UIWidget> (view, "weaponshop_01_weapon01viptag").enabled = weaponInfo.IsVIP ();
		GetChild<UISprite> (view, "weaponshop_01_weapon01viptag").spriteName = "im_vip_0"+weaponInfo.VIP;
		// Equipped is checked before owned so an equipped weapon is tagged EQUIPED; a weapon that
		// is neither hides the corner tag.
		if (weaponInfo.IsEquiped ()) {
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
			GetChild<UILabel>(view,"weaponshop_01_corner01/weaponshop_01_corner01name").text = "EQUIPED";
		} else if (weaponInfo.IsOwned()) {
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = true;
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01name").enabled = true;
			GetChild<UILabel>(view,"weaponshop_01_corner01/weaponshop_01_corner01name").text = "OWNED";
		}else {
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01bg").enabled = false;
			GetChild<UIWidget>(view,"weaponshop_01_corner01/weaponshop_01_corner01name").enabled = false;
		}

		if(weaponInfo.IsLto()) {
			GetChild<Transform> (view, "weaponshop_01_panelsale01").gameObject.SetActiveRecursively (true);
		}else {
			GetChild<Transform> (view, "weaponshop_01_panelsale01").gameObject.SetActiveRecursively (false);
		}


		UISprite sprite = GetChild<UISprite> (view, "weaponshop_01_weapon01");
		UIImageButton button = GetChild<UIImageButton> (view, "weaponshop_01_weapon01");
		UILabel title = GetChild<UILabel> (view, "weaponshop_01_weaponname1");

		// The selected row rests on bar_deepred and shows gray when pressed, the others the
		// reverse. VIP titles stay yellow either way; other titles are white when selected and
		// Color_Text_01 otherwise.
		if (index == selectedIndex) {

			
			sprite.spriteName = "bar_deepred";
			button.normalSprite = "bar_deepred";
			button.pressedSprite = "bn_gray_03";
			button.hoverSprite = "bn_gray_03";
			if(weaponInfo.IsVIP()){
				title.color = UIStyleManager.Instance.GetColor("Color_Yellow_02");
			}else {
				title.color = Color.white;
			}
			

		} else {


			sprite.spriteName = "bn_gray_03";
			button.normalSprite = "bn_gray_03";
			button.pressedSprite = "bar_deepred";
			button.hoverSprite = "bar_deepred";
			if(weaponInfo.IsVIP()){
				title.color = UIStyleManager.Instance.GetColor("Color_Yellow_02");
			}else {
				title.color = UIStyleManager.Instance.GetColor("Color_Text_01");
			}
		}
	}

	private void OnClick(GameObject go,object obj){
		((WeaponSelectState)NGUIManager.Instance.GetState ("WeaponSelectState")).ResetView ((int)obj);
		SoundManager.Instance.PlayEffect ("button", false);
	}

	public override void Reset ()
	{
		base.Reset ();

		Handler.Instance.HandleDelay (delegate {
			uiTable.sorted = true;
			uiTable.repositionNow = true;
		},0.2f, true);
	}

	public override Transform GetTransform ()
	{
		return rootTrans;
	}
}
