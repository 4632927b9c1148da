/*
 * Starts the engine with a data folder and first scene taken from the command line, runs a little
 * game time, then reads commands from standard input one line at a time until "quit", end of
 * input, or the engine asks to quit. Each line is split into words and dispatched by Run. Commands
 * that target objects look them up through Find, which throws when no active object matches. Any
 * exception from a command is printed and the loop goes on. After every command, even a failed
 * one, the engine runs for Settle seconds before the next prompt.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using jalriNor.Legion.UI;

/// <summary>
/// The start: does the Unity player's part (data folder, first scene, frames) and reads typed
/// commands, one a line, after the prompt "> ".
/// </summary>
public static class Program
{
    /// <summary>Game time run after each command.</summary>
    private const float Settle = 0.1f;

    public static int Main(string[] args)
    {
        string data = "data";
        string scene = "Loading";
        // Arguments are read in pairs, and a later flag overrides an earlier one; an unpaired last
        // word is ignored. For example "--scene Menu --data" gives scene "Menu" and keeps data as
        // "data".
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") { data = args[i + 1]; }
            else if (args[i] == "--scene") { scene = args[i + 1]; }
        }
        Engine.Start(data, Path.Combine(AppContext.BaseDirectory, "Resources"));
        Engine.LoadScene(scene);
        // Lets the first scene run before the first prompt is shown.
        Engine.Run(Settle);
        while (!Engine.QuitRequested)
        {
            Console.Write("> ");
            // Flushing makes the prompt appear before the blocking read when output is piped.
            Console.Out.Flush();
            string line = Console.ReadLine();
            // End of input ends the loop the same way as "quit".
            if (line == null) { break; }
            // Runs of spaces collapse, but tabs are not separators.
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) { continue; }
            if (words[0] == "quit") { break; }
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Engine.Run(Settle);
        }
        return 0;
    }

    private static void Run(string[] words)
    {
        switch (words[0])
        {
            case "tap":
                Engine.Tap(Find(words[1]));
                break;
            case "press":
                // Only the exact word "1" gives true; "true" or "0" give false.
                Engine.Press(Find(words[1]), words[2] == "1");
                break;
            case "drag":
                Engine.Drag(Find(words[1]), new Vector2(Number(words[2]), Number(words[3])));
                break;
            case "key":
                // Enum.Parse is case-sensitive and also accepts a number; an unknown name throws
                // and is printed by Main.
                Engine.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "back":
                Engine.KeyDown(KeyCode.Escape);
                break;
            case "wait":
                // Main adds Settle after this, so "wait 2" runs 2.1 seconds of game time in all.
                Engine.Run(Number(words[1]));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    private static float Number(string word)
    {
        // The invariant culture means "0.5" parses the same on every locale, and "0,5" fails.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    private static GameObject Find(string nameOrPath)
    {
        GameObject go = Engine.Find(nameOrPath);
        if (go == null) { throw new ArgumentException("no active object " + nameOrPath); }
        return go;
    }

    /// <summary>
    /// The current state, then a line per active widget of its panels: "path: text" for a label,
    /// "path: sprite [fill]" for a sprite, the type for another widget, "[off]" when disabled.
    /// </summary>
    private static void Show()
    {
        AbsNGUIState state = NGUIManager.Instance == null ? null : (AbsNGUIState)NGUIManager.Instance.CurrentState;
        Console.WriteLine("state: " + (state == null ? "none" : state.GetType().Name));
        if (state == null) { return; }
        // Without the includeInactive flag, widgets on inactive objects are skipped, while
        // disabled widgets on active objects are listed with "[off]".
        foreach (UIWidget widget in state.go.GetComponentsInChildren<UIWidget>())
        {
            StringBuilder line = new StringBuilder(PathOf(widget.transform, state.go.transform)).Append(": ");
            UILabel label = widget as UILabel;
            UISprite sprite = widget as UISprite;
            if (label != null) { line.Append(label.text); }
            else if (sprite != null)
            {
                line.Append(sprite.spriteName);
                // A fraction is printed only when the sprite is partly filled, with at most two
                // decimals; for example 0.333 prints "0.33".
                if (sprite.fillAmount < 1f) { line.Append(' ').Append(sprite.fillAmount.ToString("0.##", CultureInfo.InvariantCulture)); }
            }
            else { line.Append(widget.GetType().Name); }
            if (!widget.enabled) { line.Append(" [off]"); }
            // Escaping newlines keeps each widget on exactly one output line.
            Console.WriteLine(line.Replace("\n", "\\n"));
        }
    }

    private static string PathOf(Transform t, Transform root)
    {
        // Climbs parents until the direct child of root, so a widget at root/Panel/Button gives
        // "Panel/Button".
        return t.parent == root ? t.name : PathOf(t.parent, root) + "/" + t.name;
    }
}
