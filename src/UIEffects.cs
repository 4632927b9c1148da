/*
 * Keeps template tweeners on named children of this singleton and copies their settings onto other
 * objects, reusing or adding a tweener of the same type there; RunUITweener copies one, then
 * restarts it.
 */
using UnityEngine;
using System.Reflection;

using jalriNor.Unity.GameObjects;

public class UIEffects : jalriNor.Unity.SingletonScript<UIEffects> {

	private Transform selfTransform;
	
	public override void Awake () {
		base.Awake ();
		selfTransform = transform;
	}

	public T GetEffect<T>(string name) where T : Component{
		return selfTransform.Find (name).GetComponent<T>();
	}
	
	public void RunUITweener<T>(string name,GameObject targetGo) where T : UITweener {
		T tweener = CopyUITweener<T> (name, targetGo);
		tweener.ResetToBeginning ();
		tweener.enabled = true;
	}
	
	public T CopyUITweener<T>(string name,GameObject targetGo) where T : UITweener {
		T tweener = GetEffect<T> (name);
		T copy = targetGo.GetComponentOrNew<T> ();
		copy.animationCurve = tweener.animationCurve;
		copy.style = tweener.style;
		copy.duration = tweener.duration;
		copy.delay = tweener.delay;
		copy.tweenGroup = tweener.tweenGroup;
		copy.ignoreTimeScale = tweener.ignoreTimeScale;
		
		// from and to are read by reflection since their type differs per tweener subclass; a type
		// without public fields of those names gives a null FieldInfo.
		FieldInfo fFrom = tweener.GetType ().GetField ("from");
		FieldInfo fTo = tweener.GetType ().GetField ("to");
		fFrom.SetValue (copy, fFrom.GetValue (tweener));
		fTo.SetValue (copy, fTo.GetValue (tweener));
		
		return copy;
	}
	
}
