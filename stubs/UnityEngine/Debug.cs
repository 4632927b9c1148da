// Stand-in for UnityEngine.Debug: every message on its own line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Log(message); }
        public static void LogException(Exception exception) { Log(exception); }
    }
}
