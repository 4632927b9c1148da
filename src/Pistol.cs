using UnityEngine;

public abstract class Pistol : AbsGunPlayer
{
}
