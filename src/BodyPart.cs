using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;

/// <summary>
/// A part of an item that is hit on its own (a head): it keeps its own name for the shot and
/// passes every message on to its owner.
/// </summary>
public class BodyPart : AbsItem
{
    public AbsItem owner;

    public override T Handle<T>(IMessageHandler source, MessageType messageType, params object[] messages)
    {
        return owner.Handle<T>(source, messageType, messages);
    }
}
