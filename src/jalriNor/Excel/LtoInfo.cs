/*
 * Represents one offer row keyed by key and ties its offering state to a background timer named
 * "TIMER_LTO_" plus the key. Init is meant to run once per loaded instance: when the row is marked
 * as offering but the timer provider returns no timer of that name, it restarts the offer through
 * Offering(true). Offering sets the flag, starts or removes the timer for every type except
 * TYPE_ONCE, and passes the row to GameData.Update. GetTimeStr reads that timer, and IsWeaponOwned
 * checks the weapons linked by the key.
 */
namespace jalriNor.Excel
{
    [System.Serializable]
    public class LtoInfo : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        public const int TYPE_MISSION = 1;
        public const int TYPE_48H = 2;
        public const int TYPE_DAILY = 3;
        public const int TYPE_WEAPON = 4;
        public const int TYPE_ONCE = 5;
        public const string TRIGGER_48H = "48H";

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string key;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string description;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int time;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float price_count;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string discount;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int vip_point;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string trigger;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string icon;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool is_offering;

        /// <summary>
        /// bgTimer holds the live timer between calls; Offering never sets it for TYPE_ONCE rows
        /// and sets it to null when the offer is switched off.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public TimeProvider.BgTimer bgTimer;

        /// <summary>
        /// inited makes repeated Init calls on the same instance do nothing; a newly loaded
        /// instance starts with it false again.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        bool inited = false;

        public override bool Equals(object obj)
        {
            LtoInfo other = (LtoInfo)obj;
            return key.Equals(other.key);
        }

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Example: with key "A" and is_offering true, Init looks up "TIMER_LTO_A", and if that
        /// lookup returns null, Offering(true) creates the timer with this row's time and trigger.
        /// </summary>
        public void Init()
        {
            if (!inited)
            {
                inited = true;
                if (is_offering)
                {
                    bgTimer = TimeProvider.Instance.GetBgTimer("TIMER_LTO_" + key);
                    if (bgTimer == null)
                    {
                        Offering(true);
                    }
                }
            }
        }

        public void Offering(bool offering)
        {
            is_offering = offering;
            if (type != TYPE_ONCE)
            {
                if (offering)
                {
                    bgTimer = TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_LTO_" + key, time, 0, 0, trigger);
                }
                else
                {
                    TimeProvider.Instance.RemoveBgTimer("TIMER_LTO_" + key);
                    bgTimer = null;
                }
            }
            // The row goes to GameData.Update in every case, including TYPE_ONCE rows that have no
            // timer, so is_offering is handed on whether or not a timer changed.
            GameData.Instance.Update<LtoInfo>(this);
        }

        /// <summary>
        /// Returns an empty string when there is no timer, for example for TYPE_ONCE rows or before
        /// Init has found one.
        /// </summary>
        public string GetTimeStr()
        {
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns false when no weapons are linked to this key; otherwise it returns true only if
        /// every linked weapon reports IsOwned, and the loop checks all of them without stopping
        /// early.
        /// </summary>
        public bool IsWeaponOwned()
        {
            var weaponInfos = GameData.Instance.GetWeaponInfosByLtoKey(key);
            if (weaponInfos.Count == 0)
            {
                return false;
            }
            bool owned = true;
            for (int i = 0; i < weaponInfos.Count; i++)
            {
                owned &= weaponInfos[i].IsOwned();
            }
            return owned;
        }
    }
}
