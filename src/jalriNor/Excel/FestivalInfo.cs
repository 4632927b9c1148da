using System;
using System.Globalization;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// A festival season, running from start_time to end_time (UTC, "yyyy-MM-dd HH:mm:ss"), with
    /// its offers lto_keys (comma separated) and the events whose festival_id is its ID.
    /// </summary>
    public class FestivalInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string description;
        [Column(Upgrade = true)]
        public string icon1;
        [Column(Upgrade = true)]
        public string icon2;
        [Column(Upgrade = true)]
        public string start_time;
        [Column(Upgrade = true)]
        public string end_time;
        [Column(Upgrade = true)]
        public string lto_keys;

        public bool IsAvailable(DateTime now)
        {
            return ParseTime(start_time) <= now && now < ParseTime(end_time);
        }

        /// <summary>
        /// Time left until the end, by the server clock, for example "12D 03:04:05".
        /// </summary>
        public string GetTimeStr()
        {
            return GetSpanStr(ParseTime(end_time) - FestivalManager.Instance.GetNow());
        }

        public static DateTime ParseTime(string time)
        {
            return DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        public static string GetSpanStr(TimeSpan span)
        {
            if (span < TimeSpan.Zero)
            {
                span = TimeSpan.Zero;
            }
            string time = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
            return span.Days > 0 ? span.Days + "D " + time : time;
        }
    }
}
