using System;
using UnityEngine;
using jalriNor.Unity;

public class BlackUIMask : SingletonScript<BlackUIMask>
{
    public float GetBlackInTime() { throw new NotImplementedException(); }
    public void Play() { throw new NotImplementedException(); }
    public void HideBlackTopBottom() { throw new NotImplementedException(); }
}
