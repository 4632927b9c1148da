/*
 * Serializable table row for one weapon upgrade blueprint, mapped to a SQLite table through its
 * Column attributes, with ID as the primary key. Besides the stored fields, it works out the
 * cooldown from the current VIP info. It also prices skipping a running cooldown, using a
 * background timer looked up by ID, and builds display strings for both.
 */
using System;
using jalriNor.Cs;
using jalriNor.Datas;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    [Serializable]
    public class WeaponUpgrade : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID; //蓝图 ID
        [Column(Upgrade = true)]
        public string weapon_id; //要升级的枪 ID
        [Column(Upgrade = true)]
        public string type; //升级类型
        [Column(Upgrade = true)]
        public int part; //升级部位
        [Column(Upgrade = true)]
        public string price_type; //货币类型
        [Column(Upgrade = true)]
        public int price; //升级花费
        [Column(Upgrade = true)]
        public int time; //升级时间
        [Column(Upgrade = true)]
        public int damage; //增加攻击力
        [Column(Upgrade = true)]
        public int reload; //增加换弹速度
        [Column(Upgrade = true)]
        public int zoom; //增加倍率
        [Column(Upgrade = true)]
        public int stability; //增加稳定性
        [Column(Upgrade = true)]
        public int cart; //增加弹容量
        [Column(Upgrade = true)]
        public int rating; //增加射速
        [Column(Upgrade = true)]
        public string accessory;
        [Column(Upgrade = true)]
        public int cd;
        [Column(Upgrade = true)]
        public string cd_price_type;
        [Column(Upgrade = true)]
        public int cd_price;

        /// <summary>
        /// Cached timer for this row's ID; Ignore keeps it out of the table. GetCdPrice and
        /// GetTimeLeftStr fetch it only while it is null, while IsUpgrading fetches it again on
        /// every call.
        /// </summary>
        [Column(Ignore = true)]
        TimeProvider.BgTimer bgTimer;

        public WeaponUpgrade() { }

        public override bool Equals(object obj) {
            // Rows compare by ID only; obj has to be a WeaponUpgrade, because any other type
            // throws on the cast, and ID has to be non-null.
            return ID.Equals(((WeaponUpgrade)obj).ID);
        }

        #region TableFunctions

        /// <summary>
        /// DataId is the IDataItem key and aliases ID; Ignore keeps it from becoming a second
        /// column.
        /// </summary>
        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        public int GetCd() {
            // Install time in seconds, scaled by the VIP multiplier and truncated; a time of 600
            // with a multiplier of 0.8 gives 480.
            return (int)(time * GameData.Instance.GetCurrentVipInfo().upgrade_cooldown);
        }

        public int GetCdPrice() {
            if(bgTimer == null) {
                bgTimer = TimeProvider.Instance.GetBgTimer(ID);
            }
            if(bgTimer != null) {
                // The remaining minutes are truncated; at 2 or fewer, including a timer that has
                // already run out, skipping is free.
                TimeSpan diff = bgTimer.time - DateTime.UtcNow;
                int minutes = (int)diff.TotalMinutes;
                if(minutes <= 2) {
                    return 0;
                }
                // Quadratic in the remaining minutes and truncated; 10 minutes gives -0.27 + 4.315
                // - 0.0397 = 4.0053, which becomes 4.
                return (int)((-0.0027f * minutes * minutes) + 0.4315f * minutes - 0.0397f);
            }
            return 0;
        }

        public string GetCdPriceStr() {
            int cdPrice = GetCdPrice();
            if(cdPrice > 0) {
                return cdPrice.ToString();
            }
            // A zero price, including the case with no timer, is shown as FREE.
            return "FREE";
        }

        public string GetCdPriceType() {
            return "item02";
        }

        public string GetTimeStr() {
            // TimeSpan prints as hh:mm:ss, so 480 seconds shows "INSTALL TIME:00:08:00".
            return "INSTALL TIME" + ":" + new TimeSpan(0, 0, GetCd());
        }

        public string GetTimeLeftStr() {
            if(bgTimer == null) {
                bgTimer = TimeProvider.Instance.GetBgTimer(ID);
            }
            if(bgTimer != null) {
                return "TIME LEFT" + ":  " + bgTimer.GetTimeStr();
            }
            return "TIME LEFT" + ":";
        }

        public bool IsUpgrading() {
            // Always fetches the timer again, which also refreshes the cache the other methods
            // use; no timer, or a finished one, means not upgrading.
            bgTimer = TimeProvider.Instance.GetBgTimer(ID);
            if(bgTimer != null && !bgTimer.IsDone()) {
                return true;
            }
            return false;
        }
        #endregion
    }
}
