using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Key/value facts about the database itself, such as the data "version".
    /// </summary>
    public class DbInfo
    {
        [Column(IsPrimaryKey = true)]
        public string key;
        public string value;
    }
}
