/*
 * Row class for one day of the login calendar. Its getters return the reward's ID and count, and
 * GetRewardIcon looks up the icon through GameData.
 */
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// The reward of one day (0 to 6) of the seven-day login calendar.
    /// </summary>
    public class DailyRewardInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public int day;
        [Column(Upgrade = true)]
        public string reward_id;
        [Column(Upgrade = true)]
        public int reward_count;

        public string GetRewardId()
        {
            return reward_id;
        }

        public int GetRewardCount()
        {
            return reward_count;
        }

        public string GetRewardIcon()
        {
            // Reads the icon of the item whose ID is reward_id, which on day 6 is WeaponInfo_03.
            return GameData.Instance.GetItemInfo(reward_id).icon;
        }
    }
}
