using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// A cash (item01) pack of the store, bought with real money.
    /// </summary>
    public class Bucks
    {
        [Column(IsPrimaryKey = true)]
        public string id;
        [Column(Upgrade = true)]
        public string price_dollars;
        [Column(Upgrade = true)]
        public int count;
        [Column(Upgrade = true)]
        public string icon;
        [Column(Upgrade = true)]
        public int vip_point;
    }
}
