using System;
using jalriNor.Cs;
using jalriNor.Excel;

/// <summary>
/// The server clock and the festival running by it.
/// </summary>
public class FestivalManager : Singleton<FestivalManager>
{
    /// <summary>
    /// Server seconds less local seconds, both counted from TimeProvider.sFromTime.
    /// </summary>
    private long offset;

    /// <summary>
    /// Seconds since TimeProvider.sFromTime by the server clock; it runs on with the local clock.
    /// </summary>
    public long serverNow
    {
        get { return GetLocalSeconds() + offset; }
    }

    public void FromSever(long serverSeconds)
    {
        offset = serverSeconds - GetLocalSeconds();
    }

    public DateTime GetNow()
    {
        return TimeProvider.sFromTime.AddSeconds(serverNow);
    }

    public FestivalInfo GetAvailableFestival()
    {
        DateTime now = GetNow();
        return GameData.Instance.SelectAll<FestivalInfo>().Find(f => f.IsAvailable(now));
    }

    private static long GetLocalSeconds()
    {
        return (long)(DateTime.UtcNow - TimeProvider.sFromTime).TotalSeconds;
    }
}
