/*
 * Dialog that takes a WeaponInfo in messages[0] and shows the icon of its paint item. Close
 * returns to the previous state. Recharge returns and then opens paint selection for the weapon.
 * Later returns, clears the paint's recharge flag and saves it through GameData.Update.
 */
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Net;
using UnityEngine;

public class RechargeState : AbsSniperDialogState {

    public WeaponInfo weaponInfo;
    public PaintInfo paintInfo;

	public RechargeState() : base() {

	}

	public override void Init () {
		AddCompHolder(new NGUICompHolder ("recharge_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
    }

	public override void Reset(params object[] messages) {
		base.Reset (messages);

        // A missing first message or one of another type makes this cast or index throw.
        weaponInfo = (WeaponInfo)messages[0];
        paintInfo = GameData.Instance.GetPaintInfoByWeapon(weaponInfo.ID);

        NGUIRes.SetSprite(GetCompHolder ("recharge_01panel").GetComponent<UISprite> ("recharge_01_panel01/recharge_recommend02"), GameData.Instance.GetItemInfo(paintInfo.ID).icon);
    }

    public override void OnClick(GameObject go) {
        base.OnClick(go);

        switch(go.name) {
            case "recharge_01_close":
                DoodleLegion.Instance.UILast();
                break;
            case "recharge_01_rechargebtn":
                DoodleLegion.Instance.UILast();
                // UILast runs first, so the paint selection is opened from the state under this
                // dialog.
                DoodleLegion.Instance.UINext<PaintSelectState>(weaponInfo);
                break;
            case "recharge_01_laterbtn":
                DoodleLegion.Instance.UILast();
                // The flag change only lasts because GameData.Update stores the changed paint.
                paintInfo.recharge = false;
                GameData.Instance.Update(paintInfo);
                break;
        }
    }

}
