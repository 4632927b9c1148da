using UnityEngine;

public abstract class SniperRifle : AbsGunPlayer
{
}
