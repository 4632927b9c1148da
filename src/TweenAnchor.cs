using UnityEngine;

public class TweenAnchor : UITweener
{
}
