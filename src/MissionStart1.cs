using UnityEngine;

public class MissionStart1
{
}
