/*
 * Carries the mission the Playing scene is loaded to run.
 */
using UnityEngine;
using jalriNor.Excel;

public class PlayingSceneParam : GameSceneParam
{
    public MissionInfo missionInfo;
}
