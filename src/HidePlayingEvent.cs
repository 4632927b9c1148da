using UnityEngine;

public class HidePlayingEvent
{
}
