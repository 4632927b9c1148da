using UnityEngine;

public class TweenProgress : UITweener
{
}
