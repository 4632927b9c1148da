using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Datas.Sqlites.YxSqlite
{
    public class YxSqliteOrmHelper : IOrm
    {
        public SqliteHelper sqliteHelper;
        public bool IsTableExist<T>() { throw new NotImplementedException(); }
        public void CreateTable<T>() { throw new NotImplementedException(); }
        public void InsertOrUpdate<T>(T item) { throw new NotImplementedException(); }
        public List<T> SelectAll<T>() { throw new NotImplementedException(); }
    }
}
