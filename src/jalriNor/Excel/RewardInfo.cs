using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// One item (or weapon) and its count that buying the offer lto_key grants.
    /// </summary>
    public class RewardInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string lto_key;
        [Column(Upgrade = true)]
        public string item_id;
        [Column(Upgrade = true)]
        public int count;
    }
}
