using UnityEngine;

/// <summary>
/// Posted when the last target's kill plays in slow motion: the playing HUD hides.
/// </summary>
public class HidePlayingEvent
{
}
