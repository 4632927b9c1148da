/*
 * Builds SQL for a row class by reflection and runs it through one SqliteHelper. GetColumns
 * chooses the fields; CreateTable, InsertOrUpdate and SelectAll each call it once and use that one
 * array for both names and values, so field i is parameter $p{i} and result column i. The static
 * helpers and the public sqliteHelper are also used from outside, for example by
 * SniperGenerator.Write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Datas.Sqlites.YxSqlite
{
    /// <summary>
    /// Maps a row class to the table of its name: every public instance field is a column unless
    /// marked [Column(Ignore = true)]; string is TEXT, int, long and bool INTEGER, float and double
    /// REAL; the [Column(IsPrimaryKey = true)] field is the key.
    /// </summary>
    public class YxSqliteOrmHelper : IOrm
    {
        /// <summary>
        /// Public so that Write can send begin and end on this same connection around a batch of
        /// upserts.
        /// </summary>
        public SqliteHelper sqliteHelper;

        public YxSqliteOrmHelper(string dbPath)
        {
            sqliteHelper = new SqliteHelper(dbPath);
        }

        public static FieldInfo[] GetColumns(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => { Column c = GetColumn(f); return c == null || !c.Ignore; }).ToArray();
        }

        public static Column GetColumn(FieldInfo field)
        {
            return (Column)Attribute.GetCustomAttribute(field, typeof(Column));
        }

        public static FieldInfo GetPrimaryKey(Type type)
        {
            // First throws when no column has IsPrimaryKey, so InsertOrUpdate and Write need a key
            // field; a key field that is also marked Ignore is not found.
            return GetColumns(type).First(f => { Column c = GetColumn(f); return c != null && c.IsPrimaryKey; });
        }

        public bool IsTableExist<T>()
        {
            // count(*) arrives as a long cell, hence the cast; the table name is bound as $p0.
            return (long)sqliteHelper.ExecuteQuery("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=$p0", typeof(T).Name).Rows[0][0] > 0;
        }

        public void CreateTable<T>()
        {
            string columns = string.Join(", ", GetColumns(typeof(T)).Select(f =>
            {
                Column c = GetColumn(f);
                // For DbInfo this gives "key TEXT PRIMARY KEY, value TEXT"; IF NOT EXISTS makes a
                // repeat call do nothing.
                return f.Name + " " + SqlType(f.FieldType) + (c != null && c.IsPrimaryKey ? " PRIMARY KEY" : "");
            }));
            sqliteHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + typeof(T).Name + " (" + columns + ")");
        }

        /// <summary>
        /// Writes every column; a row with the same key is updated in place and keeps its position.
        /// </summary>
        public void InsertOrUpdate<T>(T item)
        {
            FieldInfo[] fields = GetColumns(typeof(T));
            string key = GetPrimaryKey(typeof(T)).Name;
            // For DbInfo this gives INSERT INTO DbInfo (key, value) VALUES ($p0, $p1) ON
            // CONFLICT(key) DO UPDATE SET key=excluded.key, value=excluded.value.
            string sql = "INSERT INTO " + typeof(T).Name + " (" + string.Join(", ", fields.Select(f => f.Name))
                + ") VALUES (" + string.Join(", ", fields.Select((f, i) => "$p" + i))
                + ") ON CONFLICT(" + key + ") DO UPDATE SET "
                + string.Join(", ", fields.Select(f => f.Name + "=excluded." + f.Name));
            sqliteHelper.ExecuteNonQuery(sql, fields.Select(f => f.GetValue(item)).ToArray());
        }

        public List<T> SelectAll<T>()
        {
            FieldInfo[] fields = GetColumns(typeof(T));
            DataTable table = sqliteHelper.ExecuteQuery("SELECT " + string.Join(", ", fields.Select(f => f.Name)) + " FROM " + typeof(T).Name + " ORDER BY rowid");
            List<T> items = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = Activator.CreateInstance<T>();
                for (int i = 0; i < fields.Length; i++)
                {
                    // NULL cells are skipped, which leaves the field at the default it was
                    // constructed with.
                    if (row[i] != DBNull.Value)
                    {
                        // ChangeType turns the stored long or double back into the field's type;
                        // for example, 1L becomes true for a bool field.
                        fields[i].SetValue(item, Convert.ChangeType(row[i], fields[i].FieldType));
                    }
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Every other type, bool and long included, becomes INTEGER.
        /// </summary>
        private static string SqlType(Type type)
        {
            if (type == typeof(string)) { return "TEXT"; }
            if (type == typeof(float) || type == typeof(double)) { return "REAL"; }
            return "INTEGER";
        }
    }
}
