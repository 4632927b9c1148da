/*
 * Holds one mission row and manages the downloads its scene needs. IsDownloaded, IsDownloading,
 * GetDownloadProgress, Download and IsAllDownloaderCompleted all branch the same way: the daily
 * group defers to the weapon whose id is saved under the DAILY_WEAPON preference, the Easter group
 * needs nothing, and any other group works on the asset bundle names in asNames, but only when its
 * mission group has download URLs. Download starts bundle downloads, records them in downloaders
 * and sets downloading. IsAllDownloaderCompleted is then polled until it returns true, at which
 * point it logs each completion and empties the list.
 */
using System.Collections.Generic;

namespace jalriNor.Excel
{
    [System.Serializable]
    public class MissionInfo : jalriNor.Datas.Sqlites.Orm.IDataItem<string>
    {
        public const int TYPE_SNIPER = 1;
        public const int TYPE_ASSAULT = 2;
        public const int TYPE_PISTOL = 3;
        public const int TYPE_DAILY = 4;
        public const int TYPE_BLACKOPS = 5;
        public const int TYPE_EVENT = 6;

        public const string KEY_DAMAGE = "KEY_DAMAGE";
        public const string KEY_RELOAD = "KEY_RELOAD";
        public const string KEY_ZOOM = "KEY_ZOOM";
        public const string KEY_STABILITY = "KEY_STABILITY";
        public const string KEY_CART = "KEY_CART";
        /// <summary>
        /// mission_group is compared with these two numbers to choose the daily or Easter handling;
        /// any other value is treated as a normal group.
        /// </summary>
        public const int GROUP_DAILY = 999;
        public const int GROUP_EASTER = 1000;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string ID;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int mission_order;

        public bool is_locked;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int mission_group;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string mission_code;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string description;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string description_fail;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int energy_cost;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float time;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int weapon_type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int damage_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reload_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int zoom_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int stability_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int cart_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string powerup_lmt;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string reward_type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reward_num;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int exp;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string win_trigger;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string lose_trigger;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string tasks;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int type;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string mission_blocks;

        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string mission_lightmap;

        /// <summary>
        /// MissionGroup.IsUnlock reads is_done of the mission named in an unlock condition.
        /// </summary>
        public bool is_done;

        /// <summary>
        /// asNames starts empty, so every bundle loop below does nothing until the names are filled
        /// in; empty entries are skipped.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public string[] asNames = new string[0];

        /// <summary>
        /// This class never assigns missionGroup; IsDownloaded and GetDownloadProgress read this
        /// field, while IsDownloading and Download look the group up again with
        /// GetMissionGroup(mission_group - 1).
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public MissionGroup missionGroup;

        /// <summary>
        /// downloaders lists the downloads this mission waits on, whether it started them or found
        /// them already running; IsAllDownloaderCompleted empties it once all of them have
        /// completed.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public List<jalriNor.Net.IDownloader> downloaders = new List<jalriNor.Net.IDownloader>();

        /// <summary>
        /// Download sets this flag and IsAllDownloaderCompleted clears it; while it is false,
        /// IsAllDownloaderCompleted returns false.
        /// </summary>
        [jalriNor.Datas.Sqlites.Orm.Attributes.Column(Ignore = true)]
        public bool downloading = false;

