using jalriNor.Cs;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// A challenge handed out each day: raise the GameContext counter target_key by target_value
    /// from init_value, its value when handed out.
    /// </summary>
    public class DailyChallengeInfo
    {
        [Column(IsPrimaryKey = true)]
        public string id;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string description;
        [Column(Upgrade = true)]
        public string target_key;
        public int init_value;
        [Column(Upgrade = true)]
        public int target_value;
        [Column(Upgrade = true)]
        public string reward_id;
        [Column(Upgrade = true)]
        public int reward_count;
        public bool is_rewarded;

        public bool IsDone()
        {
            return Singleton<GameContext>.Instance.GetKvPref<int>(target_key) - init_value >= target_value;
        }
    }
}
