using System;
using UnityEngine;
using jalriNor.Cs;

namespace jalriNor.Cs
{
    public static class ClassHelper
    {
        public static T DeepClone<T>(T obj) { throw new NotImplementedException(); }
    }
}
