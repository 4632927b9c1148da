using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public class SingletonScript<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T sInstance;
        public static T Instance { get; }
        public virtual void Awake() { throw new NotImplementedException(); }
    }
}
