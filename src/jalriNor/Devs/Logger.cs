namespace jalriNor.Devs
{
    /// <summary>
    /// Debug and error log, both written through the engine's log.
    /// </summary>
    public static class Logger
    {
        public static void D(object message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void E(object message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
