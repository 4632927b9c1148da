using UnityEngine;
using jalriNor.Sqlite;

namespace jalriNor.Sqlite
{
    /// <summary>
    /// The game's data as a provider of the router.
    /// </summary>
    public class SqliteProvider
    {
        private readonly GameData gameData;

        public SqliteProvider(GameData gameData)
        {
            this.gameData = gameData;
        }
    }
}
