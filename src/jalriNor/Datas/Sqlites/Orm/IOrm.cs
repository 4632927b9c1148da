/*
 * ORM contract: check for a type's table, create it, upsert one row, and read every row back as
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Datas.Sqlites.Orm
{
    public interface IOrm
    {
        bool IsTableExist<T>();
        void CreateTable<T>();
        void InsertOrUpdate<T>(T item);
        List<T> SelectAll<T>();
    }
}
