using UnityEngine;

/// <summary>
/// Tweens the relative offset of the anchor it sits on from "from" to "to".
/// </summary>
public class TweenAnchor : UITweener
{
    public Vector2 from;
    public Vector2 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        GetComponent<UIAnchor>().relativeOffset = from * (1f - factor) + to * factor;
    }
}
