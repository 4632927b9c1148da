using UnityEngine;

/// <summary>
/// Posted for a head shot that kills: the playing HUD shows it.
/// </summary>
public class HeadShotEvent
{
}
