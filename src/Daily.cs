using System;
using jalriNor.Achievements;
using jalriNor.Cs;
using jalriNor.Excel;

/// <summary>
/// The seven-day login reward: one day a calendar day, in order. Kept in GameContext prefs: the
/// last rewarded day (DAILY_DAY, -1 for none) and the date it was claimed (DAILY_DATE). On a new
/// day, once canReset is set, the VIP extra and the video ads can be claimed again, and a missed day or a finished
/// week starts the calendar over.
/// </summary>
public class Daily : AbsDaily
{
    public bool canReset;
    /// <summary>
    /// Set when a new day began, so the main menu opens the dialog.
    /// </summary>
    public bool show;

    public DailyState GetDailyState(int day)
    {
        CheckReset();
        int lastDay = GetLastRewardedDay();
        if (day <= lastDay)
        {
            return DailyState.Rewarded;
        }
        if (day == lastDay + 1 && GetAvailableDayCount() > 0)
        {
            return DailyState.Available;
        }
        return DailyState.Locked;
    }

    public int GetLastRewardedDay()
    {
        return Singleton<GameContext>.Instance.GetKvPref<int>("DAILY_DAY", -1);
    }

    /// <summary>
    /// 1 while today's day is still to claim, else 0.
    /// </summary>
    public int GetAvailableDayCount()
    {
        CheckReset();
        return Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_DATE", string.Empty) == GetDate(0) ? 0 : 1;
    }

    /// <summary>
    /// Grants the day's reward when it is the day to claim now.
    /// </summary>
    public bool RewardOne(int day)
    {
        if (GetDailyState(day) != DailyState.Available)
        {
            return false;
        }
        DailyRewardInfo info = GameData.Instance.GetDailyRewardInfo(day);
        GameData.Instance.UpdateItemInfo(info.GetRewardId(), info.GetRewardCount(), true);
        Singleton<GameContext>.Instance.SetKvPref("DAILY_DAY", day);
        Singleton<GameContext>.Instance.SetKvPref("DAILY_DATE", GetDate(0));
        return true;
    }

    private void CheckReset()
    {
        GameContext context = Singleton<GameContext>.Instance;
        string date = context.GetKvPref<string>("DAILY_DATE", string.Empty);
        if (canReset && date != string.Empty && date != GetDate(0) && context.GetKvPref<string>("DAILY_RESET", string.Empty) != GetDate(0))
        {
            context.SetKvPref("DAILY_RESET", GetDate(0));
            context.SetKvPref("VIP_REWARDED", false);
            UnityAds.Instance.Reset();
            if (date != GetDate(-1) || GetLastRewardedDay() >= 6)
            {
                context.SetKvPref("DAILY_DAY", -1);
            }
            show = true;
        }
    }

    private static string GetDate(int days)
    {
        return DateTime.Now.AddDays(days).ToString("yyyyMMdd");
    }
}
