using UnityEngine;

public class HeadShotEvent
{
}
