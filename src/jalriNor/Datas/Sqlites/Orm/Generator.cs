/*
 * Abstract base: GetGenerateInfos returns a GenerateInfo list, and Generate takes such a list
 * along with an IOrm.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Datas.Sqlites.Orm
{
    public abstract class Generator
    {
        public abstract void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos);
        public abstract List<GenerateInfo> GetGenerateInfos();
    }
}
