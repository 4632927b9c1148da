using System;
using UnityEngine;
using jalriNor.Devs;

namespace jalriNor.Devs
{
    public static class Logger
    {
        public static void D(object message) { throw new NotImplementedException(); }
        public static void E(object message) { throw new NotImplementedException(); }
    }
}
