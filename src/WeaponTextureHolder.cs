using System;
using UnityEngine;
using jalriNor.Legion.UI;

public class WeaponTextureHolder : NGUICompHolder
{
    public bool fullScreen;
    public WeaponTextureHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize, bool flag) : base(prefabName, relativeOffset, relativeSize) { }
    public void Toggle() { throw new NotImplementedException(); }
}
