using UnityEngine;
using jalriNor.Legion.Events;

namespace jalriNor.Legion.Events
{
    public interface IEvent
    {
    }
}
