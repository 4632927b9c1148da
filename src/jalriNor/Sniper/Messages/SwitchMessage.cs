using System;
using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    public class SwitchMessage<TKey, T>
    {
        public T result;
        public void Case<TArg>(TKey key, Func<TArg, T> func) { throw new NotImplementedException(); }
        public void Case(TKey key, Action action) { throw new NotImplementedException(); }
    }
}
