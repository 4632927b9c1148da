/*
 * Describes one guide entry keyed by id, with its title, pack and reuse types, the UI page, text,
 * button action and label, a condition string and an icon. The isDone flag is kept beside the
 * loaded columns and starts false on every new instance.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class GuideInfo : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        /// <summary>
        /// These pack constants and the reuse constants below share the values 0 to 3, so a number
        /// only has meaning together with the field it is compared with, such as pack_type or
        /// reuse_type.
        /// </summary>
        public const int TYPE_PACK_RED = 0;
        public const int TYPE_PACK_MISSION = 1;
        public const int TYPE_PACK_GC = 2;
        public const int TYPE_PACK_WEAPON = 3;

        public const int TYPE_REUSE_RED = 0;
        public const int TYPE_REUSE_ONCE = 1;
        public const int TYPE_REUSE_DAILY = 2;
        public const int TYPE_REUSE_DAILY_ONCE = 3;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string id;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string title;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int pack_type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reuse_type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string ui_page;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string describe;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string btn_action;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string condition;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string icon;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string btn_txt;

        public bool isDone = false;

        /// <summary>
        /// Equality looks at id only, so two rows with the same id but different text are equal;
        /// obj must be a GuideInfo, since it is cast first.
        /// </summary>
        public override bool Equals(object obj)
        {
            GuideInfo other = (GuideInfo)obj;
            return id.Equals(other.id);
        }

        /// <summary>
        /// Getting or setting DataId reads or replaces id directly.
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
