/*
 * Holds a fixed table of named UI colours, filled once in the private constructor of the single
 * shared instance, and returns them by name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The UI's named colours.
/// </summary>
public class UIStyleManager
{
    private static readonly UIStyleManager sInstance = new UIStyleManager();
    private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

    public static UIStyleManager Instance
    {
        get { return sInstance; }
    }

    private UIStyleManager()
    {
        colors["Color_Text_01"] = new Color(0.85f, 0.85f, 0.85f, 1f);
        colors["Color_Text_02"] = new Color(0.2f, 0.13f, 0.05f, 1f);
        colors["Color_Yellow_02"] = new Color(1f, 0.8f, 0.2f, 1f);
        colors["Color_Red_01"] = new Color(0.9f, 0.15f, 0.1f, 1f);
        colors["Color_Green_01"] = new Color(0.3f, 0.85f, 0.2f, 1f);
    }

    public Color GetColor(string name)
    {
        // An unknown name throws KeyNotFoundException from the dictionary indexer.
        return colors[name];
    }
}
