using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// One VIP level, reached at vip_point points (the count of item "itemvip").
    /// </summary>
    public class VipInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string description;
        [Column(Upgrade = true)]
        public int vip_point;
        [Column(Upgrade = true)]
        public float upgrade_cooldown;
        [Column(Upgrade = true)]
        public float diamond_extra;
        [Column(Upgrade = true)]
        public float mission_extra;
        [Column(Upgrade = true)]
        public string daily_extra_id;
        [Column(Upgrade = true)]
        public int daily_extra_count;
    }
}
