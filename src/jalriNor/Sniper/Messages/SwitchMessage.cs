using System;
using UnityEngine;
using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// A switch over one message: the first Case with the message's key runs and the later ones
    /// are skipped; a Func case sets result from the message's first argument.
    /// </summary>
    public class SwitchMessage<TKey, T>
    {
        public T result;
        private readonly TKey key;
        private readonly object[] messages;
        private bool matched;

        public SwitchMessage(TKey key, object[] messages)
        {
            this.key = key;
            this.messages = messages;
        }

        public void Case<TArg>(TKey key, Func<TArg, T> func)
        {
            if (Match(key)) { result = func((TArg)messages[0]); }
        }

        public void Case(TKey key, Action action)
        {
            if (Match(key)) { action(); }
        }

        private bool Match(TKey key)
        {
            if (matched || !this.key.Equals(key)) { return false; }
            matched = true;
            return true;
        }
    }
}
