using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    public class SWValue<T>
    {
        public T value;
    }
}
