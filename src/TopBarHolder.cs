/*
 * Top bar showing the player's gold, cash, energy, level progress and VIP level, with buttons that
 * open the matching screens. Init registers for item, timer and VIP events, then pushes the
 * current values through the same handlers so the labels are filled at once. Destroy unregisters
 * the same three handlers, so the two calls must be paired. Reset toggles the level red dot.
 */
using System;

using UnityEngine;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.UI;
using jalriNor.Excel;

public class TopBarHolder : NGUICompHolder {
    /// <summary>
    /// Last background timer received with the key TIMER_ENERGY; other timers are ignored.
    /// </summary>
    TimeProvider.BgTimer energyTimer;

    UILabel timeLabel;

    bool isMainState;
	public TopBarHolder (string prefabName) : base(prefabName)
	{
    }
    public TopBarHolder (string prefabName, Vector2 relativeOffset, Vector2 relativeSize, bool isMainState = false) : base(prefabName, relativeOffset, relativeSize)
	{
        this.isMainState = isMainState;
        // On the main screen the back button shows a settings sprite, matching OnClick, which
        // opens settings from MainState.
        if(isMainState) {
            GetComponent<UISprite>("main_backpanel/main_backbutton").spriteName = "bn_setting";
        }
	}

	public override void OnClick (GameObject go)
	{
        switch(go.name) {
        case "main_backbutton"://back UI
        case "main_backbutton1":
            // From MainState this button opens settings; on any other screen it goes back one
            // state.
            if(DoodleLegion.Instance.UICurrent().Key().Equals(typeof(MainState).Name)) {
                DoodleLegion.Instance.UINext<SettingState>();
            } else {
                DoodleLegion.Instance.UILast();
            }
            break;
        case "main_levelbutton"://level
            DoodleLegion.Instance.UINext<PlayerInfoState>();
            break;
        case "main_framegold01":// gold question
            DoodleLegion.Instance.UINext<PaymentState>("item02");
            break;
        case "main_framemoney01":// money question
            DoodleLegion.Instance.UINext<PaymentState>("item01");
            break;
        case "main_energy01":// energy question
            // When energy is full, this tap does nothing.
            if(!GameData.Instance.IsEnergyFull()) {
                DoodleLegion.Instance.UINext<EnergyState>();
            }
            break;
        case "main_vip_icon":
            DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
            // Input stays locked for half a second after the VIP page opens, then the delayed
            // callback unlocks it.
            NGUIManager.Instance.IsLocked = true;
            SingletonScript<Handler>.Instance.HandleDelay(()=>{
                NGUIManager.Instance.IsLocked = false;
            }, 0.5f);
            break;
        }
    }

    public override void Init ()
    {
        base.Init ();

        DoodleLegion.Instance.EventRegister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
        DoodleLegion.Instance.EventRegister<VipInfo>(OnVipInfo);

        {
            ItemInfo ii = GameData.Instance.GetItemInfo("item02");
            OnItemInfo(ii);

            ii = GameData.Instance.GetItemInfo("item01");
            OnItemInfo(ii);

            ii = GameData.Instance.GetItemInfo("item03");
            OnItemInfo(ii);
        }

        {
            OnVipInfo(GameData.Instance.GetCurrentVipInfo());
        }

        {
            Levelup levelup = GameData.Instance.GetCurrentLevelup();

            // The level is set here directly because Init does not push itemexp through
            // OnItemInfo.
            GetComponent<UILabel>("main_level/main_levelpanel/main_levellabel").text = "LV."+levelup.level;
            GetComponent<UISprite>("main_level/main_progress").fillAmount = GameData.Instance.GetLevelupProgress();
            
        }
    }

    public override void Reset (params object[] messages)
    {
		base.Reset (messages);

        // The red dot on the level button shows when either a daily challenge or an achievement is
        // available.
        if(GameData.Instance.IsAvailableDailyChallenge() || GameData.Instance.IsAvailableAchievement()) {
            GetComponent<UISprite>("main_level/main_levelred").enabled = true;
        } else {
            GetComponent<UISprite>("main_level/main_levelred").enabled = false;
        }
    }

    public override void Destroy ()
    {
		base.Destroy ();

        DoodleLegion.Instance.EventUnregister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventUnregister<TimeProvider.BgTimer>(OnBgTimer);
        DoodleLegion.Instance.EventUnregister<VipInfo>(OnVipInfo);
    }

    void OnItemInfo(ItemInfo itemInfo) {
        // Events for item ids other than these four leave the bar unchanged. item03 shows count
        // over limit, for example 3/5, and itemexp redraws the level and progress.
        switch(itemInfo.ID) {
        case "item02": // gold
            GetComponent<UILabel>("main_panelgold01/main_gold_num").text = itemInfo.GetCountStr();
            break;
        case "item01":
            GetComponent<UILabel>("main_panelmoney01/main_cash_num").text = itemInfo.GetCountStr();
            break;
        case "item03":
            GetComponent<UILabel>("main_energy/main_energy").text = itemInfo.count +"/"+ itemInfo.count_limit;
            break;
        case "itemexp":
            GetComponent<UILabel>("main_level/main_levelpanel/main_levellabel").text = "LV."+GameData.Instance.GetCurrentLevelup().level;
            GetComponent<UISprite>("main_level/main_progress").fillAmount = GameData.Instance.GetLevelupProgress();
            break;
        }
    }

    void OnBgTimer(TimeProvider.BgTimer bgTimer) {
        if(bgTimer.key.Equals("TIMER_ENERGY")) {
            energyTimer = bgTimer;
        }
    }

    private void OnVipInfo(VipInfo vipInfo) {
        // Only the last character of the VIP name is shown; for example, a name ending in "3"
        // shows "3". The name must be non-empty.
        GetComponent<UILabel>("main_vip_level").text = vipInfo.name.Substring(vipInfo.name.Length-1);
    }
}
