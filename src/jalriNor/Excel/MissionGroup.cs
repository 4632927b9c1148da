/*
 * Describes a mission group keyed by ID, with title, info, icon, size text, a group number and
 * download URLs, and decides from the MissionUnlock rows whether the group is unlocked.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class MissionGroup : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string ID;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string group_title;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string group_info;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string group_icon;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string group_size;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int mission_group;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string download_urls;

        public override bool Equals(object obj)
        {
            MissionGroup other = (MissionGroup)obj;
            return ID.Equals(other.ID);
        }

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId
        {
            get
            {
                return ID;
            }
            set
            {
                ID = value;
            }
        }

        /// <summary>
        /// Scans all MissionUnlock rows, and the first whose mission_type equals this ID decides:
        /// the group is unlocked only when the mission named by its unlock_condition has is_done
        /// set, and that mission must exist. With no matching row the group is unlocked. Example: a
        /// rule with mission_type "G2" and unlock_condition "M10" unlocks group "G2" once mission
        /// "M10" is done.
        /// </summary>
        public bool IsUnlock()
        {
            var unlocks = GameData.Instance.SelectAll<MissionUnlock>();
            for (int i = 0; i < unlocks.Count; i++)
            {
                MissionUnlock unlock = unlocks[i];
                if (unlock.mission_type.Equals(ID))
                {
                    return GameData.Instance.GetMissionInfo(unlock.unlock_condition).is_done;
                }
            }
            return true;
        }
    }
}
