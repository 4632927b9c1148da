/*
 * Fills a Sqlite database through IOrm by running one generator per table in a fixed sequence.
 * Only after every table generator has run does it record the version from GetVersion as a row in
 * the DbInfo table.
 */
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        public override void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos)
        {
            GenerateVipInfo(sqliteHelper);
            GenerateWeaponInfo(sqliteHelper);
            GenerateWeaponUpgrade(sqliteHelper);
            GeneratePaintInfo(sqliteHelper);
            GenerateCharacterInfo(sqliteHelper);
            GenerateMissionUnlock(sqliteHelper);
            GenerateSpawnInfo(sqliteHelper);
            GenerateMissionInfo(sqliteHelper);
            GenerateMissionGroup(sqliteHelper);
            GeneratePropertyInfo(sqliteHelper);
            GenerateDailyChallengeInfo(sqliteHelper);
            GenerateItemInfo(sqliteHelper);
            GenerateAchievementInfo(sqliteHelper);
            GenerateGuideInfo(sqliteHelper);
            GenerateLtoInfo(sqliteHelper);
            GenerateFestivalInfo(sqliteHelper);
            GenerateEventInfo(sqliteHelper);
            GenerateRewardInfo(sqliteHelper);
            GenerateDailyRewardInfo(sqliteHelper);
            GenerateGolds(sqliteHelper);
            GenerateBucks(sqliteHelper);
            GenerateLevelup(sqliteHelper);
            // The DbInfo table is created only when missing, so repeated runs reuse it and
            // InsertOrUpdate writes the row keyed "version" into it.
            if (!sqliteHelper.IsTableExist<DbInfo>())
            {
                sqliteHelper.CreateTable<DbInfo>();
            }
            DbInfo dbInfo = new DbInfo();
            dbInfo.key = "version";
            // Appending "" turns the number into a string, so with the default GetVersion the
            // stored value is "13".
            dbInfo.value = GetVersion() + "";
            sqliteHelper.InsertOrUpdate<DbInfo>(dbInfo);
        }

        /// <summary>
        /// Returns null rather than a list, so callers must allow for a null result.
        /// </summary>
        public override List<GenerateInfo> GetGenerateInfos()
        {
            return null;
        }

        /// <summary>
        /// Virtual so a subclass can report a different number, which Generate then writes into the
        /// DbInfo version row.
        /// </summary>
        public virtual int GetVersion()
        {
            return 13;
        }
    }
}
