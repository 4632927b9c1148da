/*
 * Shows a reward dialog with a title, up to five item slots and an optional content line, and
 * chooses where its button leads. Reset takes a title string, then either one ItemInfo or a list
 * of them, and optionally a string. SetRewardInfos places the slots, sizes the frame and button by
 * item count, and records whether the shown rewards include a weapon or a paint. OnClick uses
 * those flags: both the close and OK buttons close the dialog, then open weapon upgrade for the
 * weapon or paint selection for the paint's weapon.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Unity.Support;
using jalriNor.Unity.Attribute;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Util;
using jalriNor.Legion.Bases;
using jalriNor.Legion.UI;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Legion.Routers.App.Views;
using jalriNor.Legion.Routers.App;
using jalriNor.Legion.Routers.App.Bro;
using jalriNor.Legion.Ai;
using jalriNor.Unity.Audio;
using jalriNor.Legion.ExcelComparator;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.Client.Cs;
using jalriNor.Legion.Client.Scene;
using jalriNor.Legion.Client.UI;

public class RewardState : AbsSniperDialogState {
	private List<ItemInfo> rewardInfos;
	/// <summary>
	/// Set by SetRewardInfos when a shown id contains "WeaponInfo". weaponId keeps the last such id
	/// among the first five, and a weapon outranks a paint in both the button label and OnClick.
	/// </summary>
	private bool containsWeapon;
	private string weaponId;
	/// <summary>
	/// Checked in an else branch, so an id containing both "WeaponInfo" and "Paint" counts only as
	/// a weapon.
	/// </summary>
	private bool containsPaint;
	private string paintId;
	public RewardState(){}
	public override void Init(){
		this.AddCompHolder(new NGUICompHolder("reward_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
	}
	public override void Reset(params object[] messages){
		base.Reset(messages);
		
		GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_title").text = (string) messages[0];
		// A single ItemInfo is wrapped in a new list. Otherwise messages[1] is cast to
		// List<ItemInfo> and the caller's list is kept as it is.
		if(messages[1] is ItemInfo) {
			rewardInfos = new List<ItemInfo>();
			rewardInfos.Add((ItemInfo)messages[1]);
		} else {			
			rewardInfos = (List<ItemInfo>) messages[1];
		}
		// The content label is shown only when a third message exists and is a string; otherwise
		// it is hidden.
		if(messages.Length > 2 && messages[2] is string) {
			GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").enabled = true;		
			GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").text = (string)messages[2];
		} else {
			GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").enabled = false;
		}
		SetRewardInfos();
		
		SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift", false);
	}
	
	private void SetRewardInfos() {
		var uiHolder = GetCompHolder("reward_01panel");

		// At most five slots are shown, spaced 0.15 apart and centred on 0.5. With 3 items, start =
		// 0.5 - 1 * 0.15 = 0.35, giving 0.35, 0.5 and 0.65. With 5 items the slots run from 0.2 to
		// 0.8.
		int rewardCount = Mathf.Min(5, rewardInfos.Count);
		// The 1.0f forces float division: with 2 items, start is 0.5 - 0.5 * 0.15 = 0.425, whereas
		// integer division would give 0.5. An empty list gives 0.575, which no slot uses.
		float start = 0.5f - (rewardCount-1)*1.0f/2 * 0.15f; //\u9996\u4e2a\u9053\u5177\u663e\u793a\u4f4d\u7f6e
		containsWeapon = false;
		containsPaint = false;
		// All five slots are visited each time, so slots left from an earlier, larger reward are
		// hidden again.
		for(int i=0; i<5; i++) {
			var itemIcon = uiHolder.GetComponent<UISprite>("reward_01_panel01/reward_reward0" + (i+1));
			var itemCount = uiHolder.GetComponent<UILabel>(string.Format("reward_01_panel01/reward_reward0{0}count", i+1));
			var itemLight1 = uiHolder.GetComponent<UISprite>(string.Format("reward_01_panel01/reward_reward0{0}light1", i+1));
			var itemLight2 = uiHolder.GetComponent<UISprite>(string.Format("reward_01_panel01/reward_reward0{0}light2", i+1));
			// Items past the fifth are never shown or checked for weapon or paint.
			if(i < rewardInfos.Count) {
				var info = rewardInfos[i];
				if(info.ID.Contains("WeaponInfo")) {
					containsWeapon = true;
					weaponId = info.ID;
				} else if(info.ID.Contains("Paint")) {
					containsPaint = true;
					paintId = info.ID;
				}
				itemIcon.enabled = true;
				// The icon's whole GameObject is switched on along with the sprite; the hide
				// branch turns both off.
				itemIcon.gameObject.SetActiveRecursively(true);
				itemCount.enabled = true;
				itemLight1.enabled = true;
				itemLight2.enabled = true;
				
				itemIcon.GetComponent<UIAnchor>().relativeOffset.x = start + i * 0.15f;
				itemCount.GetComponent<UIAnchor>().relativeOffset.x = start + i * 0.15f;
				itemLight1.GetComponent<UIAnchor>().relativeOffset.x = start + i * 0.15f;
				itemLight2.GetComponent<UIAnchor>().relativeOffset.x = start + i * 0.15f;
				
				NGUIRes.SetSprite(itemIcon, info.icon);
				itemCount.text = "x" + ItemInfo.GetStr(info.count);
			} else {
				itemIcon.enabled = false;
				itemIcon.gameObject.SetActiveRecursively(false);
				itemCount.enabled = false;
				itemLight1.enabled = false;
				itemLight2.enabled = false;
			}
		}
		
		// Uses the full count rather than the capped one. One item gives frames 0.3 wide with the
		// close button at 0.69; two or three give 0.5 and 0.79. Zero, or four or more, give 0.75
		// with the OK button at 0.7.
		switch(rewardInfos.Count){
		case 1:
			uiHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.69f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.3f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.3f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.3f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.3f;
			break;
		case 2:
		case 3:
			uiHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.79f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.5f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.5f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.5f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.5f;
			break;
		default:
			uiHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.94f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.75f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.75f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.75f;
			uiHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.7f;
			break;
		}
		
		// The label matches what OnClick will open: VIEW for weapon upgrade, PAINT for paint
		// selection, COLLECT for closing only.
		if(containsWeapon) {
			uiHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "VIEW";
		} else if (containsPaint) {
			uiHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "PAINT";
		} else {
			uiHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "COLLECT";
		}
	}
	
	public override void OnClick(GameObject go){
		base.OnClick(go);
		switch(go.name){
		case "reward_01_close":
		case "reward_01_okbtn":
			DoodleLegion.Instance.UILast();
			// Both buttons act the same. With neither flag set, the dialog only closes.
			if(containsWeapon) {
				DoodleLegion.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetWeaponInfo(weaponId));
			} else if(containsPaint) {
				// The paint's weapon_id picks the weapon whose paint selection opens.
				DoodleLegion.Instance.UINext<PaintSelectState>(GameData.Instance.GetWeaponInfo(GameData.Instance.GetPaintInfo(paintId).weapon_id));
			}
			break;
		}
	}
}
