/*
 * Runs an energy dialog that keeps a countdown label and the "item03" count/limit label up to
 * date, and offers a fill button. Init subscribes to item and background-timer events and
 * registers Update as a per-frame action; Destroy removes all three, so the two calls must stay
 * paired. Events swap in fresh data, while Update redraws the timer text every frame.
 */
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Unity;
using jalriNor.Excel;

public class EnergyState : AbsSniperDialogState
{
    /// <summary>
    /// Read by Update every frame. Reset and OnBgTimer replace it; while it is null the countdown
    /// label keeps its last text.
    /// </summary>
    private TimeProvider.BgTimer energyTimer = null;

    private UILabel timeLabel;

    public EnergyState()
    {

    }

    public override void Init() 
    {
        DoodleLegion.Instance.EventRegister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
        jalriNor.Unity.SingletonScript<Handler>.Instance.AddUpdateAction(Update);
        AddCompHolder(new jalriNor.Legion.UI.NGUICompHolder("energy_01panel", new Vector2(0.5f, 0.52f),
            Vector2.one));

        energyTimer = jalriNor.Unity.SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_ENERGY");
        timeLabel = GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_itemtxt1");

        // Fills the count label once from current data, because OnItemInfo otherwise runs only
        // when an ItemInfo event fires.
        ItemInfo itemInfo = GameData.Instance.GetItemInfo("item03");
        OnItemInfo(itemInfo);
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            case "energy_01_goldbtn02":
                if (GameData.Instance.FillEnergy())
                {
                    DoodleLegion.Instance.UILast();
                }
                else
                {
                    // When FillEnergy returns false, the dialog still leaves through UILast, and
                    // the gold shop tab of PaymentState is opened after a delay.
                    DoodleLegion.Instance.UILast();
                    // The lock is held for the whole 0.7 second delay, so no other UI input runs
                    // between leaving this dialog and opening PaymentState.
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;
                    SingletonScript<Handler>.Instance.HandleDelay(delegate
                    {
                        SingletonScript<NGUIManager>.Instance.IsLocked = false;
                        DoodleLegion.Instance.UINext<PaymentState>("item02");
                    }, 0.7f, true);
                }
                break;
            case "energy_01_close":
                DoodleLegion.Instance.UILast();
                break;
        }
    }

    
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        energyTimer = jalriNor.Unity.SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_ENERGY");        
        // Refreshes the cost label on every Reset, because the cost can change between visits
        // while Init runs only once.
        GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_nub02").text = GameData.Instance.GetEnergyCostCount().ToString();
    }

    public override void Destroy()
    {
        base.Destroy();
        DoodleLegion.Instance.EventUnregister<ItemInfo>(OnItemInfo);
        DoodleLegion.Instance.EventUnregister<TimeProvider.BgTimer>(OnBgTimer);
        jalriNor.Unity.SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
    }

    void OnItemInfo(ItemInfo itemInfo)
    {
        switch (itemInfo.ID)
        {
            case "item03":
                GetCompHolder("energy_01panel").GetComponent<UILabel>("energy_01_panel01/energy_01_itemtxt2").text = itemInfo.count + "/" + itemInfo.count_limit;
                break;
        }
    }

    void OnBgTimer(TimeProvider.BgTimer bgTimer)
    {
        // Other keys are ignored, so only the energy timer drives the countdown label.
        if (bgTimer.key.Equals("TIMER_ENERGY"))
        {
            energyTimer = bgTimer;
        }
    }

    void Update()
    {
        if (energyTimer != null)
        {
            timeLabel.text =  energyTimer.GetTimeStr();
        }
    }
}
