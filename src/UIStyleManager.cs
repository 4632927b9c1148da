using System;
using UnityEngine;

public class UIStyleManager
{
    public static UIStyleManager Instance { get; }
    public Color GetColor(string name) { throw new NotImplementedException(); }
}
