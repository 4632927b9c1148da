/*
 * Holds one unlock rule keyed by mission_type. MissionGroup.IsUnlock matches mission_type against
 * a group's ID and treats that group as unlocked once the mission named in unlock_condition is
 * done; lock_describe is kept with the rule as loaded.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class MissionUnlock : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string mission_type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string unlock_condition;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string lock_describe;

        /// <summary>
        /// Rules are equal when mission_type matches; obj must be a MissionUnlock.
        /// </summary>
        public override bool Equals(object obj)
        {
            MissionUnlock other = (MissionUnlock)obj;
            return mission_type.Equals(other.mission_type);
        }

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId
        {
            get
            {
                return mission_type;
            }
            set
            {
                mission_type = value;
            }
        }
    }
}
