/*
 * Carries a shot's target item and the raycast hit that places its damage and effects.
 */
using UnityEngine;
using jalriNor.Sniper.Core;

public class ShotInfo
{
    public AbsItem target;

    public RaycastHit raycastHit;

    public ShotInfo()
    {

    }
}
