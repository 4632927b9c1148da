using UnityEngine;
using jalriNor.Sqlite;

namespace jalriNor.Sqlite
{
    public class SqliteProvider
    {
        public SqliteProvider(GameData gameData) { }
    }
}
