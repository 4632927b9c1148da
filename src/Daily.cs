using System;
using UnityEngine;
using jalriNor.Achievements;

public class Daily : AbsDaily
{
    public bool canReset;
    public bool show;
    public DailyState GetDailyState(int day) { throw new NotImplementedException(); }
    public int GetLastRewardedDay() { throw new NotImplementedException(); }
    public int GetAvailableDayCount() { throw new NotImplementedException(); }
    public bool RewardOne(int day) { throw new NotImplementedException(); }
}
