namespace jalriNor.Achievements
{
    /// <summary>
    /// A login calendar of numbered days, claimed one a day in order.
    /// </summary>
    public abstract class AbsDaily
    {
        public enum DailyState
        {
            Available, Rewarded, Locked
        }
    }
}
