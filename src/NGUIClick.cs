using System;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.UI;

/// <summary>
/// Passes NGUI's events on this object to its listeners and to the holder of its panel, with a
/// payload for list rows. Nothing passes while the UI is locked, nor from the panel of a state
/// that is not the current one (a dialog over it covers it).
/// </summary>
public class NGUIClick : MonoBehaviour
{
    public object obj;
    public ClickDelegate onClick;
    public VoidDelegate onOriginClick;
    public VectorDelegate onDrag;
    public BoolDelegate onPress;
    public BoolDelegate onHover;
    /// <summary>
    /// Set by the holder whose panel holds this object; a clone of the object keeps it.
    /// </summary>
    public NGUICompHolder holder;

    /// <summary>
    /// Drops the listeners and the holder, so only listeners added after it get the events.
    /// </summary>
    public void ClearListener()
    {
        onClick = null;
        onOriginClick = null;
        onDrag = null;
        onPress = null;
        onHover = null;
        holder = null;
    }

    private bool Blocked()
    {
        return NGUIManager.Instance.IsLocked || (holder != null && holder.state != NGUIManager.Instance.CurrentState);
    }

    /// <summary>
    /// A tap is also a UI action (the click sound hears it) and plays the button effect.
    /// </summary>
    void OnClick()
    {
        if (Blocked()) { return; }
        UIActionHandler.Instance.Handle(UIAction.Click, name, new UIEvent { gameObject = gameObject });
        UIEffects.Instance.RunUITweener<TweenScale>("button", gameObject);
        if (onClick != null) { onClick(gameObject, obj); }
        if (onOriginClick != null) { onOriginClick(gameObject); }
        if (holder != null)
        {
            holder.OnClick(gameObject);
            if (holder.state != null) { holder.state.OnClick(gameObject); }
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (Blocked()) { return; }
        if (onDrag != null) { onDrag(gameObject, delta); }
        if (holder != null && holder.state != null) { holder.state.OnDrag(gameObject, delta); }
    }

    void OnPress(bool pressed)
    {
        if (Blocked()) { return; }
        if (onPress != null) { onPress(gameObject, pressed); }
        if (holder != null && holder.state != null) { holder.state.OnPress(gameObject, pressed); }
    }

    void OnHover(bool isOver)
    {
        if (Blocked()) { return; }
        if (onHover != null) { onHover(gameObject, isOver); }
        if (holder != null && holder.state != null) { holder.state.OnHover(gameObject, isOver); }
    }

    public delegate void ClickDelegate(GameObject go, object obj);
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void BoolDelegate(GameObject go, bool state);
}
