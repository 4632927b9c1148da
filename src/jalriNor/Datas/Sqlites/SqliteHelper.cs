using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace jalriNor.Datas.Sqlites
{
    /// <summary>
    /// One open SQLite connection; statements share it, so "begin" and "end" span the ones between.
    /// Arguments go in as parameters $p0, $p1, ...
    /// </summary>
    public class SqliteHelper
    {
        private SqliteConnection connection;

        public SqliteHelper(string dbPath)
        {
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false }.ToString());
            connection.Open();
        }

        public int ExecuteNonQuery(string sql, params object[] args)
        {
            using (SqliteCommand command = NewCommand(sql, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Cells hold what SQLite stores: long for integers, double for reals, string, or DBNull.
        /// </summary>
        public DataTable ExecuteQuery(string sql, params object[] args)
        {
            DataTable table = new DataTable();
            using (SqliteCommand command = NewCommand(sql, args))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table;
        }

        public void Close()
        {
            connection.Close();
        }

        private SqliteCommand NewCommand(string sql, object[] args)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                command.Parameters.AddWithValue("$p" + i, args[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
