/*
 * Drives the festival event panel. Init builds the top bar and event panel holders and registers
 * UpdateUI as a recurring update action, and Destroy removes it again. Reset, given a FestivalInfo
 * as its first message, caches that festival's events, limited-time offers and weapons from
 * GameData. It then fills the title, the offer block and two event cards, and grants any finished
 * but unclaimed event reward. OnClick routes offer purchases, mission starts and reward-weapon
 * views, and MissionStart checks download, lock, recommendations and energy, in that order, before
 * loading the Playing scene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Devs;
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;

public class FestivalState : AbsSniperPanelState
{
    /// <summary>
    /// Holder for the event_01panel hierarchy. Every widget lookup by path in this class goes
    /// through it, or through the card views taken from it.
    /// </summary>
    private NGUICompHolder uiHolder;
    /// <summary>
    /// Festival passed in the last Reset that carried messages. Later Reset calls and the purchase
    /// branch of OnClick reuse it to rebuild the panel.
    /// </summary>
    private FestivalInfo festivalInfo;
    /// <summary>
    /// Events of the current festival. Reset reads entries 0 and 1 into the two cards, so the list
    /// must hold at least two.
    /// </summary>
    private List<EventInfo> eventInfos;
    /// <summary>
    /// Limited-time offers of the festival. Only the first is used: UpdateUI shows its countdown,
    /// Reset shows or hides its block, and OnClick buys it.
    /// </summary>
    private List<LtoInfo> ltoInfos;
    /// <summary>
    /// Weapons of the festival, handed to WeaponSelectState as the list to browse when an event
    /// icon or get button is clicked.
    /// </summary>
    private List<WeaponInfo> weaponInfos;
    /// <summary>
    /// Recommendations of the mission whose start button was last clicked. MissionStart checks the
    /// equipped weapon against this field, not against the mission it receives.
    /// </summary>
    private List<MissionInfo.RecommendInfo> recommendInfos;

    /// <summary>
    /// Countdown label of the offer block, rewritten by UpdateUI.
    /// </summary>
    private UILabel packageTime;

    public override void Init()
    {
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("event_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
        // uiHolder must be set here before Reset, SetPackage or SetEvent run, because they all
        // resolve widgets through it.
        uiHolder = GetCompHolder("event_01panel");

        packageTime = uiHolder.GetComponent<UILabel>("event_package01/shop_time");

        // Registered once per Init and removed in Destroy, so the countdown refreshes for as long
        // as this state exists.
        Handler.Instance.AddUpdateAction(UpdateUI);
    }

    public override void Destroy()
    {
        base.Destroy();
        // Unregisters after the base teardown so the Handler stops calling UpdateUI on this state.
        Handler.Instance.RemoveUpdateAction(UpdateUI);
    }

    private void UpdateUI()
    {
        // Runs on every handler update, so it writes only when this state is the current NGUI
        // state and a first offer exists. The null and count checks cover updates that arrive
        // before Reset has loaded ltoInfos.
        if (NGUIManager.Instance.CurrentState is FestivalState && packageTime != null && ltoInfos != null && ltoInfos.Count > 0 && ltoInfos[0] != null)
        {
            packageTime.text = ltoInfos[0].GetTimeStr();
        }
    }

    /// <summary>
    /// A FestivalInfo as the first message loads that festival. A call with no messages, such as
    /// the one in MissionStart, re-renders from the cached lists. That requires an earlier call to
    /// have supplied a festival, since festivalInfo and eventInfos are read below.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        if (messages.Length > 0)
        {
            festivalInfo = (FestivalInfo)messages[0];
            eventInfos = GameData.Instance.GetEventInfos(festivalInfo);
            ltoInfos = GameData.Instance.GetLtoInfos(festivalInfo);
            weaponInfos = GameData.Instance.GetWeaponInfos(festivalInfo);
        }

        uiHolder.GetComponent<UILabel>("event_title").text = festivalInfo.description;
        // The offer block is shown only when a first offer exists and its weapon is not yet owned.
        // Otherwise the whole block, countdown label included, is hidden.
        if (ltoInfos != null && ltoInfos.Count > 0 && !ltoInfos[0].IsWeaponOwned())
        {
            uiHolder.GetChild("event_package01").SetActiveRecursively(true);
            SetPackage(ltoInfos[0], uiHolder.GetChild("event_package01"));
        }
        else
        {
            uiHolder.GetChild("event_package01").SetActiveRecursively(false);
        }
        // The third argument is the stored completion count for that event, which SetEvent uses to
        // choose the mission and scale its limits. Card 01 pairs with event 1 and card 02 with
        // event 2, matching the keys OnClick stores in GameContext.sEasterKey.
        SetEvent(eventInfos[0], uiHolder.GetChild("event_detail01"), GameContext.Instance.st_easter_event1_complete);
        SetEvent(eventInfos[1], uiHolder.GetChild("event_detail02"), GameContext.Instance.st_easter_event2_complete);

        // Grants each event that is done but not yet rewarded. Reward() runs immediately, the UI
        // locks, and the reward screen follows half a second later. With two such events, two
        // delayed callbacks each unlock, equip and push a RewardState.
        for (int i = 0; i < eventInfos.Count; i++)
        {
            var eventInfo = eventInfos[i];
            if (eventInfo.IsDone() && !eventInfo.IsRewarded())
            {
                ItemInfo itemInfo = eventInfo.Reward();
                NGUIManager.Instance.IsLocked = true;
                Handler.Instance.HandleDelay(() =>
                {
                    NGUIManager.Instance.IsLocked = false;
                    // The reward item's ID is also used as a weapon ID: the reward weapon is
                    // equipped before its RewardState opens.
                    GameData.Instance.SetEquipedWeaponInfo(GameData.Instance.GetWeaponInfo(itemInfo.ID));
                    DoodleLegion.Instance.UINext<RewardState>(itemInfo.name, itemInfo);
                }, 0.5f);
            }
        }
    }

    /// <summary>
    /// Fills the offer block through fixed paths under uiHolder. A price of "USD" is a real-money
    /// offer, shown as "$" plus the amount with the currency icon hidden. Any other price string is
    /// an item key, and that item's icon from GameData is shown beside the bare amount.
    /// </summary>
    private void SetPackage(LtoInfo ltoInfo, GameObject packageView)
    {
        uiHolder.GetComponent<UILabel>("event_package01/shop_packgetitle01").text = ltoInfo.name;
        uiHolder.GetComponent<UILabel>("event_package01/shop_details").text = ltoInfo.description;
        if (ltoInfo.price.Equals("USD"))
        {
            uiHolder.GetComponent<UILabel>("event_package01/shop_nub03").text = "$" + ltoInfo.price_count;
            uiHolder.GetComponent<UISprite>("event_package01/shop_gold").enabled = false;
        }
        else
        {
            uiHolder.GetComponent<UILabel>("event_package01/shop_nub03").text = "" + ltoInfo.price_count;
            UISprite priceIcon = uiHolder.GetComponent<UISprite>("event_package01/shop_gold");
            priceIcon.enabled = true;
            NGUIRes.SetSprite(priceIcon, GameData.Instance.GetItemInfo(ltoInfo.price).icon);
        }
        NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("event_package01/shop_packge01"), ltoInfo.icon);
    }

    /// <summary>
    /// Renders one event card. Only event_type 1, a mission event, is handled; any other type
    /// leaves the card as it was. index is a completion count that picks the mission and tunes its
    /// limits.
    /// </summary>
    private void SetEvent(EventInfo eventInfo, GameObject eventView, int index)
    {
        switch (eventInfo.event_type)
        {
            case 1:
                // event_params holds comma-separated mission IDs. index % 3 cycles through the
                // first three, so covering every index needs at least three entries.
                var missionIds = eventInfo.event_params.Split(',');
                //防止策划没配相应参数！即使offline也不影响
                var missionInfo = ClassHelper.DeepClone(GameData.Instance.GetMissionInfo(missionIds[index % 3]));
                // Both limits are quadratic in index and truncated to int. Index 0 gives
                // damage_lmt 18 and reload_lmt 29. Index 5 gives 24.53 -> 24 and 32.58 -> 32, with
                // mission ID missionIds[2].
                missionInfo.damage_lmt = (int) (- 0.0109f * index * index + 1.2f * index + 18.8f);
                missionInfo.reload_lmt = (int) (- 0.0009f * index * index + 0.65f * index + 29.35f);
                //Name
                eventView.transform.Find("mission_panelmission/mission_title").GetComponent<UILabel>().text =
                    eventInfo.IsAvailable() ? eventInfo.name + eventInfo.GetProgressStr() : eventInfo.name;
                //Description
                eventView.transform.Find("mission_panelmission/mission_missoninfo").GetComponent<UILabel>().text =
                    eventInfo.description;
                //Icon
                NGUIRes.SetSprite(eventView.transform.Find("mission_panelmission/event_icon").GetComponent<UISprite>(),
                    eventInfo.icon);
                //Mission Start Button
                eventView.transform.Find("mission_startpanel/mission_startbutton").GetComponent<NGUIClick>().obj =
                    missionInfo;
                // The start button carries the tuned mission and the icon carries the event;
                // OnClick casts each back from NGUIClick.obj.
                eventView.transform.Find("mission_panelmission/event_icon").GetComponent<NGUIClick>().obj = eventInfo;

                //Deadline
                bool isExpired = eventInfo.IsExpired(FestivalManager.Instance.serverNow);
                // Available and expired events show their deadline, and events not yet available
                // show their start time. Expiry is judged against FestivalManager's server time.
                eventView.transform.Find("mission_panelmission/mission_time").GetComponent<UILabel>().text =
                    eventInfo.IsAvailable() || isExpired ? eventInfo.GetDeadlineStr() : eventInfo.GetStartStr();
                // Expired events swap the time label for the expired marker.
                if (isExpired)
                {
                    eventView.transform.Find("mission_panelmission/mission_time").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_expired").gameObject.SetActiveRecursively(
                        true);
                }
                else
                {
                    eventView.transform.Find("mission_panelmission/mission_time").gameObject.SetActiveRecursively(
                        true);
                    eventView.transform.Find("mission_panelmission/mission_expired").gameObject.SetActiveRecursively(
                        false);
                }
                //Border
                if (eventInfo.IsAvailable())
                {
                    // Time, title and description are white while the event is available and gray
                    // otherwise.
                    eventView.transform.Find("mission_panelmission/mission_time").GetComponent<UILabel>().color =
                        Color.white;
                    eventView.transform.Find("mission_panelmission/mission_title").GetComponent<UILabel>().color =
                        Color.white;
                    eventView.transform.Find("mission_panelmission/mission_missoninfo").GetComponent<UILabel>()
                        .color = Color.white;
                }
                else
                {
                    eventView.transform.Find("mission_panelmission/mission_time").GetComponent<UILabel>().color =
                        Color.gray;
                    eventView.transform.Find("mission_panelmission/mission_title").GetComponent<UILabel>().color =
                        Color.gray;
                    eventView.transform.Find("mission_panelmission/mission_missoninfo").GetComponent<UILabel>()
                        .color = Color.gray;
                }
                //Button
                if (eventInfo.IsDone())
                {
                    //Complete
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(false);
                    // Only one of the start, get and complete panels is left active. A done event
                    // shows complete, an unavailable one shows get, and otherwise start is shown.
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(true);
                }
                else if (!eventInfo.IsAvailable())
                {
                    //Get
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(false);
                    // The get button carries the event so OnClick can open its reward weapon in
                    // WeaponSelectState.
                    eventView.transform.Find("mission_getpanel/mission_getbutton").GetComponent<NGUIClick>().obj =
                        eventInfo;
                }
                else if (!eventInfo.IsDone())
                {
                    //Start
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(false);
                    // The start panel shows the energy cost that MissionStart will try to spend.
                    eventView.transform.Find("mission_startpanel/mission_startenergycount")
                        .GetComponent<UILabel>().text = missionInfo.energy_cost.ToString();
                }

                // Recommendation icons and counts are activated only for available events.
                // SetRecommendInfos then decides per slot which sprite and label stay enabled.
                if (eventInfo.IsAvailable())
                {
                    eventView.transform.Find("mission_panelmission/mission_recommend1")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend01")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend02")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend03")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend01count")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend02count")
                        .gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend03count")
                        .gameObject.SetActiveRecursively(true);
                    SetRecommendInfos(missionInfo, eventView);
                }
                else
                {
                    eventView.transform.Find("mission_panelmission/mission_recommend1")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend01")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend02")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend03")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend01count")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend02count")
                        .gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend03count")
                        .gameObject.SetActiveRecursively(false);
                }
                break;
        }
    }

    /// <summary>
    /// Fills the three recommendation slots of a card. Keys containing "KEY_" are weapon-stat
    /// targets, compared with the equipped weapon for the mission's weapon type. Other keys name
    /// items whose owned count is compared with the value. An item entry hides its own slot and is
    /// remembered, and the last one is drawn into slot 03 after the loop, replacing whatever the
    /// loop put there.
    /// </summary>
    private void SetRecommendInfos(MissionInfo missionInfo, GameObject view)
    {
        var recommendInfos = missionInfo.GetRecommendInfos();
        var currentWeaponInfo = GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type);
        MissionInfo.RecommendInfo rcdPaint = null;
        // Slot 03 is resolved in advance so the remembered item entry can be drawn into it once
        // the loop ends.
        UISprite usvRecommend03P = view.transform.Find("mission_panelmission/mission_recommend0" + 3).GetComponent<UISprite>();
        UILabel ulbRecommend03P =
                    view.transform.Find(string.Format("mission_panelmission/mission_recommend0{0}count", 3))
                        .GetComponent<UILabel>();
        for (int i = 0; i < 3; i++)
        {
            UISprite usvRecommend = view.transform.Find("mission_panelmission/mission_recommend0" + (i + 1)).GetComponent<UISprite>();
            UILabel ulbRecommend =
                view.transform.Find(string.Format("mission_panelmission/mission_recommend0{0}count", (i + 1)))
                    .GetComponent<UILabel>();
            // Slots past the end of the list fall through to the final else and are hidden.
            if (i < recommendInfos.Count && recommendInfos[i].key.Contains("KEY_"))
            {
                var rcdInfo = recommendInfos[i];
                usvRecommend.enabled = true;
                ulbRecommend.enabled = true;
                // Each stat key gets its own gunstyle sprite. SetRecommendColor then shows the
                // target value, green when the equipped weapon meets it and red when it doesn't.
                switch (rcdInfo.key)
                {
                    //武器推荐
                    case "KEY_DAMAGE":
                        usvRecommend.spriteName = "gunstyle_05";
                        SetRecommendColor(ulbRecommend, currentWeaponInfo.GetDamageCurrent(),
                                               rcdInfo.value);
                        break;
                    case "KEY_RELOAD":
                        usvRecommend.spriteName = "gunstyle_03";
                        SetRecommendColor(ulbRecommend, currentWeaponInfo.GetReloadCurrent(),
                                               rcdInfo.value);
                        break;
                    case "KEY_ZOOM":
                        usvRecommend.spriteName = "gunstyle_02";
                        SetRecommendColor(ulbRecommend, currentWeaponInfo.GetZoomCurrent(),
                                               rcdInfo.value);
                        break;
                    case "KEY_STABILITY":
                        usvRecommend.spriteName = "gunstyle_04";
                        SetRecommendColor(ulbRecommend, currentWeaponInfo.GetStabilityCurrent(),
                                               rcdInfo.value);
                        break;
                    case "KEY_CART":
                        usvRecommend.spriteName = "gunstyle_01";
                        SetRecommendColor(ulbRecommend, currentWeaponInfo.GetCartCurrent(),
                                               rcdInfo.value);
                        break;
                    // A "KEY_" key outside the five stats is treated as an item ID: green when the
                    // owned count reaches the value, yellow otherwise.
                    default:
                        var itemInfoTmp = GameData.Instance.GetItemInfo(rcdInfo.key);
                        NGUIRes.SetSprite(usvRecommend, itemInfoTmp.icon);
                        if (itemInfoTmp.count >= rcdInfo.value)
                        {
                            ulbRecommend.color = Color.green;
                        }
                        else
                        {
                            ulbRecommend.color = Color.yellow;
                        }
				
                        ulbRecommend.text = "" + 1;
                        break;
                }
            }
            else if (i < recommendInfos.Count && !recommendInfos[i].key.Contains("KEY_"))
            {
                usvRecommend.enabled = false;
                ulbRecommend.enabled = false;
                var rcdInfo = recommendInfos[i];
                var itemInfoTmp = GameData.Instance.GetItemInfo(rcdInfo.key);
                NGUIRes.SetSprite(usvRecommend, itemInfoTmp.icon);
                if (itemInfoTmp.count >= rcdInfo.value)
                {
                    ulbRecommend.color = Color.green;
                }
                else
                {
                    ulbRecommend.color = Color.yellow;
                }
				
                ulbRecommend.text = "" + 1;
                // Only the last item entry is kept, so with two item entries the later one takes
                // slot 03.
                rcdPaint = rcdInfo;
            }
            else
            {
                usvRecommend.enabled = false;
                ulbRecommend.enabled = false;
            }
        }
        // The remembered item uses the same green/yellow rule, and slot 03 is enabled again even
        // if the loop disabled it.
        if(rcdPaint != null)
        {
            var itemInfoTmp = GameData.Instance.GetItemInfo(rcdPaint.key);
            NGUIRes.SetSprite(usvRecommend03P, itemInfoTmp.icon);
            if (itemInfoTmp.count >= rcdPaint.value)
            {
                ulbRecommend03P.color = Color.green;
            }
            else
            {
                ulbRecommend03P.color = Color.yellow;
            }

            ulbRecommend03P.text = "" + 1;
            //设置迷彩
            usvRecommend03P.enabled = true;
            ulbRecommend03P.enabled = true;
        }

    }

    /// <summary>
    /// Green when currentValue reaches targetValue and red otherwise; for example, current 20
    /// against target 24 is red. The label always shows the target, not the current value.
    /// </summary>
    private void SetRecommendColor(UILabel ul, int currentValue, int targetValue)
    {
        if (currentValue >= targetValue)
        {
            ul.color = Color.green;
        }
        else
        {
            ul.color = Color.red;
        }
        ul.text = "" + targetValue;
    }

    #region 点击方法、切换状态和UI

    /// <summary>
    /// Dispatches on the clicked object's name. Buttons carry their data in NGUIClick.obj, which is
    /// set when the cards are built. base.OnClick runs first, and the Easter log after the switch
    /// runs for every click, whether matched or not.
    /// </summary>
    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "shop_goldbtn03":
                // Buys the first offer, the one shown in the package block. A completed non-USD
                // purchase rebuilds the panel, shows the bought items and logs the offer. A failed
                // purchase only rebuilds, and a completed USD purchase triggers neither here.
                LtoInfo ltoInfo = ltoInfos[0];
                var complete = GameData.Instance.BuyLtoInfo(ltoInfo);
                if (complete && !ltoInfo.price.Equals("USD"))
                {
                    Reset(festivalInfo);
                    DoodleLegion.Instance.UINext<RewardState>(ltoInfo.name, GameData.Instance.GetItemInfos(ltoInfo));
                    FlurryLogger.Instance.LTO(ltoInfo.name);
                }
                else if (!complete)
                {
                    Reset(festivalInfo);
                }
                break;
            case "mission_startbutton":
                MissionInfo missionInfo = (MissionInfo) go.GetComponent<NGUIClick>().obj;
                // The button's grandparent is its card, event_detail01 or event_detail02. A card
                // name containing "1" selects the event 1 key, and any other name selects event 2.
                if (go.transform.parent.parent.name.Contains("1"))
                {
                    GameContext.sEasterKey = "st_easter_event1_complete";
                }
                else
                {
                    GameContext.sEasterKey = "st_easter_event2_complete";
                }
                // Stored before MissionStart because MissionStart reads recommendInfos from this
                // field.
                recommendInfos = missionInfo.GetRecommendInfos();
                MissionStart(missionInfo);
                break;
            case "event_icon":
                EventInfo eventInfo = (EventInfo) go.GetComponent<NGUIClick>().obj;
                // The icon and the get button both open the event's reward weapon inside the
                // festival's weapon list.
                WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(eventInfo.reward_id);
                DoodleLegion.Instance.UINext<WeaponSelectState>(weaponInfo, weaponInfos);
                break;
            case "mission_getbutton":
                EventInfo eventInfoGet = (EventInfo) go.GetComponent<NGUIClick>().obj;
                WeaponInfo weaponInfoGet = GameData.Instance.GetWeaponInfo(eventInfoGet.reward_id);
                DoodleLegion.Instance.UINext<WeaponSelectState>(weaponInfoGet, weaponInfos);
                break;
        }
        FlurryLogger.Instance.Easter(go.name, GameContext.Instance.st_easter_event1_complete.ToString(), GameContext.Instance.st_easter_event2_complete.ToString());
    }

    /// <summary>
    /// A download in progress ignores the call. A mission not yet downloaded starts its download
    /// and re-renders, and a locked mission is ignored. Next, a non-empty tip from the equipped
    /// weapon's check opens RecommendState. Otherwise energy is spent: on success the Playing scene
    /// loads behind LoadingState, and on failure EnergyState opens.
    /// </summary>
    public void MissionStart(MissionInfo missionInfo)
    {
        if (missionInfo.IsDownloading())
            return;
        if (!missionInfo.IsDownloaded())
        {
            missionInfo.Download();
            // Reset with no messages re-renders from the cached festival lists.
            Reset();
            return;
        }
        if (missionInfo.is_locked)
        {
            return;
        }

        WeaponInfo weaponInfo = GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type);
        string tip = weaponInfo.Check(recommendInfos);
        if (!string.IsNullOrEmpty(tip))
        {
            DoodleLegion.Instance.UINext<RecommendState>(weaponInfo, recommendInfos);
        }
        else if (GameData.Instance.CostEnergy(missionInfo.energy_cost))
        {
            PlayingSceneParam playingSceneParam = new PlayingSceneParam();
            playingSceneParam.missionInfo = missionInfo;
            DoodleLegion.Instance.UINext<LoadingState>();
            DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", playingSceneParam);
            NGUIManager.Instance.IsLocked = true;
            // A mission already marked done is logged as a retry, and any other mission as a first
            // start.
            if (missionInfo.is_done)
            {
                FlurryLogger.Instance.Mission_Retry_Start(missionInfo.ID);
            }
            else
            {
                FlurryLogger.Instance.Mission_First_Start(missionInfo.ID);
            }
        }
        else
        {
            DoodleLegion.Instance.UINext<EnergyState>();
        }
    }
    #endregion

    /// <summary>
    /// The ad show and hide hooks do nothing for this panel.
    /// </summary>
    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }
}
