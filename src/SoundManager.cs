using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Unity;

/// <summary>
/// Plays the named sound effects, clips loaded from Resources by name, while the sound setting is on:
/// a one-shot on the manager's own AudioSource, a looped one on an AudioSource of its own until stopped.
/// </summary>
public class SoundManager : SingletonScript<SoundManager>
{
    private readonly Dictionary<string, AudioSource> looping = new Dictionary<string, AudioSource>();
    private AudioSource source;

    public override void Awake()
    {
        base.Awake();
        source = gameObject.AddComponent<AudioSource>();
    }

    public void PlayEffect(string name, bool loop = false)
    {
        if (!Singleton<GameContext>.Instance.setting_sound) { return; }
        AudioClip clip = (AudioClip)Resources.Load(name, typeof(AudioClip));
        if (!loop)
        {
            source.PlayOneShot(clip);
        }
        else if (!looping.ContainsKey(name))
        {
            AudioSource loopSource = gameObject.AddComponent<AudioSource>();
            loopSource.clip = clip;
            loopSource.loop = true;
            loopSource.Play();
            looping.Add(name, loopSource);
        }
    }

    public void StopEffect(string name)
    {
        AudioSource loopSource;
        if (!looping.TryGetValue(name, out loopSource)) { return; }
        loopSource.Stop();
        Destroy(loopSource);
        looping.Remove(name);
    }
}
