/*
 * Shows a recommended weapon offer. Reset takes a WeaponInfo and an LtoInfo as its first two
 * messages, fills the discount and text labels, and builds a 3D preview from a camera prefab and
 * the loaded weapon model. The panel's own "Camera" child takes the prefab camera's position and
 * rotation, and the prefab camera itself is disabled. The preview objects are destroyed at the
 * start of each Reset and after the state is pushed out or popped out. Update is registered in
 * Init and removed in Destroy, and it refreshes the "TIME LEFT:" label. The OK button leads to
 * weapon selection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Unity.Attribute;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Util;
using jalriNor.Legion.Bases;
using jalriNor.Legion.UI;
using jalriNor.Unity.Support;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Legion.ExcelComparator;
using jalriNor.Unity.Effect;
using jalriNor.Legion.Routers.Common;
using jalriNor.Legion.Client.Cs;
using jalriNor.Legion.Client.Scene;
using jalriNor.Legion.Client.UI;

public class RecommendWeaponState : AbsSniperDialogState {
	private WeaponInfo weaponInfo;
	private LtoInfo ltoInfo;
	private GameObject weaponGo;
	private GameObject weaponCameraGo;
	public UILabel timeLabel;

	public RecommendWeaponState(){}
	public override void Init(){
		this.AddCompHolder(new NGUICompHolder("recommendweapon_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
		// Looked up once in Init, so Update can use the label without searching the panel every
		// frame.
		timeLabel = GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_time");
		
		SingletonScript<Handler>.Instance.AddUpdateAction(Update);
	}
	
	public override void Destroy(){
		base.Destroy();
		SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
	}
	private void Update() {
		if(ltoInfo != null && timeLabel != null) {
			timeLabel.text = "TIME LEFT:" + ltoInfo.GetTimeStr();
		}
	}
	
	public override void Reset(params object[] messages){
		base.Reset(messages);
		weaponInfo = (WeaponInfo)messages[0];
		
		// messages must hold at least two entries of the right types, or the cast or index throws
		// before anything is shown.
		ltoInfo = (LtoInfo)messages[1];
		ltoInfo.Init();
		ltoInfo.bgTimer = TimeProvider.Instance.GetBgTimer("TIMER_LTO_" + ltoInfo.key);
		
		// Removes any preview left from an earlier showing before building a new one.
		if(weaponGo != null) {
			GameObject.Destroy(weaponGo);
			weaponGo = null;
		}
		if(weaponCameraGo != null) {
			GameObject.Destroy(weaponCameraGo);
			weaponCameraGo = null;
		}
		GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/shop_panelsale01/shop_sale01").text = ltoInfo.discount;
		GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_01_title").text = GameContext.Instance.txt_recommend_weapon_title;
		// The weapon name and the discount are passed as the first and second format arguments.
		GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_01_contents").text = string.Format(GameContext.Instance.txt_recommend_weapon_content, weaponInfo.name, ltoInfo.discount);
		
		// The prefab path is "weapon_camera/" plus camera_id, and the prefab must have a
		// "Rotate_Camera" child with a Camera under it.
		weaponCameraGo = ResourcesProvider.Instantiate<GameObject>("weapon_camera/" + weaponInfo.camera_id);
		weaponCameraGo.transform.localPosition = Vector3.zero;
		weaponCameraGo.transform.localEulerAngles = Vector3.zero;
		var cameraParent = GetCompHolder("recommendweapon_01panel").GetChild("Camera");
		var cameraOri = weaponCameraGo.transform.Find("Rotate_Camera").GetComponentInChildren<Camera>();
		// Only the prefab camera's pose is used: it is switched off, and the panel's Camera child
		// copies its world position and rotation.
		cameraOri.enabled = false;

		cameraParent.transform.position = cameraOri.transform.position;
		cameraParent.transform.rotation = cameraOri.transform.rotation;
		
		// The callback replaces weaponInfo with the result of WeaponInfoCalc, so once it has run,
		// OnClick passes that computed info to weapon selection.
		weaponInfo.LoadWeapon(delegate (AbsGun gun) {
			weaponInfo = GameData.Instance.WeaponInfoCalc(weaponInfo);
			gun.weaponInfo = weaponInfo;
			weaponGo = gun.gameObject;
			weaponGo.transform.localPosition = new Vector3(0, 0, 0);
			weaponGo.transform.localEulerAngles = new Vector3(0, 0, 0);
			gun.Init(string.Empty);
			
			// Layer and shader are applied 0.3 seconds after loading rather than at once, unless the
			// dialog has closed and removed the preview by then.
			SingletonScript<Handler>.Instance.HandleDelay(delegate () {
				if(weaponGo == null) {
					return;
				}
				UnityHelper.SetLayer(weaponGo.transform, "Item1");
				var renders = weaponGo.GetComponentsInChildren<MeshRenderer>();
				for(int i=0; i<renders.Length; i++) {
					renders[i].material.shader = Shader.Find("WeaponShader");
				}
			}, 0.3f, true);
			
		});
		
		SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift", false);
		DoodlePlatform.HideFeatureview();
	}
	
	/// <summary>
	/// After the base transition has finished, both preview objects are removed. PopOut below does
	/// the same.
	/// </summary>
	public override IEnumerator PushOut(IUIState state, params object[] messages) {
		var e = base.PushOut(state, messages);
		while(e.MoveNext()){
			yield return e.Current;
		}
		if(weaponGo != null) {
			GameObject.Destroy(weaponGo);
			weaponGo = null;
		}
		if(weaponCameraGo != null) {
			GameObject.Destroy(weaponCameraGo);
			weaponCameraGo = null;
		}
	}
	public override IEnumerator PopOut(IUIState state, params object[] messages) {
		var e = base.PopOut(state, messages);
		while(e.MoveNext()){
			yield return e.Current;
		}
		if(weaponGo != null) {
			GameObject.Destroy(weaponGo);
			weaponGo = null;
		}
		if(weaponCameraGo != null) {
			GameObject.Destroy(weaponCameraGo);
			weaponCameraGo = null;
		}
	}
	
	public override void OnClick(GameObject go){
		base.OnClick(go);
		switch(go.name){
		case "recommend_01_close":
			DoodleLegion.Instance.UILast();
			break;
		case "recommend_01_okbtn":
			DoodleLegion.Instance.UILast();
			DoodleLegion.Instance.UINext<WeaponSelectState>(weaponInfo);
			break;
		}
	}
}
