/*
 * Styles one video-ad button for its key from the ad state each time it is enabled, and on click
 * shows the ad or a toast. OnVideoAds picks one of three looks. Before the item tutorial mission
 * is done, the button is grayed with its collider off. Once the key's uses run out, it is grayed
 * the same way. In both cases the double-reward button is hidden outright instead. Otherwise
 * everything is shown with the key's reward icon and count, grayed only while no ad is ready.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity.GameObjects;

public class UnityAdsAdapter : MonoBehaviour {

	public UISprite btn;

	public UILabel free;

	public UILabel count;

	public UISprite icon;

	public UISprite videoIcon;

	public string key = string.Empty;

	public string normalSprite = "btn_unityads";

	public string pressedSprite = "btn_unityads_P";

	// Use this for initialization
	void OnEnable () {
		NGUIClick click = btn.GetComponent<NGUIClick> ();
		// Clearing first keeps a single click handler however many times the object is enabled.
		click.ClearListener();
		click.onClick += OnVideoClick;

		// Builds the button look from the current ad state each time the view shows.
		OnVideoAds (UnityAds.Instance);
	}

	private void OnVideoClick(GameObject go,object obj){
		// The collider stays on when an ad isn't ready, so a tap on the grayed button reaches the
		// toast here.
		if(UnityAds.Instance.IsKeyAvailable (key) && UnityAds.IsUnityAdsReady()) {
			UnityAds.Instance.ShowUnityAds(key);
		}else {
			DoodlePlatform.ShowToast("No video clips available! Please try it later.");
		}
	}


	public void OnVideoAds(UnityAds unityAds){
		UIImageButton uiButton = btn.GetComponent<UIImageButton> ();
		if (!GameData.Instance.GetMissionInfo ("MissionInfo_itemtutorial_02").is_done) {
			btn.spriteName = pressedSprite;
			// Swapping makes the button rest on the pressed sprite.
			uiButton.normalSprite = pressedSprite;
			uiButton.pressedSprite = normalSprite;
			
			btn.color = Color.gray;
			free.color = Color.gray;
			count.color = Color.gray;
			icon.color = Color.gray;
			videoIcon.color = Color.gray;
			btn.GetComponent<BoxCollider> ().enabled = false;

			switch(key) {
			case UnityAds.TYPE_DOUBLE:
				free.enabled = false;
				count.enabled = false;
				icon.enabled = false;
				videoIcon.enabled = false;
				btn.enabled = false;
				break;
			}
			return;
		}
		if(!unityAds.IsKeyAvailable (key)) {
			
			switch(key) {
			case UnityAds.TYPE_DOUBLE:
				free.enabled = false;
				count.enabled = false;
				icon.enabled = false;
				videoIcon.enabled = false;
				btn.enabled = false;
				break;
			default:
        btn.spriteName = pressedSprite;
        uiButton.normalSprite = pressedSprite;
        uiButton.pressedSprite = normalSprite;
        
        btn.color = Color.gray;
        free.color = Color.gray;
        count.color = Color.gray;
        icon.color = Color.gray;
        videoIcon.color = Color.gray;
        btn.GetComponent<BoxCollider>().enabled = false;
        break;
			}
			return;
		}

		// Re-enables what the earlier branches may have hidden, since the same object can be
		// enabled again after its state changes.
		free.enabled = true;
		count.enabled = true;
		icon.enabled = true;
		videoIcon.enabled = true;
		btn.enabled = true;
		btn.GetComponent<BoxCollider> ().enabled = true;


		ItemInfo rewardInfo = UnityAds.Instance.GetReward (key);
		if (rewardInfo != null) {
			string iconStr = rewardInfo.icon;
			// The double reward's empty icon hides the icon and leaves the count text as it was.
			if(!string.IsNullOrEmpty(iconStr)) {
				count.text = "+"+rewardInfo.count;
				icon.atlas = NGUIRes.GetAtlas(iconStr);
				icon.spriteName = NGUIRes.GetSpriteName(iconStr);
			}else {
				icon.enabled = false;
			}
		}


		if(UnityAds.IsUnityAdsReady()) {
			
			btn.spriteName = normalSprite;
			uiButton.normalSprite = normalSprite;
			uiButton.pressedSprite = pressedSprite;
			
			btn.color = Color.white;
			free.color = Color.white;
			count.color = Color.white;
			videoIcon.color = Color.white;
			icon.color = Color.white;
		}else {
			btn.spriteName = pressedSprite;
			uiButton.normalSprite = pressedSprite;
			uiButton.pressedSprite = normalSprite;
			
			btn.color = Color.gray;
			free.color = Color.gray;
			count.color = Color.gray;
			icon.color = Color.gray;
			
			videoIcon.color = Color.gray;
		}
	}
}
