using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Unity;

/// <summary>
/// Plays the named sound effects while the sound setting is on; a looped one runs until stopped.
/// Nothing is heard in this build, so playing keeps only the looped effects' names.
/// </summary>
public class SoundManager : SingletonScript<SoundManager>
{
    private readonly List<string> looping = new List<string>();

    public void PlayEffect(string name, bool loop = false)
    {
        if (loop && Singleton<GameContext>.Instance.setting_sound && !looping.Contains(name)) { looping.Add(name); }
    }

    public void StopEffect(string name)
    {
        looping.Remove(name);
    }
}
