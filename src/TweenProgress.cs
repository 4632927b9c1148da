using UnityEngine;

/// <summary>
/// Tweens the fill of the sprite it sits on from "from" to "to".
/// </summary>
public class TweenProgress : UITweener
{
    public float from;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        GetComponent<UISprite>().fillAmount = from * (1f - factor) + to * factor;
    }
}
