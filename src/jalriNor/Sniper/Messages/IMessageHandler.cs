using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    public interface IMessageHandler
    {
    }
}
