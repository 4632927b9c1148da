using UnityEngine;

/// <summary>
/// Tutorial step: the main menu's play button.
/// </summary>
public class MainPlay : AbsSniperTutorial
{
    public MainPlay() : base("MainState", "main_playbutton")
    {
    }
}
