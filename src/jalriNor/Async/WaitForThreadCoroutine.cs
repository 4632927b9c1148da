using System;
using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Async
{
    public class WaitForThreadCoroutine
    {
        public WaitForThreadCoroutine(Action threadAction) { }
    }
}
