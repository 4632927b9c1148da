/*
 * Concrete AbsSpawnItem with no behaviour of its own, for spawned items that need nothing extra.
 */
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Devs;
using jalriNor.Datas;
using jalriNor.Excel;
using jalriNor.FSM;
using jalriNor.Sniper.Messages;

public class AbsSpawnStaticItem : AbsSpawnItem {
    public AbsSpawnStaticItem() { }
}
