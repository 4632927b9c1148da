using System;
using UnityEngine;
using System.Data;
using jalriNor.Datas.Sqlites;

namespace jalriNor.Datas.Sqlites
{
    public class SqliteHelper
    {
        public int ExecuteNonQuery(string sql) { throw new NotImplementedException(); }
        public DataTable ExecuteQuery(string sql) { throw new NotImplementedException(); }
    }
}
