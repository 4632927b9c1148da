using UnityEngine;
using jalriNor.Excel;

public class MainSceneParam : GameSceneParam
{
    public int nextState;
    public MissionInfo missionInfo;
    public int gunType;
}
