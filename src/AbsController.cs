/*
 * Abstract base that adds nothing to AbsItem except a protected constructor, so only subclasses
 * get created.
 */
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Datas;
using jalriNor.Excel;
using jalriNor.Sniper.Messages;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;

public abstract class AbsController : jalriNor.Sniper.Core.AbsItem {
    protected AbsController()
    {}
}
