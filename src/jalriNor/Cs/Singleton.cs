using UnityEngine;
using jalriNor.Cs;

namespace jalriNor.Cs
{
    public class Singleton<T> where T : class, new()
    {
        public static T Instance { get; }
    }
}
