using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// Body values of a spawned vehicle or man: hit points and moving speed.
    /// </summary>
    public class PropertyInfo
    {
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public int hp;
        [Column(Upgrade = true)]
        public float speed;
    }
}
