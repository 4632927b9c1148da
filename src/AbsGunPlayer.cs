/*
 * Adds player-side aim and fire transforms and a lazily fetched zoom UI, and refills the magazine
 * in Start.
 */
using UnityEngine;
using jalriNor.Unity;

public abstract class AbsGunPlayer : AbsGun
{
    public PlayerZoom playerZoom;
    public Transform aimTrans;
    public Transform fireTrans;
    protected AbsGunPlayer()
    {

    }
    public PlayerZoom UIZoom
    {
        get
        {
            if (playerZoom == null)
            {
                // Falls back to the PlayerZoom singleton when no instance was assigned.
                playerZoom = SingletonScript<PlayerZoom>.Instance;
            }

            return playerZoom;
        }
    }

    void Start ()
    {
        this.Reset();
    }
}
