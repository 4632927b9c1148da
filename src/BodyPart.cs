using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;

/// <summary>
/// A part of an item that a shot can hit on its own (a head): a sphere of radius inside the
/// item's collider. It keeps its own name for the shot and passes every message on to its owner.
/// </summary>
public class BodyPart : AbsItem
{
    public AbsItem owner;
    public float radius = 0.2f;

    /// <summary>
    /// True when the ray passes through the part ahead of its origin.
    /// </summary>
    public bool IsHit(Ray ray)
    {
        Vector3 toCenter = transform.position - ray.origin;
        float along = Vector3.Dot(toCenter, ray.direction);
        return along > 0 && (toCenter - ray.direction * along).magnitude <= radius;
    }

    public override T Handle<T>(IMessageHandler source, MessageType messageType, params object[] messages)
    {
        return owner.Handle<T>(source, messageType, messages);
    }
}
