using UnityEngine;
using jalriNor.Achievements;

namespace jalriNor.Achievements
{
    public abstract class AbsDaily
    {
        public enum DailyState
        {
            Available, Rewarded
        }
    }
}