        /// <summary>
        /// Equality is by ID only; obj must be a MissionInfo.
        /// </summary>
        public override bool Equals(object obj)
        {
            MissionInfo other = (MissionInfo)obj;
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
        /// For the daily group the answer is the weapon's own IsDownloaded, or true when no daily
        /// weapon is saved or it cannot be found. For normal groups, the first non-empty bundle
        /// name that the bundle loader does not report as downloaded makes the result false.
        /// Without the missionGroup field or its download_urls, the mission counts as downloaded.
        /// </summary>
        public bool IsDownloaded()
        {
            if (mission_group == GROUP_DAILY)
            {
                var weaponId = jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    var weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        return weaponInfo.IsDownloaded();
                    }
                }
                return true;
            }
            else if (mission_group == GROUP_EASTER)
            {
                return true;
            }
            else if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
            {
                for (int i = 0; i < asNames.Length; i++)
                {
                    string asName = asNames[i];
                    if (!string.IsNullOrEmpty(asName))
                    {
                        if (!AssetBundleLoader.Instance.Downloaded(asName))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A bundle counts as in progress when the download manager holds a downloader for it that
        /// is not Completed. A bundle with no downloader, whether never started or already on disk,
        /// does not count. Daily and Easter missions follow the weapon or return false, as in
        /// IsDownloaded.
        /// </summary>
        public bool IsDownloading()
        {
            if (mission_group == GROUP_DAILY)
            {
                var weaponId = jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    var weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        return weaponInfo.IsDownloading();
                    }
                }
                return false;
            }
            else if (mission_group == GROUP_EASTER)
            {
                return false;
            }
            else
            {
                var missionGroup = GameData.Instance.GetMissionGroup(mission_group - 1);
                if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
                {
                    for (int i = 0; i < asNames.Length; i++)
                    {
                        string asName = asNames[i];
                        jalriNor.Net.IDownloader downloader = jalriNor.Cs.Singleton<jalriNor.Net.DownloadManager>.Instance.GetDownloader(asName);
                        if (!string.IsNullOrEmpty(asName) && downloader != null)
                        {
                            if (downloader.CurrentState != jalriNor.Net.State.Completed)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Both totals start at 1, so with no active downloaders the result is 1/1 = 1 and the
        /// divisor is never zero. Example: two downloads with total sizes 100 and 300 and 50 and
        /// 150 done give (1 + 50 + 150) / (1 + 100 + 300) = 201/401, about 0.50.
        /// </summary>
        public float GetDownloadProgress()
        {
            long totalSize = 1;
            long currentSize = 1;
            try
            {
                // A daily mission without a usable saved weapon falls through to the 1/1 result.
                if (mission_group == GROUP_DAILY)
                {
                    var weaponId = jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
                    if (!string.IsNullOrEmpty(weaponId))
                    {
                        var weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                        if (weaponInfo != null)
                        {
                            return weaponInfo.GetDownloadProgress();
                        }
                    }
                }
                else if (mission_group == GROUP_EASTER)
                {
                    return 1;
                }
                else if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
                {
                    for (int i = 0; i < asNames.Length; i++)
                    {
                        string asName = asNames[i];
                        jalriNor.Net.IDownloader downloader = jalriNor.Cs.Singleton<jalriNor.Net.DownloadManager>.Instance.GetDownloader(asName);
                        if (!string.IsNullOrEmpty(asName) && downloader != null)
                        {
                            // A download whose size is not known yet (before its headers) is empty.
                            if (downloader.TotalSize == 0) { return 0; }
                            totalSize += downloader.TotalSize;
                            currentSize += downloader.CurrentSize;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // An exception in the lookups ends the loop early and the sums gathered so far are
            // used, so a failure still yields a ratio instead of propagating.
            return (float)currentSize / totalSize;
        }

        /// <summary>
        /// Daily missions pass the request to the saved weapon, and Easter missions do nothing. For
        /// other groups, a bundle with no downloader and no copy on disk gets a new download, which
        /// is checked against the md5 from the loader's data, logged as started and remembered. A
        /// bundle whose downloader is still running is only remembered. Bundles already on disk or
        /// with a completed downloader are left alone.
        /// </summary>
        public void Download()
        {
            if (mission_group == GROUP_DAILY)
            {
                var weaponId = jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
                if (!string.IsNullOrEmpty(weaponId))
                {
                    var weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                    if (weaponInfo != null)
                    {
                        weaponInfo.Download();
                    }
                }
            }
            else if (mission_group == GROUP_EASTER)
            {
            }
            else
            {
                var missionGroup = GameData.Instance.GetMissionGroup(mission_group - 1);
                if (missionGroup != null && !string.IsNullOrEmpty(missionGroup.download_urls))
                {
                    for (int i = 0; i < asNames.Length; i++)
                    {
                        string asName = asNames[i];
                        jalriNor.Net.IDownloader downloader = jalriNor.Cs.Singleton<jalriNor.Net.DownloadManager>.Instance.GetDownloader(asName);
                        if (!string.IsNullOrEmpty(asName) && downloader == null)
                        {
                            if (!AssetBundleLoader.Instance.Downloaded(asName))
                            {
                                // GetAssetBundleData must know this bundle, because data.md5 is
                                // read below without a check.
                                AssetBundleData data = AssetBundleLoader.Instance.GetAssetBundleData(asName);
                                jalriNor.Cs.Singleton<FlurryLogger>.Instance.Download_Start(asName);
                                // The downloader is remembered here, in place of a failed one of
                                // the bundle, so that IsAllDownloaderCompleted can poll it and log
                                // its completion.
                                downloaders.RemoveAll(d => d.Id == asName);
                                downloaders.Add(jalriNor.Cs.Singleton<jalriNor.Net.DownloadManager>.Instance.Download(asName, "http://assets.example/v3/ResourcesBundles/" + asName + ".assetbundle", jalriNor.Net.DownloadManager.DIR + asName + ".assetbundle", data.md5, false));
                            }
                        }
                        else if (downloader != null && downloader.CurrentState != jalriNor.Net.State.Completed && !downloaders.Contains(downloader))
                        {
                            // A running download of the bundle that another mission started is
                            // remembered too, so that IsAllDownloaderCompleted sees it complete.
                            downloaders.Add(downloader);
                        }
                    }
                }
            }
            // downloading is set only when IsDownloading sees an unfinished downloader afterwards,
            // following the weapon for the daily group; when nothing needed downloading, the flag
            // keeps its previous value.
            if (IsDownloading())
            {
                downloading = true;
            }
        }

        /// <summary>
        /// Returns false while downloading is not set. The daily group returns the weapon's
        /// IsAllDownloaderCompleted and clears the flag when that is true; with no saved or known
        /// weapon it falls out to false. Easter returns true without touching the flag. Otherwise
        /// it needs at least one remembered downloader, with all of them Completed; it then clears
        /// the flag, logs a completion for each downloader Id and empties the list, so the next
        /// call returns false.
        /// </summary>
        public bool IsAllDownloaderCompleted()
        {
            if (downloading)
            {
                if (mission_group == GROUP_DAILY)
                {
                    var weaponId = jalriNor.Cs.Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
                    if (!string.IsNullOrEmpty(weaponId))
                    {
                        var weaponInfo = GameData.Instance.GetWeaponInfo(weaponId);
                        if (weaponInfo != null)
                        {
                            bool complete = weaponInfo.IsAllDownloaderCompleted();
                            downloading = !complete;
                            return complete;
                        }
                    }
                }
                else if (mission_group == GROUP_EASTER)
                {
                    return true;
                }
                else
                {
                    // Starting from Count > 0 makes an empty list report not complete rather than
                    // complete.
                    bool isAllComplete = downloaders.Count > 0;
                    for (int i = 0; i < downloaders.Count; i++)
                    {
                        jalriNor.Net.IDownloader downloader = downloaders[i];
                        if (downloader.CurrentState != jalriNor.Net.State.Completed)
                        {
                            isAllComplete = false;
                        }
                    }
                    if (isAllComplete)
                    {
                        downloading = false;
                        for (int i = 0; i < downloaders.Count; i++)
                        {
                            jalriNor.Net.IDownloader downloader = downloaders[i];
                            jalriNor.Cs.Singleton<FlurryLogger>.Instance.Download_Complete(downloader.Id);
                        }
                        downloaders.Clear();
                    }
                    return isAllComplete;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the five stat limits in the order damage, reload, zoom, stability, cart, each only
        /// when above zero, then powerup_lmt itself as a key with value 1 when it is not empty.
        /// Example: damage_lmt 3, zoom_lmt 2, the other limits 0 and powerup_lmt empty give
        /// [(KEY_DAMAGE, 3), (KEY_ZOOM, 2)].
        /// </summary>
        public List<RecommendInfo> GetRecommendInfos()
        {
            var items = new List<RecommendInfo>();
            NewRecommendInfo(KEY_DAMAGE, damage_lmt, items);
            NewRecommendInfo(KEY_RELOAD, reload_lmt, items);
            NewRecommendInfo(KEY_ZOOM, zoom_lmt, items);
            NewRecommendInfo(KEY_STABILITY, stability_lmt, items);
            NewRecommendInfo(KEY_CART, cart_lmt, items);
            if (!string.IsNullOrEmpty(powerup_lmt))
            {
                NewRecommendInfo(powerup_lmt, 1, items);
            }
            return items;
        }

        /// <summary>
        /// Adds nothing for zero or negative values, so callers can pass every limit without
        /// checking it first.
        /// </summary>
        public void NewRecommendInfo(string key, int value, List<RecommendInfo> recommendInfos)
        {
            if (value > 0)
            {
                RecommendInfo info = new RecommendInfo();
                info.key = key;
                info.value = value;
                recommendInfos.Add(info);
            }
        }

        /// <summary>
        /// RecommendInfo pairs a key, either one of the KEY_ constants or the powerup_lmt text,
        /// with its required value.
        /// </summary>
        public class RecommendInfo
        {
            public string key;
            public int value;
        }
    }
}
