/*
 * Shows a recommended limited-time package, given as an LtoInfo in the first Reset message, with
 * its name, description, VIP points, discount, icon and a live countdown. Init registers Update
 * with the Handler singleton and Destroy removes it. Update therefore runs each frame while the
 * state exists and rewrites the time label once Reset has set item and timeLabel. The buy button
 * closes this dialog and opens the payment dialog with the "Package" message.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.Audio;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Util;
using jalriNor.Legion.Bases;
using jalriNor.Legion.UI;
using jalriNor.Unity.Support;
using jalriNor.Unity.Attribute;
using jalriNor.Excel;
using jalriNor.Legion.ExcelComparator;
using jalriNor.Legion.Client.Cs;
using jalriNor.Legion.Client.Scene;
using jalriNor.Legion.Client.UI;
public class RecommendPackageState : AbsSniperDialogState {
	private NGUICompHolder uiHolder;
	private LtoInfo item;
	private UILabel timeLabel;
	public RecommendPackageState(){}
	public override void Init(){
		this.AddCompHolder(new NGUICompHolder("recommendpackage_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
		uiHolder = GetCompHolder("recommendpackage_01panel");
		
		// Registered once per state in Init, not on each showing; Destroy removes the same
		// delegate.
		SingletonScript<Handler>.Instance.AddUpdateAction(Update);
	}
	
	public override void Destroy(){
		base.Destroy();
		SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
	}
	private void Update() {
		// Both fields stay null until the first Reset, so frames before that change nothing.
		if(item != null && timeLabel != null) {
			timeLabel.text = item.GetTimeStr();
		}
	}
	
	public override void Reset(params object[] messages){
		base.Reset(messages);
		item = (LtoInfo)messages[0];
		
		// The offer is initialised before its timer is attached; the timer key is "TIMER_LTO_"
		// plus the offer key, so key "pack1" gives "TIMER_LTO_pack1".
		item.Init();
		item.bgTimer = TimeProvider.Instance.GetBgTimer("TIMER_LTO_" + item.key);
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_packgetitle01").text = item.name;
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_details").text = item.description;
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").text = "VIP EXP+" + item.vip_point;
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_panelsale01/shop_sale01").text = item.discount;
		// The VIP label and its background are shown only for a positive vip_point; the label text
		// is set above in every case.
		if(item.vip_point > 0) {
			uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").enabled = true;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_vipbg").enabled = true;
		} else {
			uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").enabled = false;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_vipbg").enabled = false;
		}
		// With an empty icon name, shop_packge00 is shown at relative x 0.7 and shop_packge000 is
		// hidden. Otherwise shop_packge00 is hidden at 0.3 and shop_packge000 is shown.
		if(string.IsNullOrEmpty(item.icon)) {
			uiHolder.GetComponent<UIAnchor>("recommend_01_panel01/shop_itempanel01/shop_packge00").relativeOffset.x = 0.7f;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge00").enabled = true;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge000").enabled = false;
		} else {
			uiHolder.GetComponent<UIAnchor>("recommend_01_panel01/shop_itempanel01/shop_packge00").relativeOffset.x = 0.3f;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge00").enabled = false;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge000").enabled = true;
		}
		// The buy button's NGUIClick carries the offer object; OnClick here does not read it.
		uiHolder.GetComponent<NGUIClick>("recommend_01_panel01/shop_itempanel01/shop_goldbtn03").obj = item;
		NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge01"), item.icon);
			
		timeLabel = uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_time");
		
		SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift", false);
		DoodlePlatform.HideFeatureview();
	}
	
	public override void OnClick(GameObject go){
		base.OnClick(go);
		switch(go.name){
		case "recommend_01_close":
			DoodleLegion.Instance.UILast();
			break;
		case "shop_goldbtn03":
			DoodleLegion.Instance.UILast();
			DoodleLegion.Instance.UINext<PaymentState>("Package");
			break;
		}
	}
	
}
