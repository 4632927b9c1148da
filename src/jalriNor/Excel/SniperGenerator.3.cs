using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    public partial class SniperGenerator
    {
        public void GenerateVipInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateWeaponInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateWeaponUpgrade(IOrm sqliteHelper)
        {
        }

        public void GeneratePaintInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateMissionUnlock(IOrm sqliteHelper)
        {
        }

        public void GenerateSpawnInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateMissionInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateMissionGroup(IOrm sqliteHelper)
        {
        }

        public void GeneratePropertyInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateDailyChallengeInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateItemInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateAchievementInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateGuideInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateLtoInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateFestivalInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateEventInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateRewardInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateDailyRewardInfo(IOrm sqliteHelper)
        {
        }

        public void GenerateGolds(IOrm sqliteHelper)
        {
        }

        public void GenerateBucks(IOrm sqliteHelper)
        {
        }

        public void GenerateLevelup(IOrm sqliteHelper)
        {
        }

    }
}
