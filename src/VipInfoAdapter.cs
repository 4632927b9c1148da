/*
 * Fills a VIP level list in which each row shows a level's name and description. The player's
 * current level gets frame_08 and gold text; other levels get frame_11 and white. Reset reloads
 * the current and next levels from GameData before the base reset, then after 0.2 s sorts and
 * repositions the table.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;
public class VipInfoAdapter : AbsListAdapter<VipInfo> {

	public Transform rootTrans;


	public UITable uiTable;

	public VipInfo currentVipInfo;
	public VipInfo nextVipInfo;

	/// <summary>
	/// Orange-gold: full red, 0.6 green, no blue.
	/// </summary>
	private Color goldColor = new Color(1,0.6f,0,1);

	public override void ResetView (int index, GameObject view)
	{
		VipInfo vipInfo = GetItem(index);
		GetChild<UILabel> (view, "VIP_vip011").text = vipInfo.name;
		GetChild<UILabel> (view, "VIP_vip012").text = vipInfo.description;


		if (vipInfo.ID == currentVipInfo.ID) {
			GetChild<UISprite> (view, "VIP_frame01").spriteName = "frame_08";
			GetChild<UILabel> (view, "VIP_vip011").color = goldColor;
			GetChild<UILabel> (view, "VIP_vip012").color = goldColor;
		}else {
			GetChild<UISprite> (view, "VIP_frame01").spriteName = "frame_11";
			GetChild<UILabel> (view, "VIP_vip011").color = Color.white;
			GetChild<UILabel> (view, "VIP_vip012").color = Color.white;
		}
	}
	

	public override void Reset ()
	{
		currentVipInfo = GameData.Instance.GetCurrentVipInfo ();
		nextVipInfo = GameData.Instance.GetNextVipInfo ();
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
