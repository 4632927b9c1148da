using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    public enum MessageType
    {
        OnCollisionEnter, OnCollisionExit, OnTriggerEnter, OnTriggerExit, OnEventTrigger, OnChildDead, GetShotInfo, GetFirePosition, IsLastShot, OnDamage, OnHit, OnNotify, OnExplode
    }
}
