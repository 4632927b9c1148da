/*
 * Row class for the ORM. ID is its key, and every other column is marked Upgrade, so a data
 * upgrade rewrites the whole row and keeps nothing from the stored copy.
 */
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// An outfit preset of a man: the mesh names of his parts, blank where he has none.
    /// </summary>
    public class CharacterInfo
    {
        /// <summary>
        /// GenerateSpawnInfo refers to rows by IDs from CharacterInfo_201 to CharacterInfo_221 and
        /// to CharacterInfo_211_1.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string hat;
        [Column(Upgrade = true)]
        public string clothes_in;
        [Column(Upgrade = true)]
        public string clothes_out;
        [Column(Upgrade = true)]
        public string pants_in;
        [Column(Upgrade = true)]
        public string pants_out;
        [Column(Upgrade = true)]
        public string shoes;
        [Column(Upgrade = true)]
        public string beard;
        [Column(Upgrade = true)]
        public string hair;
        [Column(Upgrade = true)]
        public string hand;
        [Column(Upgrade = true)]
        public string head;
        [Column(Upgrade = true)]
        public string accessory;
        [Column(Upgrade = true)]
        public string item;
        [Column(Upgrade = true)]
        public string prop;
    }
}
