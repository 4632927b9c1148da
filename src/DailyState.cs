/*
 * Shows the daily sign-in reward dialog and handles its buttons. Init registers one NGUI panel
 * holder. Reset fills a DailyRewardAdapter on that panel with every DailyRewardInfo row and
 * refreshes it. OnClick dispatches on the clicked object's name. The VIP claim path either sends
 * players with zero VIP points to the VIP page or grants a once-only VIP bonus guarded by the
 * "VIP_REWARDED" preference. The day claim path maps the button's parent name to a day index, asks
 * Global.Instance.daily to grant it, then opens a weapon or item reward dialog, calling Reset
 * after each grant so the list shows the new state.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity.Audio;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.Bases;
using jalriNor.Legion.UI;
using jalriNor.Legion.Util;
using jalriNor.Unity.Attribute;
using jalriNor.Unity.Support;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Legion.ExcelComparator;
using jalriNor.Legion.Client.Cs;
using jalriNor.Legion.Client.Scene;
using jalriNor.Legion.Client.UI;

public class DailyState : AbsSniperDialogState {
	public DailyState(){}
	public override void Init(){
		// The panel is anchored at the centre (0.5, 0.5) with scale Vector2.one; Reset looks it up
		// again by the same name, so the two strings must match.
		this.AddCompHolder(new NGUICompHolder("dailybonus_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
	}
	public override void Reset(params object[] messages){
		base.Reset(messages);
		
		
		// The adapter must sit on the panel's root object itself, since GetComponent searches only
		// that object.
		var adapter = GetCompHolder("dailybonus_01panel").go.GetComponent<DailyRewardAdapter>();
		adapter.Items = GameData.Instance.SelectAll<DailyRewardInfo>();
		adapter.Reset();
		
	}
	public override void OnClick(GameObject go){
		base.OnClick(go);
		switch(go.name){
		case "dailybonus_01_claimbtn_vip":
			// With zero VIP points nothing is granted: this dialog closes and PlayerInfoState
			// opens on its Vip page.
			if (GameData.Instance.GetCurrentVipInfo().vip_point == 0)
			{
				DoodleLegion.Instance.UILast();
				DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
			} 
			else if (!GameContext.Instance.GetKvPref<bool>("VIP_REWARDED", false))	
			{
				// The flag is written before VipReward runs, so later taps skip the grant and
				// reach only the logging call below.
				GameContext.Instance.SetKvPref("VIP_REWARDED", true);  
				
				GameData.Instance.VipReward();
				// Reset with no messages reloads the adapter, so the claimed state is drawn before
				// the reward dialog is pushed on top.
				Reset();
				
				// The reward dialog gets the current VIP level's daily_extra item and count,
				// wrapped as a one-item list that RewardState accepts as its second message.
				var currentVipInfo = GameData.Instance.GetCurrentVipInfo();
				List<ItemInfo> items = new List<ItemInfo>();
				ItemInfo info = new ItemInfo();
				info.ID = currentVipInfo.daily_extra_id;
				info.icon = GameData.Instance.GetItemInfo(currentVipInfo.daily_extra_id).icon;
				info.count = currentVipInfo.daily_extra_count;
				items.Add(info);
				
				DoodleLegion.Instance.UINext<RewardState>("REWARD", items);
			}
			// Logged with the VIP level name on every tap of this button, including the redirect
			// and already-claimed cases.
			FlurryLogger.Instance.Daily_Reward(GameData.Instance.GetCurrentVipInfo().name);
			break;
		case "dailybonus_01_close":
			DoodleLegion.Instance.UILast();
			break;
			#region sign
		// Closes this dialog and opens weapon selection for the "WeaponInfo_03" entry.
		case "dailybonus_01_gifticon02":
			DoodleLegion.Instance.UILast();
			DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetWeaponInfo("WeaponInfo_03"));
			break;
		case "dailybonus_01_claimbtn91":
			// When no day is left to claim, the day button repeats the VIP claim behaviour above
			// and returns, so neither the offer step nor the day counter runs.
			if (Global.Instance.daily.GetAvailableDayCount() == 0)
			{
				if (GameData.Instance.GetCurrentVipInfo().vip_point == 0)
				{
					DoodleLegion.Instance.UILast();
					DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
				} 
				else if (!GameContext.Instance.GetKvPref<bool>("VIP_REWARDED", false))
				{
					GameContext.Instance.SetKvPref("VIP_REWARDED", true);   
					
					GameData.Instance.VipReward();
					Reset();
					
					var currentVipInfo = GameData.Instance.GetCurrentVipInfo();
					List<ItemInfo> items = new List<ItemInfo>();
					ItemInfo info = new ItemInfo();
					info.ID = currentVipInfo.daily_extra_id;
					info.icon = GameData.Instance.GetItemInfo(currentVipInfo.daily_extra_id).icon;
					info.count = currentVipInfo.daily_extra_count;
					items.Add(info);
					
					DoodleLegion.Instance.UINext<RewardState>("REWARD", items);
				}
				FlurryLogger.Instance.Daily_Reward(GameData.Instance.GetCurrentVipInfo().name);	
				return;
			}
			
			DailyRewardInfo signRewardInfo = null;
			string rewardId = null;
			int rewardCount = 0;
			bool reward = false;

			// The parent's name picks day index 0 to 6, and each case reads that day's reward id
			// and count before calling RewardOne. A parent name outside these seven leaves reward
			// false and rewardId null, so only the offer step below runs.
			switch(go.transform.parent.name)
			{
			case "DailyRewardInfo000":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(0);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(0);
				break;
			case "DailyRewardInfo001":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(1);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(1);
				break;
			case "DailyRewardInfo002":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(2);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(2);
				break;
			case "DailyRewardInfo003":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(3);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(3);
				break;
			case "DailyRewardInfo004":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(4);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(4);
				break;
			case "DailyRewardInfo005":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(5);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(5);
				break;
			case "DailyRewardInfo006":
				signRewardInfo = GameData.Instance.GetDailyRewardInfo(6);
				rewardId = signRewardInfo.GetRewardId();
				rewardCount = signRewardInfo.GetRewardCount();
				reward = Global.Instance.daily.RewardOne(6);
				break;
			}


			
			// The daily offer pool gets a random offer started whenever none is running, whether or not
			// the claim succeeded.
			if (!GameData.Instance.IsOffering(LtoInfo.TYPE_DAILY)){
				var ltoInfo = GameData.Instance.RandomLtoInfo(LtoInfo.TYPE_DAILY);
				if (ltoInfo != null){
					ltoInfo.Offering(true);
				}
			}
			
			if(reward) {
				// The day counter goes up only for a claim that RewardOne granted.
				GameContext.Instance.st_game_day++;
				GameContext.Instance.st_first_dailyreward = true;
				Reset();
				
				// A reward id containing "WeaponInfo" leads to weapon selection, and only in that
				// case is this dialog closed first; item rewards open RewardState on top of it.
				if(rewardId.Contains("WeaponInfo")) {
					DoodleLegion.Instance.UILast();
					DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetWeaponInfo(rewardId));
				} else {
					List<ItemInfo> items = new List<ItemInfo>();
					ItemInfo info = new ItemInfo();
					info.ID = rewardId;
					info.icon = GameData.Instance.GetItemInfo(rewardId).icon;
					info.count = rewardCount;
					items.Add(info);
					
					DoodleLegion.Instance.UINext<RewardState>("REWARD", items);
				}				
				// Logged with the parent name, for example "DailyRewardInfo003" for day index 3.
				FlurryLogger.Instance.Daily_Reward(go.transform.parent.name);
			}
			break;
		#endregion sign
		}
	}
	
}
