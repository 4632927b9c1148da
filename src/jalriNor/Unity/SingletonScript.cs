using UnityEngine;

namespace jalriNor.Unity
{
    /// <summary>
    /// Singleton for scripts: the first instance that wakes is kept, a later duplicate destroys its
    /// own GameObject. Instance finds the script in the scene when nothing has woken yet.
    /// </summary>
    public class SingletonScript<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T sInstance;

        public static T Instance
        {
            get
            {
                if (sInstance == null) { sInstance = (T)Object.FindObjectOfType(typeof(T)); }
                return sInstance;
            }
        }

        public virtual void Awake()
        {
            if (sInstance != null && sInstance != this)
            {
                Destroy(gameObject);
                return;
            }
            sInstance = this as T;
        }
    }
}
