using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Async
{
    public class WaitForRealSeconds
    {
        public WaitForRealSeconds(float seconds) { }
    }
}
