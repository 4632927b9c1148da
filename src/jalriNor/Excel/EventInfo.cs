using System;
using jalriNor.Cs;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// An event of a festival. Type 1: play the missions named in event_params (three comma
    /// separated IDs) target_count times, counted in the GameContext counter count_key; the reward
    /// is the weapon reward_id.
    /// </summary>
    public class EventInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string festival_id;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string description;
        [Column(Upgrade = true)]
        public string icon;
        [Column(Upgrade = true)]
        public int event_type;
        [Column(Upgrade = true)]
        public string event_params;
        [Column(Upgrade = true)]
        public string reward_id;
        [Column(Upgrade = true)]
        public string count_key;
        [Column(Upgrade = true)]
        public int target_count;
        [Column(Upgrade = true)]
        public string start_time;
        [Column(Upgrade = true)]
        public string end_time;
        public bool is_rewarded;

        /// <summary>
        /// Running now by the server clock: started and not yet ended.
        /// </summary>
        public bool IsAvailable()
        {
            DateTime now = FestivalManager.Instance.GetNow();
            return FestivalInfo.ParseTime(start_time) <= now && now < FestivalInfo.ParseTime(end_time);
        }

        public bool IsDone()
        {
            return GetCount() >= target_count;
        }

        public bool IsRewarded()
        {
            return is_rewarded;
        }

        /// <summary>
        /// Grants the reward once, saves the flag and returns the reward's item.
        /// </summary>
        public ItemInfo Reward()
        {
            if (!is_rewarded)
            {
                is_rewarded = true;
                GameData.Instance.Update(this);
                GameData.Instance.UpdateItemInfo(reward_id, 1, true);
            }
            return GameData.Instance.GetItemInfo(reward_id);
        }

        public bool IsExpired(long serverNow)
        {
            return FestivalInfo.ParseTime(end_time) <= TimeProvider.sFromTime.AddSeconds(serverNow);
        }

        public string GetProgressStr()
        {
            return string.Format("({0}/{1})", Math.Min(GetCount(), target_count), target_count);
        }

        public string GetDeadlineStr()
        {
            return "ENDS IN " + FestivalInfo.GetSpanStr(FestivalInfo.ParseTime(end_time) - FestivalManager.Instance.GetNow());
        }

        public string GetStartStr()
        {
            return "STARTS IN " + FestivalInfo.GetSpanStr(FestivalInfo.ParseTime(start_time) - FestivalManager.Instance.GetNow());
        }

        private int GetCount()
        {
            return Singleton<GameContext>.Instance.GetKvPref<int>(count_key);
        }
    }
}
