/*
 * Describes one item row keyed by ID, with its name, icon, limit, tips and two prices, plus a
 * count field, and formats counts for display through GetStr.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class ItemInfo : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string ID;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string icon;

        public int count;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int count_limit;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string tips;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int price_count;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price2;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int price2_count;

        /// <summary>
        /// Items are equal by ID alone; obj must be an ItemInfo.
        /// </summary>
        public override bool Equals(object obj)
        {
            ItemInfo other = (ItemInfo)obj;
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
        /// Formats this item's own count with the shared GetStr rules.
        /// </summary>
        public string GetCountStr()
        {
            return GetStr(count);
        }

        /// <summary>
        /// Counts above 999999 are shown in millions and counts above 999 in thousands, each with
        /// two decimals in the current culture; smaller and negative counts print as plain
        /// integers. For example 1500000 gives "1.50M", 2500 gives "2.50K" and 999 gives "999",
        /// while 999999 is not above 999999, so it becomes 999.999K and prints as "1000.00K".
        /// </summary>
        public static string GetStr(int count)
        {
            if (count > 999999)
            {
                return (count / 1000000.0f).ToString("0.00") + "M";
            }
            else if (count > 999)
            {
                return (count / 1000.0f).ToString("0.00") + "K";
            }
            return count.ToString();
        }
    }
}
