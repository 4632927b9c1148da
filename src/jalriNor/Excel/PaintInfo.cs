/*
 * Describes one weapon paint keyed by ID, with its stat values, and answers whether it can be used
 * right now. Availability comes from a background timer, fetched by the paint's ID from
 * DoodleLegion on each check and stored in bgTimer. Failing that, it comes from an ItemInfo row
 * with the same ID, whose count is the number of uses left. Install and Uninstall set or clear the
 * weapon's paint through GameData, Cost spends one use, and the part helpers list the paint's
 * positive stats with fixed icons.
 */
using System.Collections.Generic;

namespace jalriNor.Excel
{
    [System.Serializable]
    public class PaintInfo : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string ID;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string weapon_id;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int paint_order;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string res_id;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string accessory;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int rating_init;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int damage;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reload;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int zoom;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int stability;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int cart;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int time;

        public int time_left;

        public bool install;

        /// <summary>
        /// recharge makes IsAavailable return true when no timer exists, but IsNeedRecharge does
        /// not read it.
        /// </summary>
        public bool recharge;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public TimeProvider.BgTimer bgTimer;

        /// <summary>
        /// Built on the first GetPartInfo(int) call and then kept, so later changes to damage,
        /// reload, zoom, stability or cart do not reach the part helpers on the same instance.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        List<PartInfo> partInfos;

        public override bool Equals(object obj)
        {
            PaintInfo other = (PaintInfo)obj;
            return ID.Equals(other.ID);
        }

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId
        {
            get
            {
                return ID;
            }
            set
            {
                ID = value;
            }
        }

        /// <summary>
        /// Starts or refreshes a timer named after ID with length time when time is positive; zero
        /// or negative starts nothing. The returned timer is not kept here, because the check
        /// methods fetch one by ID on every call.
        /// </summary>
        public void TriggerTime()
        {
            if (time > 0)
            {
                TimeProvider.Instance.AddOrUpdateBgTimer(ID, time, 0, 0, string.Empty);
            }
        }

        /// <summary>
        /// A timer decides first: the paint is available while the timer's time is still ahead of
        /// the current UTC time, so 30 seconds ahead gives true and 5 seconds past gives false.
        /// Without a timer, recharge makes it available; otherwise it needs an ItemInfo with this
        /// ID and a count above zero, and a missing item means not available.
        /// </summary>
        public bool IsAavailable()
        {
            bgTimer = jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return (bgTimer.time - System.DateTime.UtcNow).TotalSeconds > 0;
            }
            if (recharge)
            {
                return true;
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if  (itemInfo != null)
            {
                return itemInfo.count > 0;
            }
            return false;
        }

        /// <summary>
        /// Mirrors IsAavailable except for recharge: with a timer it is true once the timer's time
        /// has passed, and without one it is true when the item count is zero or below or the item
        /// is missing.
        /// </summary>
        public bool IsNeedRecharge()
        {
            bgTimer = jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return (bgTimer.time - System.DateTime.UtcNow).TotalSeconds <= 0;
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if  (itemInfo != null)
            {
                return itemInfo.count <= 0;
            }
            return true;
        }

        /// <summary>
        /// InstallPaintInfo receives the owning weapon_id and this ID; Uninstall sends an empty
        /// string in place of the ID.
        /// </summary>
        public void Install()
        {
            GameData.Instance.InstallPaintInfo(weapon_id, ID);
        }

        public void Uninstall()
        {
            GameData.Instance.InstallPaintInfo(weapon_id, string.Empty);
        }

        /// <summary>
        /// Uses up one count and passes the item to GameData.Update, while a count already at zero
        /// is left alone. An ItemInfo with this ID must exist, since it is read without a null
        /// check.
        /// </summary>
        public void Cost()
        {
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if (itemInfo.count > 0)
            {
                itemInfo.count--;
                GameData.Instance.Update(itemInfo);
            }
        }

        /// <summary>
        /// A timer shows its remaining-time text; without one the item count is shown, so 3 gives
        /// "3 MISSIONS LEFT", and with neither the text is empty.
        /// </summary>
        public string GetInfo()
        {
            bgTimer = jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if  (itemInfo != null)
            {
                return itemInfo.count + " MISSIONS LEFT";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the same fixed text for every paint, whatever its timer or count.
        /// </summary>
        public string GetInfoShort2()
        {
            return "5 MISSIONS";
        }

        /// <summary>
        /// Same order as GetInfo but with the shorter suffix, so a count of 3 gives "3 LEFT".
        /// </summary>
        public string GetInfoShort()
        {
            bgTimer = jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if  (itemInfo != null)
            {
                return itemInfo.count + " LEFT";
            }
            return string.Empty;
        }

        /// <summary>
        /// The part-1 helpers need at least one positive stat and the part-2 helpers at least two,
        /// because GetPartInfo returns null otherwise and its fields are read directly.
        /// </summary>
        public string GetPartIcon1()
        {
            return GetPartInfo(1).icon;
        }

        public string GetPartIcon2()
        {
            return GetPartInfo(2).icon;
        }

        public int GetPartValue1()
        {
            return GetPartInfo(1).value;
        }

        public int GetPartValue2()
        {
            return GetPartInfo(2).value;
        }

        /// <summary>
        /// nth is 1-based and counts only stats above zero, in the order damage, reload, zoom,
        /// stability, cart. With damage 0, reload 5 and zoom 3, nth=1 gives reload and nth=2 gives
        /// zoom. Returns null if fewer than nth stats are positive.
        /// </summary>
        public PartInfo GetPartInfo(int nth)
        {
            if (partInfos == null)
            {
                partInfos = new List<PartInfo>();
                // The order of these entries decides which stat counts as first and second for the
                // part helpers.
                partInfos.Add(new PartInfo(damage, "UI/2_all_01.gunstyle_05"));//damage
                partInfos.Add(new PartInfo(reload, "UI/2_all_01.gunstyle_03"));//reload
                partInfos.Add(new PartInfo(zoom, "UI/2_all_01.gunstyle_02"));//zoom
                partInfos.Add(new PartInfo(stability, "UI/2_all_01.gunstyle_04"));//stability
                partInfos.Add(new PartInfo(cart, "UI/2_all_01.gunstyle_01"));//cartridge
            }
            return GetPartInfo(partInfos, nth);
        }

        /// <summary>
        /// count is checked after every entry, so the entry where the nth positive value is reached
        /// is returned; with nth of 0 or less, the first entry is returned even when its value is
        /// zero.
        /// </summary>
        public PartInfo GetPartInfo(List<PartInfo> partInfos, int nth)
        {
            int count = 0;
            for (int i = 0; i < partInfos.Count; i++)
            {
                PartInfo partInfo = partInfos[i];
                if (partInfo.value > 0)
                {
                    count++;
                }
                if (count >= nth)
                {
                    return partInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// PartInfo pairs a stat value with the UI icon path shown for it.
        /// </summary>
        public class PartInfo
        {
            public int value;
            public string icon;
            public PartInfo(int value, string icon)
            {
                this.value = value;
                this.icon = icon;
            }
        }
    }
}
