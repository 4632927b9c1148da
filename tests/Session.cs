using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

/// <summary>
/// The built player run as a child process on a data folder (a fresh one unless given, removed at
/// the end), in the Loading scene or the one given: Send writes a command and returns what the game
/// printed for it, up to the next prompt.
/// </summary>
public sealed class Session : IDisposable
{
    private const string Prompt = "> ";
    private readonly Process process;
    private readonly StringBuilder output = new StringBuilder();
    private readonly bool ownsDataDir;
    private bool exited;

    public readonly string DataDir;
    /// <summary>What the game printed while starting.</summary>
    public readonly string Started;

    public Session(string dataDir = null, string scene = null)
    {
        ownsDataDir = dataDir == null;
        DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "sniper-session-" + Guid.NewGuid().ToString("N"));
        ProcessStartInfo info = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
        info.ArgumentList.Add("--data");
        info.ArgumentList.Add(DataDir);
        if (scene != null)
        {
            info.ArgumentList.Add("--scene");
            info.ArgumentList.Add(scene);
        }
        process = Process.Start(info);
        new Thread(Read) { IsBackground = true }.Start();
        Started = Wait(0);
    }

    /// <summary>True once the player has ended (after quit, or when the game quits).</summary>
    public bool Exited
    {
        get { lock (output) { return exited; } }
    }

    public string Send(string command)
    {
        int start;
        lock (output) { start = output.Length; }
        process.StandardInput.WriteLine(command);
        return Wait(start);
    }

    public string Show()
    {
        return Send("show");
    }

    /// <summary>Shows until the state is current, running 0.2 s between; returns that show.</summary>
    public string Until(string state, Action<string> onShow = null)
    {
        string show;
        for (int i = 0; !(show = Show()).Contains("state: " + state + "\n"); i++)
        {
            Xunit.Assert.True(i < 300, show);
            if (onShow != null) { onShow(show); }
            Send("wait 0.2");
        }
        return show;
    }

    /// <summary>Taps, lets the transition end and returns the show.</summary>
    public string Open(string tap, double wait = 1.5)
    {
        Send("tap " + tap);
        Send("wait " + wait.ToString(System.Globalization.CultureInfo.InvariantCulture));
        return Show();
    }

    public static bool HasLine(string show, string line)
    {
        return show.Split('\n').Any(l => l.TrimEnd('\r') == line);
    }

    /// <summary>The text of the widget line of that path, or null when it is not shown.</summary>
    public static string Line(string show, string path)
    {
        string line = show.Split('\n').Select(l => l.TrimEnd('\r')).FirstOrDefault(l => l.StartsWith(path + ": "));
        return line == null ? null : line.Substring(path.Length + 2);
    }

    private void Read()
    {
        int c;
        while ((c = process.StandardOutput.Read()) >= 0)
        {
            lock (output)
            {
                output.Append((char)c);
                Monitor.PulseAll(output);
            }
        }
        lock (output)
        {
            exited = true;
            Monitor.PulseAll(output);
        }
    }

    private string Wait(int start)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(120);
        lock (output)
        {
            while (!exited && !(output.Length >= start + Prompt.Length && output.ToString(output.Length - Prompt.Length, Prompt.Length) == Prompt))
            {
                if (DateTime.UtcNow > end) { throw new TimeoutException("no prompt after: " + output.ToString(start, output.Length - start)); }
                Monitor.Wait(output, 1000);
            }
            string text = output.ToString(start, output.Length - start);
            return text.EndsWith(Prompt) ? text.Substring(0, text.Length - Prompt.Length) : text;
        }
    }

    public void Dispose()
    {
        if (!Exited) { process.StandardInput.WriteLine("quit"); }
        if (!process.WaitForExit(10000)) { process.Kill(); }
        if (ownsDataDir && Directory.Exists(DataDir)) { Directory.Delete(DataDir, true); }
    }
}
