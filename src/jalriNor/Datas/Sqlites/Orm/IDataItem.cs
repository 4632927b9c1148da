/*
 * Gives a row type a key, DataId, of type TKey that can be read and set.
 */
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Datas.Sqlites.Orm
{
    public interface IDataItem<TKey>
    {
        TKey DataId { get; set; }
    }
}
