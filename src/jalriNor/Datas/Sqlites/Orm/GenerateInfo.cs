/*
 * An empty class; Generator passes lists of it between its two members.
 */
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Datas.Sqlites.Orm
{
    public class GenerateInfo
    {
    }
}
