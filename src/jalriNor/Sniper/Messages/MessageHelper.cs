using System;
using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    public static class MessageHelper
    {
        public static SwitchMessage<MessageType, T> OnMessage<T>(MessageType messageType, params object[] messages)
        {
            return new SwitchMessage<MessageType, T>(messageType, messages);
        }
    }
}
