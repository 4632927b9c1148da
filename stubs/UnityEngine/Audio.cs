// Stand-in for UnityEngine.AudioClip and UnityEngine.AudioSource: no audio device, one "[Audio] Call: clip" line per play or stop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A blank clip; its name is the one it was loaded by.</summary>
    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        private static void Print(string call, AudioClip played)
        {
            Console.WriteLine("[Audio] " + call + ": " + (played == null ? "" : played.name));
        }

        public void Play() { Print("Play", clip); }
        public void Stop() { Print("Stop", clip); }
        public void PlayOneShot(AudioClip clip) { Print("PlayOneShot", clip); }
    }
}
