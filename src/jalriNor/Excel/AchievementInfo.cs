using jalriNor.Achievements;
using jalriNor.Cs;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// A lifetime goal: the GameContext counter target_key reaching target_value. Its done and
    /// rewarded flags are kept by AbsAchievement under this row's ID.
    /// </summary>
    public class AchievementInfo : AbsAchievement
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string description;
        [Column(Upgrade = true)]
        public string target_key;
        [Column(Upgrade = true)]
        public int target_value;
        [Column(Upgrade = true)]
        public string reward_id;
        [Column(Upgrade = true)]
        public int reward_count;

        public override string GetKey()
        {
            return ID;
        }

        public override bool OnHappen(object value)
        {
            return Singleton<GameContext>.Instance.GetKvPref<int>(target_key) >= target_value;
        }

        public override void OnReward()
        {
            GameData.Instance.UpdateItemInfo(reward_id, reward_count, true);
        }
    }
}
