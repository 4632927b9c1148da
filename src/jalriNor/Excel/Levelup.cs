/*
 * Holds one level-up row keyed by ID: a level number, an experience amount, hp, and a type, count
 * and rank kept as loaded; only equality and DataId add behaviour, both driven by ID.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class Levelup : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string ID;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int level;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int exp;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int hp;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int count;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string rank;

        /// <summary>
        /// Rows compare equal by ID alone; obj must be a Levelup.
        /// </summary>
        public override bool Equals(object obj)
        {
            Levelup other = (Levelup)obj;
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
    }
}
