/*
 * Plays a click sound for every UI action while alive: load for the mission start button, none for
 * the rotate view, button otherwise; it subscribes in Start and unsubscribes in OnDestroy.
 */
using UnityEngine;


public class UISoundHandler : MonoBehaviour {

	void Start () {
		UIActionHandler.Instance.onHandleAction += OnHandleAction;
	}

	void OnDestroy(){
		UIActionHandler.Instance.onHandleAction -= OnHandleAction;
	}
	
	private bool OnHandleAction(jalriNor.UI.UIAction uiAction,string actionValue,jalriNor.UI.UIEvent uiEvent){
		Debug.Log (uiEvent.gameObject.name);
		switch (uiEvent.gameObject.name) {
		case "mission_startbutton":
			SoundManager.Instance.PlayEffect ("load", false);
			break;
		case "playing_rotateview":
			break;
		default:
			SoundManager.Instance.PlayEffect ("button", false);
			break;
		}

		return false;
	}
}
