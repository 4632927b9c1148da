using System;
using UnityEngine;
using jalriNor.Unity;

public class SoundManager : SingletonScript<SoundManager>
{
    public void PlayEffect(string name, bool loop = false) { throw new NotImplementedException(); }
    public void StopEffect(string name) { throw new NotImplementedException(); }
}
