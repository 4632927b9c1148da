/*
 * Shows a guide dialog built from a GuideInfo passed as the first Reset message and routes its two
 * buttons. Reset copies the title, description, button text and icon into the panel. OnClick
 * closes the dialog; for the two pack types it also starts the LtoInfo named by btn_action and
 * opens the payment dialog, and it logs both buttons with the guide title.
 */
using UnityEngine;
using jalriNor.Unity.Support;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.Client.Cs;
using jalriNor.Legion.Client.Scene;
using jalriNor.Legion.Client.UI;

public class GuideState : AbsSniperDialogState {
	GuideInfo guideInfo;
	NGUICompHolder uiHolder;
	public GuideState(){}
	public override void Init(){
		this.AddCompHolder(new NGUICompHolder("guide_01panel", new Vector2(0.5f, 0.5f), Vector2.one));
		uiHolder = GetCompHolder("guide_01panel");
	}

	public override void Reset(params object[] messages){
		base.Reset(messages);
		
		// Any exception while reading the message or filling the panel is swallowed. guideInfo
		// then keeps its previous value, or null before the first success, and OnClick reads it on
		// both buttons.
		try {
			guideInfo = (GuideInfo)messages[0];
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_title01").text = guideInfo.title;
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_content01").text = guideInfo.describe;
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_action/guide_01_action").text = guideInfo.btn_txt;

			NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("guide_01_panel01/guide_01_icon"), guideInfo.icon);
		} catch(System.Exception) {
		}
		// Runs whether or not the panel was filled.
		DoodlePlatform.HideFeatureview();
	}
	
	public override void OnClick(GameObject go){
		base.OnClick(go);
		switch(go.name){
		case "guide_01_close":
			DoodleLegion.Instance.UILast();
			FlurryLogger.Instance.GuideInfo(guideInfo.title + "_" + go.name, go.name);
			break;
		case "guide_01_action01":
			DoodleLegion.Instance.UILast();
			// Only TYPE_PACK_GC and TYPE_PACK_MISSION do more than close. Init runs on the offer
			// before Offering(true), and if no offer has that key, no payment dialog opens.
			switch(guideInfo.pack_type){
			case GuideInfo.TYPE_PACK_GC:
			case GuideInfo.TYPE_PACK_MISSION:
				LtoInfo packageInfo = GameData.Instance.GetLtoInfoByKey(guideInfo.btn_action);
				if(packageInfo != null){
					packageInfo.Init();
					packageInfo.Offering(true);
					
					DoodleLegion.Instance.UINext<PaymentState>("Package");
				}
				break;
			}
			FlurryLogger.Instance.GuideInfo(guideInfo.title + "_" + go.name, go.name);
			break;
		}
	}
}
