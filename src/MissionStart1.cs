using UnityEngine;

/// <summary>
/// Tutorial step: the mission screen's start button.
/// </summary>
public class MissionStart1 : AbsSniperTutorial
{
    public MissionStart1() : base("MissionState", "mission_startbutton")
    {
    }
}
