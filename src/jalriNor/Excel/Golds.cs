/*
 * Holds one row of a gold table keyed by the string id, with a dollar price, a count, an icon, an
 * ad-free flag and VIP points, and exposes that key through DataId for the IDataItem contract.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class Golds : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string id;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price_dollars;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int count;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string icon;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool adfree;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int vip_point;

        /// <summary>
        /// Two rows are equal when their ids match; obj must be a Golds, since it is cast before
        /// the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            Golds other = (Golds)obj;
            return id.Equals(other.id);
        }

        /// <summary>
        /// DataId is another name for id, so setting it changes the primary key itself.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
    }
}
