/*
 * Marks a row field as the primary key, as rewritten on a data upgrade, or as not a column at all.
 */
using System;
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Datas.Sqlites.Orm.Attributes
{
    public class Column : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool Upgrade { get; set; }
        public bool Ignore { get; set; }
    }
}
