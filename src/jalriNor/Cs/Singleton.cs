namespace jalriNor.Cs
{
    /// <summary>
    /// Lazy singleton for plain classes: the first read of Instance creates it.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static readonly object sLock = new object();
        private static T sInstance;

        public static T Instance
        {
            get
            {
                if (sInstance == null)
                {
                    lock (sLock)
                    {
                        if (sInstance == null) { sInstance = new T(); }
                    }
                }
                return sInstance;
            }
        }
    }
}
