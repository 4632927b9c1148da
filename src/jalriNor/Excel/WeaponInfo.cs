/*
 * Describes one weapon as a database row plus runtime state. From that state it derives what the
 * game shows and does: current stats, progress-bar fractions, part-upgrade levels, equip and
 * ownership status, and loading of the 3D model and parts. Displayed stats add the stored base
 * values, the Upgraded bonus fields and an active paint's bonus. The four part levels index into
 * per-part lists of WeaponUpgrade entries. Download fetches the asset bundles for the model and
 * its parts and records each downloader, so that IsAllDownloaderCompleted can later log
 * completions and reset the list. Upgrade starts a paid part upgrade as a background timer, and
 * FinishNow pays to skip that timer, raises the level and saves the record through GameData.
 */
using System;
using System.Collections.Generic;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Datas;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Diary.Models;
using jalriNor.Legion.Routers.Common;
using jalriNor.Net;
using jalriNor.Unity;
using UnityEngine;

namespace jalriNor.Excel{
    /// <summary>
    /// Maps one weapon row through the ORM attributes, with ID as primary key and DataId exposing
    /// it for IDataItem. Fields marked Column(Ignore = true) hold derived or runtime values that
    /// the getters below read.
    /// </summary>
    [Serializable]
    public class WeaponInfo : IDataItem<string>{
        /// <summary>
        /// Primary key; Equals, DataId, the GameData upgrade and item lookups and the equip checks
        /// all compare or pass this value.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public int weapon_order;
        public bool isNewUnlock;
        /// <summary>
        /// Weapon category, compared with the TYPE_ constants when LoadWeapon picks fallback or
        /// placeholder models, and passed to GetEquipedWeaponInfo by IsEquiped.
        /// </summary>
        [Column(Upgrade = true)]
        public int type;
        /// <summary>
        /// Required VIP level; 0 or less means no requirement, as IsVIP and IsVIPInavailable test
        /// with VIP &gt; 0.
        /// </summary>
        [Column(Upgrade = true)]
        public int VIP;
        [Column(Upgrade = true)]
        public int rating_init;
        [Column(Upgrade = true)]
        public int damage;
        [Column(Upgrade = true)]
        public int reload;
        [Column(Upgrade = true)]
        public int zoom;
        [Column(Upgrade = true)]
        public int stability;
        [Column(Upgrade = true)]
        public int cart;
        [Column(Upgrade = true)]
        public float fire_rate;
        [Column(Upgrade = true)]
        public string model_id;
        [Column(Upgrade = true)]
        public string camera_id;
        [Column(Upgrade = true)]
        public string icon_id;
        [Column(Upgrade = true)]
        public string fire_id1;
        [Column(Upgrade = true)]
        public string fire_id2;
        [Column(Upgrade = true)]
        public string download_url;
        /// <summary>
        /// Zero-based indexes into the matching upgrade lists. PartLevelUpgrade caps each at list
        /// count minus one, and the Str methods show them plus one, so level 0 of 5 entries reads
        /// 1/5.
        /// </summary>
        public int partMuzzleLevel;
        public int partBodyLevel;
        public int partScopeLevel;
        public int partMagazineLevel;

        /// <summary>
        /// When true, every GetXCurrent getter returns the bare base stat and ignores both upgrade
        /// and paint bonuses.
        /// </summary>
        [Column(Ignore = true)]
        public bool debug;

        /// <summary>
        /// Resource folder prefixes: part prefabs load from DIR_WEAPON and whole guns from
        /// DIR_WEAPON_ALL.
        /// </summary>
        public const string DIR_WEAPON = "weapon/";
        public const string DIR_WEAPON_ALL = "weapon_all/";
        public const string DIR_WEAPON_CAMERA = "weapon_camera/";

        /// <summary>
        /// Values of the type field; LoadWeapon switches on them to choose a fallback or
        /// placeholder model.
        /// </summary>
        public const int TYPE_SNIPER = 1;
        public const int TYPE_ASSUALT = 2;
        public const int TYPE_PISTOL = 3;

        /// <summary>
        /// Part keys expected by every partName parameter. Any other string falls to each method's
        /// default branch, which for IsUpperLimit means checking all four parts together.
        /// </summary>
        public const string PART_MUZZLE = "muzzle";
        public const string PART_BODY = "body";
        public const string PART_SCOPE = "scope";
        public const string PART_MAGAZINE = "magazine";

        /// <summary>
        /// Bonuses added on top of the base stats by the GetXCurrent getters; with debug set they
        /// are skipped.
        /// </summary>
        [Column(Ignore = true)]
        public int damageUpgraded;
        [Column(Ignore = true)]
        public int reloadUpgraded;
        [Column(Ignore = true)]
        public int zoomUpgraded;
        [Column(Ignore = true)]
        public int stabilityUpgraded;
        [Column(Ignore = true)]
        public int cartUpgraded;
        [Column(Ignore = true)]
        public int ratingUpgraded;

        [Column(Ignore = true)]
        public int damageMax;
        [Column(Ignore = true)]
        public int reloadMax;
        [Column(Ignore = true)]
        public int zoomMax;
        [Column(Ignore = true)]
        public int stabilityMax;
        [Column(Ignore = true)]
        public int cartMax;
        [Column(Ignore = true)]
        public int ratingMax;

        /// <summary>
        /// One WeaponUpgrade entry per level for each part, indexed by the part level. The
        /// single-part getters clamp the index, but the Str, IsPartsMax, IsUpperLimit and
        /// PartLevelUpgrade methods read Count directly and so expect the lists to be set.
        /// </summary>
        [Column(Ignore = true)]
        public List<WeaponUpgrade> muzzleUpgrades;
        [Column(Ignore = true)]
        public List<WeaponUpgrade> bodyUpgrades;
        [Column(Ignore = true)]
        public List<WeaponUpgrade> scopeUpgrades;
        [Column(Ignore = true)]
        public List<WeaponUpgrade> magazineUpgrades;
        /// <summary>
        /// Name of the whole-weapon asset bundle; the download methods count it only when
        /// AssetBundleLoader reports that it Exists.
        /// </summary>
        [Column(Ignore = true)]
        public string asName;
        /// <summary>
        /// Part bundle names. The download methods loop over its Length, so it must be non-null;
        /// empty entries are skipped where downloads are started or checked as finished.
        /// </summary>
        [Column(Ignore = true)]
        public string[] partAsNames;
        /// <summary>
        /// Optional paint whose stat bonuses are added only while it is non-null and IsAavailable()
        /// returns true.
        /// </summary>
        [Column(Ignore = true)]
        public PaintInfo paintInfo;
        /// <summary>
        /// Downloaders started or adopted by Download(string), kept so IsAllDownloaderCompleted can
        /// log each one once and then clear the list.
        /// </summary>
        [Column(Ignore = true)]
        public List<IDownloader> downloaders = new List<IDownloader>();

        public WeaponInfo() {
        }

        /// <summary>
        /// Equality is by ID alone, so two instances loaded separately for the same weapon compare
        /// equal; the argument is cast directly to WeaponInfo.
        /// </summary>
        public override bool Equals(object obj) {
            return ID.Equals(((WeaponInfo) obj).ID);
        }

        #region IDataItem implementation
        /// <summary>
        /// IDataItem key; reading or writing it goes straight to the ID field.
        /// </summary>
        [Column(Ignore = true)]
        public virtual string DataId {
            get { return ID; }
            set { ID = value; }

        }
        #endregion
        // 是否全部下载完成
        public bool IsDownloaded() {
            // Downloads are checked only on high-level systems; on others this returns true at
            // once, matching LoadWeapon and LoadWeaponPart, which on such systems never ask
            // AssetBundleLoader for anything.
            if(SysInfoManager.IsSysLevelHigh) {
            // The main bundle blocks completion only if it exists for AssetBundleLoader and is not
            // yet downloaded.
            if (AssetBundleLoader.Instance.Exists(asName) && !AssetBundleLoader.Instance.Downloaded(asName)) {
                return false;
            }
            // Every non-empty part bundle must be downloaded; one missing part makes the whole
            // weapon count as not downloaded.
            for(int i = 0; i < partAsNames.Length; i++) {
                if(!string.IsNullOrEmpty(partAsNames[i]) && !AssetBundleLoader.Instance.Downloaded(partAsNames[i])) {
                    return false;
                }
            }
            }
            return true;
        }

        // 是否在下载中
        public bool IsDownloading() {
            // True if the main bundle, when it exists, or any part bundle has a downloader in the
            // Downloading state. Unlike IsDownloaded, this check is not limited to high-level
            // systems.
            IDownloader downloader = DownloadManager.Instance.GetDownloader(asName);
            if (AssetBundleLoader.Instance.Exists(asName) && downloader != null && downloader.CurrentState == State.Downloading) {
                return true;
            }
            for (int i = 0; i < partAsNames.Length; i++) {
                IDownloader partDownloader = DownloadManager.Instance.GetDownloader(partAsNames[i]);
                if (partDownloader != null && partDownloader.CurrentState == State.Downloading) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a byte fraction summed over the main bundle (if it exists) and every part bundle
        /// that currently has a downloader.
        /// </summary>
        public float GetDownloadProgress() {
            // Both sums start at 1 so the division never hits zero: with no downloaders the result
            // is 1/1 = 1.0, and one downloader at 50 of 100 gives 51/101, about 0.505.
            long totalSize = 1;
            long currentSize = 1;
            // Any exception while summing is swallowed, and the totals gathered up to that point
            // are used.
            try {
                IDownloader downloader = DownloadManager.Instance.GetDownloader(asName);
                if (AssetBundleLoader.Instance.Exists(asName) && downloader != null) {
                    totalSize += downloader.TotalSize;
                    currentSize += downloader.CurrentSize;
                }
                for (int i = 0; i < partAsNames.Length; i++) {
                    IDownloader partDownloader = DownloadManager.Instance.GetDownloader(partAsNames[i]);
                    if (partDownloader != null) {
                        totalSize += partDownloader.TotalSize;
                        currentSize += partDownloader.CurrentSize;
                    }
                }
            }
            catch (Exception) {

            }
            // Multiplying by 1.0f makes the division floating point; integer division of 51 by 101
            // would give 0.
            return currentSize * 1.0f / totalSize;
        }

        /// <summary>
        /// Starts whatever bundles are still missing. Download(string) skips empty, finished or
        /// already registered names, so a repeat call does not start a second download of the same
        /// bundle.
        /// </summary>
        public void Download() {
            if (IsDownloaded()) {
                return;
            }
            // The main bundle is requested only when it exists; part names are always passed on
            // and filtered inside Download(string).
            if (AssetBundleLoader.Instance.Exists(asName)) {
                Download(asName);
            }
            for (int i = 0; i < partAsNames.Length; i++) {
                Download(partAsNames[i]);
            }
        }

        /// <summary>
        /// Starts one bundle download, or adopts one already running under the same name, adding
        /// the downloader to the downloaders list either way.
        /// </summary>
        void Download(string name) {
            // Fetched before the checks so the else branch can adopt a download that is already
            // registered and running.
            IDownloader running = DownloadManager.Instance.GetDownloader(name);
            // A new download starts only for a non-empty name that is not yet downloaded and has
            // no downloader registered.
            if (!string.IsNullOrEmpty(name)
                && !AssetBundleLoader.Instance.Downloaded(name)
                && DownloadManager.Instance.GetDownloader(name) == null) {

                // Logs the start through the logger singleton before the request is queued.
                Cs.Singleton<FlurryLogger>.Instance.Download_Start(name);

                // The bundle data supplies the md5 passed to DownloadManager along with the remote
                // URL and a local path under DownloadManager.DIR; both the URL and the file name
                // end in the bundle name plus .assetbundle.
                AssetBundleData data = AssetBundleLoader.Instance.GetAssetBundleData(name);
                DownloadManager.Instance.Download(name, "http://cdn.example/v3/ResourcesBundles/" + name + ".assetbundle",
                                                  DownloadManager.DIR + name + ".assetbundle", data.md5, false);

                // The downloader is read back from the manager after Download registers it, so the
                // list holds what GetDownloader returns for that name.
                downloaders.Add(DownloadManager.Instance.GetDownloader(name));
            }
            else if (running != null && running.CurrentState == State.Downloading && !downloaders.Contains(running)) {
                // A running download of the bundle started elsewhere is tracked too.
                downloaders.Add(running);
            }
        }

        /// <summary>
        /// True only when at least one downloader is tracked and all of them are Completed. In that
        /// case each completion is logged once and the list is cleared, so the next call returns
        /// false until Download adds more.
        /// </summary>
        public bool IsAllDownloaderCompleted() {
            // Starting from Count > 0 makes an empty list report false rather than vacuously true.
            bool isAllDownloaderCompleted = downloaders.Count > 0;
            for (int i = 0; i < downloaders.Count; i++) {
                IDownloader downloader = downloaders[i];
                if (downloader.CurrentState != State.Completed) {
                    isAllDownloaderCompleted = false;
                }
            }
            if (isAllDownloaderCompleted) {
                for (int i = 0; i < downloaders.Count; i++) {
                    var downloader = downloaders[i];
                    Cs.Singleton<FlurryLogger>.Instance.Download_Complete(downloader.Id);
                }
                downloaders.Clear();
            }
            return isAllDownloaderCompleted;
        }

        /// <summary>
        /// Base damage plus the upgrade bonus plus the paint's damage when the paint is set and
        /// available. For example, 40 base, 10 upgraded and a 5-point paint give 55, while debug
        /// gives just 40.
        /// </summary>
        public int GetDamageCurrent() {
            if(debug) {
                return damage;
            }
            return damage + damageUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.damage : 0);
        }

        public int GetReloadCurrent() {
            if(debug) {
                return reload;
            }
            return reload + reloadUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.reload : 0);
        }

        public int GetZoomCurrent() {
            if(debug) {
                return zoom;
            }
            return zoom + zoomUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.zoom : 0);
        }

        public int GetStabilityCurrent() {
            if(debug) {
                return stability;
            }
            return stability + stabilityUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.stability : 0);
        }

        public int GetCartCurrent() {
            if(debug) {
                return cart;
            }
            return cart + cartUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.cart : 0);
        }

        /// <summary>
        /// Same sum as the other stats, but the paint contributes its rating_init value.
        /// </summary>
        public int GetRatingCurrent() {
            if(debug) {
                return rating_init;
            }
            return rating_init + ratingUpgraded + ((paintInfo != null && paintInfo.IsAavailable()) ? paintInfo.rating_init : 0);
        }

        /// <summary>
        /// Upgrade entry for the current muzzle level, or null when the list is null or empty. The
        /// level is clamped into 0..Count-1, so level 7 with 5 entries reads index 4; the body,
        /// scope and magazine getters below work the same way.
        /// </summary>
        public WeaponUpgrade GetMuzzleUpgrade() {
            return muzzleUpgrades == null || muzzleUpgrades.Count == 0 ? null : muzzleUpgrades[Mathf.Max(0, Mathf.Min(muzzleUpgrades.Count - 1, GetPartLevel(PART_MUZZLE)))];
        }

        public WeaponUpgrade GetBodyUpgrade() {
            return bodyUpgrades == null || bodyUpgrades.Count == 0 ? null : bodyUpgrades[Mathf.Max(0, Mathf.Min(bodyUpgrades.Count - 1, GetPartLevel(PART_BODY)))];
        }

        public WeaponUpgrade GetScopeUpgrade() {
            return scopeUpgrades == null || scopeUpgrades.Count == 0 ? null : scopeUpgrades[Mathf.Max(0, Mathf.Min(scopeUpgrades.Count - 1, GetPartLevel(PART_SCOPE)))];
        }

        public WeaponUpgrade GetMagazineUpgrade() {
            return magazineUpgrades == null || magazineUpgrades.Count == 0 ? null : magazineUpgrades[Mathf.Max(0, Mathf.Min(magazineUpgrades.Count - 1, GetPartLevel(PART_MAGAZINE)))];
        }

        /// <summary>
        /// Entry one level above the current one, clamped to the last index, so at the top level it
        /// returns the current entry again. An unknown part name gives null, and the part's list
        /// must be non-empty, since an empty list still reads index 0.
        /// </summary>
        public WeaponUpgrade GetWeaponUpgradeNext(string partName) {
            switch(partName) {
                case WeaponInfo.PART_MUZZLE: return muzzleUpgrades[Mathf.Max(0, Mathf.Min(muzzleUpgrades.Count - 1, GetPartLevel(PART_MUZZLE) + 1))];
                case WeaponInfo.PART_BODY: return bodyUpgrades[Mathf.Max(0, Mathf.Min(bodyUpgrades.Count - 1, GetPartLevel(PART_BODY) + 1))];
                case WeaponInfo.PART_SCOPE: return scopeUpgrades[Mathf.Max(0, Mathf.Min(scopeUpgrades.Count - 1, GetPartLevel(PART_SCOPE) + 1))];
                case WeaponInfo.PART_MAGAZINE: return magazineUpgrades[Mathf.Max(0, Mathf.Min(magazineUpgrades.Count - 1, GetPartLevel(PART_MAGAZINE) + 1))];
            }
            return null;
        }

        /// <summary>
        /// Stat gain of the next upgrade for that part. partName must be one of the PART_
        /// constants, because the null from GetWeaponUpgradeNext is dereferenced here, and the same
        /// holds for the other GetXNext methods.
        /// </summary>
        public int GetDamageNext(string partName) {
            return GetWeaponUpgradeNext(partName).damage;
        }

        public int GetReloadNext(string partName) {
            return GetWeaponUpgradeNext(partName).reload;
        }

        public int GetZoomNext(string partName) {
            return GetWeaponUpgradeNext(partName).zoom;
        }

        public int GetStabilityNext(string partName) {
            return GetWeaponUpgradeNext(partName).stability;
        }

        public int GetCartNext(string partName) {
            return GetWeaponUpgradeNext(partName).cart;
        }

        public int GetRatingNext(string partName) {
            return GetWeaponUpgradeNext(partName).rating;
        }

        /// <summary>
        /// Fraction of GameContext's damage_max for bar display; 55 against a maximum of 200 gives
        /// 0.275.
        /// </summary>
        public float GetDamageProgress() {
            return GetDamageCurrent() * 1.0f / jalriNor.Cs.Singleton<GameContext>.Instance.damage_max;
        }

        public float GetReloadProgress() {           
            return GetReloadCurrent() * 1.0f / jalriNor.Cs.Singleton<GameContext>.Instance.reload_max;
        }

        public float GetZoomProgress() {          
            return GetZoomCurrent() * 1.0f / jalriNor.Cs.Singleton<GameContext>.Instance.zoom_max;
        }

        public float GetStabilityProgress() {           
            return GetStabilityCurrent() * 1.0f / jalriNor.Cs.Singleton<GameContext>.Instance.stability_max;
        }

        public float GetCartProgress() {          
            return GetCartCurrent() * 1.0f / jalriNor.Cs.Singleton<GameContext>.Instance.cart_max;
        }

        /// <summary>
        /// Rating is scaled by the fixed 1000 rather than by a GameContext maximum.
        /// </summary>
        public float GetRatingProgress() {          
            return GetRatingCurrent() * 1.0f / 1000;
        }

        /// <summary>
        /// Bar fraction after the next upgrade of the given part: the entry's gain is added to the
        /// current value, so 55 plus a 10-point upgrade over 200 gives 0.325.
        /// </summary>
        public float GetDamageProgressNext(string partName) {
            return (GetDamageCurrent() * 1.0f + GetDamageNext(partName)) / jalriNor.Cs.Singleton<GameContext>.Instance.damage_max;
        }

        public float GetReloadProgressNext(string partName) {
            return (GetReloadCurrent() * 1.0f + GetReloadNext(partName)) / jalriNor.Cs.Singleton<GameContext>.Instance.reload_max;
        }

        public float GetZoomProgressNext(string partName) {
            return (GetZoomCurrent() * 1.0f + GetZoomNext(partName)) / jalriNor.Cs.Singleton<GameContext>.Instance.zoom_max;
        }

        public float GetStabilityProgressNext(string partName) {            
            return (GetStabilityCurrent() * 1.0f + GetStabilityNext(partName)) / jalriNor.Cs.Singleton<GameContext>.Instance.stability_max;
        }

        public float GetCartProgressNext(string partName) {
            return (GetCartCurrent() * 1.0f + GetCartNext(partName)) / jalriNor.Cs.Singleton<GameContext>.Instance.cart_max;
        }

        public float GetRatingProgressNext(string partName) {            
            return (GetRatingCurrent() * 1.0f + GetRatingNext(partName)) / 1000;
        }

        /// <summary>
        /// Shows the zero-based level as one-based over the entry count, so level 0 with 5 entries
        /// reads 1/5 and the last level reads 5/5.
        /// </summary>
        public string PartMuzzleStr() {
            return string.Format("{0}/{1}", GetPartLevel(PART_MUZZLE) + 1, muzzleUpgrades.Count);
        }

        public string PartBodyStr() {
            return string.Format("{0}/{1}", GetPartLevel(PART_BODY) + 1, bodyUpgrades.Count);
        }

        public string PartScopeStr() {
            return string.Format("{0}/{1}", GetPartLevel(PART_SCOPE) + 1, scopeUpgrades.Count);
        }

        public string PartMagazineStr() {
            return string.Format("{0}/{1}", GetPartLevel(PART_MAGAZINE) + 1, magazineUpgrades.Count);
        }

        /// <summary>
        /// Requires every part to sit exactly on its last index; IsUpperLimit, by contrast, uses
        /// &gt;= and so also counts levels beyond it.
        /// </summary>
        public bool IsPartsMax() {
            return GetPartLevel(PART_MUZZLE) + 1 == muzzleUpgrades.Count
                && GetPartLevel(PART_BODY) + 1 == bodyUpgrades.Count
                && GetPartLevel(PART_SCOPE) + 1 == scopeUpgrades.Count
                && GetPartLevel(PART_MAGAZINE) + 1 == magazineUpgrades.Count;
        }

        /// <summary>
        /// Owned means the item count for this ID is exactly 1.
        /// </summary>
        public bool IsOwned() {
            return GameData.Instance.GetItemInfo(ID).count == 1;
        }

        /// <summary>
        /// ltoInfo.Init() runs before is_offering is read, on every call; no entry for this ID
        /// means false.
        /// </summary>
        public bool IsLto() {
            var ltoInfo = GameData.Instance.GetLtoInfoByKey(ID);
            if (ltoInfo != null) {
                ltoInfo.Init();
                return ltoInfo.is_offering;
            }
            return false;
        }

        /// <summary>
        /// Same lookup as GetPartLevel: the stored level for a known part, and 0 for any other
        /// name.
        /// </summary>
        int GetPartLevelWithoutUpgrading(string partName) {
            int partLevel = 0;
            switch (partName) {
                case PART_MUZZLE:
                    partLevel = partMuzzleLevel;
                    break;
                case PART_BODY:
                    partLevel = partBodyLevel;
                    break;
                case PART_SCOPE:
                    partLevel = partScopeLevel;
                    break;
                case PART_MAGAZINE:
                    partLevel = partMagazineLevel;
                    break;
            }
            return partLevel;
        }

        /// <summary>
        /// Stored zero-based level for the named part; an unknown name yields 0, so it reads like a
        /// part at its first level.
        /// </summary>
        public int GetPartLevel(string partName) {
            int partLevel = 0;
            switch (partName) {
                case PART_MUZZLE:
                    partLevel = partMuzzleLevel;
                    break;
                case PART_BODY:
                    partLevel = partBodyLevel;
                    break;
                case PART_SCOPE:
                    partLevel = partScopeLevel;
                    break;
                case PART_MAGAZINE:
                    partLevel = partMagazineLevel;
                    break;
            }
            return partLevel;
        }

        /// <summary>
        /// Returns the number of entries, which is one more than the highest level PartLevelUpgrade
        /// allows; unknown names give 0.
        /// </summary>
        public int GetPartMaxLevel(string partName) {
            switch (partName) {
                case PART_MUZZLE:
                    return muzzleUpgrades.Count;
                case PART_BODY:
                    return bodyUpgrades.Count;
                case PART_SCOPE:
                    return scopeUpgrades.Count;
                case PART_MAGAZINE:
                    return magazineUpgrades.Count;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A part is at its limit once its level reaches the last list index. The empty default, or
        /// any unknown name, asks whether all four parts are at their limits.
        /// </summary>
        public bool IsUpperLimit(string partName = "") {
            switch (partName) {
                case PART_MUZZLE:
                    return GetPartLevel(PART_MUZZLE) >= muzzleUpgrades.Count - 1;
                case PART_BODY:
                    return GetPartLevel(PART_BODY) >= bodyUpgrades.Count - 1;
                case PART_SCOPE:
                    return GetPartLevel(PART_SCOPE) >= scopeUpgrades.Count - 1;
                case PART_MAGAZINE:
                    return GetPartLevel(PART_MAGAZINE) >= magazineUpgrades.Count - 1;
                default:
                    return GetPartLevel(PART_MUZZLE) >= muzzleUpgrades.Count - 1
                            && GetPartLevel(PART_BODY) >= bodyUpgrades.Count - 1
                            && GetPartLevel(PART_SCOPE) >= scopeUpgrades.Count - 1
                            && GetPartLevel(PART_MAGAZINE) >= magazineUpgrades.Count - 1;
            }
        }

        /// <summary>
        /// Raises the named part by one, capped at the last list index, and returns the new level.
        /// At the cap the level stays put, and an unknown name changes nothing and returns 0. In
        /// this class only FinishNow calls it.
        /// </summary>
        public int PartLevelUpgrade(string partName) {
            switch (partName) {
                case PART_MUZZLE:
                    partMuzzleLevel++;
                    partMuzzleLevel = Mathf.Min(partMuzzleLevel, muzzleUpgrades.Count - 1);
                    return partMuzzleLevel;
                case PART_BODY:
                    partBodyLevel++;
                    partBodyLevel = Mathf.Min(partBodyLevel, bodyUpgrades.Count - 1);
                    return partBodyLevel;
                case PART_SCOPE:
                    partScopeLevel++;
                    partScopeLevel = Mathf.Min(partScopeLevel, scopeUpgrades.Count - 1);
                    return partScopeLevel;
                case PART_MAGAZINE:
                    partMagazineLevel++;
                    partMagazineLevel = Mathf.Min(partMagazineLevel, magazineUpgrades.Count - 1);
                    return partMagazineLevel;
                default:
                    return 0;
            }
        }

        public bool IsEquiped() {
            // The weapon counts as equipped if its ID is stored under any of the three slot keys,
            // whatever its own type, or if it is the one in use for its type (the first owned while
            // its key is not set).
            if (ID.Equals(GameContext.Instance.GetKvPref<string>("PLAYER_EQUIPED_SNIPER"))) {
                return true;
            }
            if (ID.Equals(GameContext.Instance.GetKvPref<string>("PLAYER_EQUIPED_ASSUALT"))) {
                return true;
            }
            if (ID.Equals(GameContext.Instance.GetKvPref<string>("PLAYER_EQUIPED_PISTOL"))) {
                return true;
            }
            return ID.Equals(GameData.Instance.GetEquipedWeaponInfo(type).ID);
        }
        /// <summary>
        /// Instantiates this weapon's gun model and hands it to onLoaded. The return value is false
        /// only when a placeholder is used because the model's bundle is not downloaded yet.
        /// </summary>
        public bool LoadWeapon(Action<AbsGun> onLoaded) {
            if(SysInfoManager.IsSysLevelHigh) {
                // The bundle lookup key is model_id plus _asl; this local shadows the asName
                // field.
                var asName = model_id + "_asl";
                var assetBundleData = AssetBundleLoader.Instance.GetAssetBundleData(asName);
                // With no bundle data, the model loads synchronously from DIR_WEAPON_ALL, and
                // onLoaded runs before the return.
                if(assetBundleData == null) {
                    var absGun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + model_id);
                    onLoaded(absGun);
                    return true;
                }
                else {
                    if(assetBundleData != null && AssetBundleLoader.Instance.Downloaded(assetBundleData.assetBundleName)) {
                        ResourcesProvider.InstantiateCompAsync<AbsGun>("r://" + assetBundleData.assetBundleName.Replace(".assetbundle", string.Empty) + "." + model_id + "_asl", gun => {
                            // A failed load falls back to a built-in body chosen by substrings of
                            // model_id; if none of the three matches, onLoaded still receives
                            // null.
                            if (gun == null) {
                                if(model_id.Contains("sniper")) {
                                    gun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + "sniper_rifle_01_all");
                                }
                                else if(model_id.Contains("assault")) {
                                    gun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + "assault_body_01");
                                }
                                else if(model_id.Contains("pistol")) {
                                    gun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + "pistol_body_01");
                                }
                            }
                            onLoaded(gun);
                        });
                        return true;
                    }
                    else {
                        // When the bundle is known but not downloaded, a black body for the weapon
                        // type is shown and false is returned, letting the caller tell a
                        // placeholder from the real model.
                        string name = string.Empty;
                        switch(type) {
                            case WeaponInfo.TYPE_ASSUALT: name = "assault_body_black"; break;
                            case WeaponInfo.TYPE_PISTOL: name = "pistol_body_black"; break;
                            case WeaponInfo.TYPE_SNIPER: name = "sniper_rifle_black_all"; break;
                        }
                        var absGun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + name);
                        onLoaded(absGun);
                        return false;
                    }
                }
            }
            else {
                // On lower-level systems model_id is ignored and a fixed built-in body per type is
                // used. A type outside the three constants leaves name empty, so only the folder
                // prefix is passed.
                string name = string.Empty;
                switch(type) {
                    case WeaponInfo.TYPE_ASSUALT: name = "assault_body_01"; break;
                    case WeaponInfo.TYPE_PISTOL: name = "pistol_body_03"; break;
                    case WeaponInfo.TYPE_SNIPER: name = "sniper_rifle_01_all"; break;
                }
                var absGun = ResourcesProvider.InstantiateComponent<AbsGun>(WeaponInfo.DIR_WEAPON_ALL + name);
                onLoaded(absGun);
                return true;
            }
        }

        /// <summary>
        /// Makes the same three-way choice as LoadWeapon for a part prefab, except that parts load
        /// from DIR_WEAPON and an undownloaded bundle yields null with no placeholder.
        /// </summary>
        public bool LoadWeaponPart(string partPath, Action<GameObject> onLoaded) {
            if(SysInfoManager.IsSysLevelHigh) {
                var asName = partPath + "_asl";
                var assetBundleData = AssetBundleLoader.Instance.GetAssetBundleData(asName);
                if(assetBundleData == null) {
                    var go = ResourcesProvider.Instantiate<GameObject>(WeaponInfo.DIR_WEAPON + partPath);
                    onLoaded(go);
                    return true;
                }
                else {
                    if(assetBundleData != null && AssetBundleLoader.Instance.Downloaded(assetBundleData.assetBundleName)) {
                        ResourcesProvider.InstantiateAsync<GameObject>("r://" + assetBundleData.assetBundleName.Replace(".assetbundle", string.Empty) + "." + partPath + "_asl", go => {
                            onLoaded(go);
                        });
                        return true;
                    }
                    else {
                        onLoaded(null);
                        return false;
                    }
                }
            }
            else {
                // Lower-level systems replace the path's last character with 1, so scope_3 loads
                // scope_1; partPath must be non-empty.
                var go = ResourcesProvider.Instantiate<GameObject>(WeaponInfo.DIR_WEAPON + partPath.Remove(partPath.Length - 1) + "1");
                onLoaded(go);
                return true;
            }
        }

        /// <summary>
        /// Returns the first part worth upgrading for any recommendation, in list order, or empty
        /// when none applies.
        /// </summary>
        public string Check(List<MissionInfo.RecommendInfo> recommendInfos) {
            for (int i = 0; i < recommendInfos.Count; i++) {
                string part = Check(recommendInfos[i]);
                if (!string.IsNullOrEmpty(part)) {
                    return part;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Suggests a part only when the current stat falls short of the recommended value. Keys
        /// other than the five listed, and stats already meeting the value, give an empty string.
        /// </summary>
        public string Check(MissionInfo.RecommendInfo recommendInfo) {
            switch (recommendInfo.key) {
                case "KEY_DAMAGE":
                    if(GetDamageCurrent() < recommendInfo.value) {
                        // The method group GetDamageNext is passed as a Func<string, int>, so
                        // Check(Func) asks for each part's next-level damage gain.
                        string part = Check(GetDamageNext);
                        if (!string.IsNullOrEmpty(part)) {
                            return part;
                        }
                    }
                    break;
                case "KEY_RELOAD":
                    if(GetReloadCurrent() < recommendInfo.value) {
                        string part = Check(GetReloadNext);
                        if(!string.IsNullOrEmpty(part)) {
                            return part;
                        }
                    }
                    break;
                case "KEY_ZOOM":
                    if(GetZoomCurrent() < recommendInfo.value) {
                        string part = Check(GetZoomNext);
                        if(!string.IsNullOrEmpty(part)) {
                            return part;
                        }
                    }
                    break;
                case "KEY_STABILITY":
                    if(GetStabilityCurrent() < recommendInfo.value) {
                        string part = Check(GetStabilityNext);
                        if(!string.IsNullOrEmpty(part)) {
                            return part;
                        }
                    }
                    break;
                case "KEY_CART":
                    if(GetCartCurrent() < recommendInfo.value) {
                        string part = Check(GetCartNext);
                        if(!string.IsNullOrEmpty(part)) {
                            return part;
                        }
                    }
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like Check(RecommendInfo) but without comparing the current stat to
        /// recommendInfo.value, so it names a part even when the recommendation is already met.
        /// </summary>
        public string GetNextPart(MissionInfo.RecommendInfo recommendInfo) {
            switch (recommendInfo.key) {
                case "KEY_DAMAGE":
                    string dm = Check(GetDamageNext);
                    if (!string.IsNullOrEmpty(dm)) {
                        return dm;
                    }
                    break;
                case "KEY_RELOAD":
                    string r = Check(GetReloadNext);
                    if (!string.IsNullOrEmpty(r)) {
                        return r;
                    }
                    break;
                case "KEY_ZOOM":
                    string z = Check(GetZoomNext);
                    if (!string.IsNullOrEmpty(z)) {
                        return z;
                    }
                    break;
                case "KEY_STABILITY":
                    string s = Check(GetStabilityNext);
                    if (!string.IsNullOrEmpty(s)) {
                        return s;
                    }
                    break;
                case "KEY_CART":
                    string cr = Check(GetCartNext);
                    if (!string.IsNullOrEmpty(cr)) {
                        return cr;
                    }
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Parts are tried in the fixed order muzzle, body, scope, magazine. The first below its top
        /// level whose next upgrade adds a positive amount is returned.
        /// </summary>
        public string Check(Func<string, int> f) {
            // && short-circuits, so f is never evaluated for a part already at its limit, and a
            // part whose next entry adds zero to this stat is passed over.
            if (!IsUpperLimit(PART_MUZZLE) && f(PART_MUZZLE) > 0) {
                return PART_MUZZLE;
            }
            else if (!IsUpperLimit(PART_BODY) && f(PART_BODY) > 0) {
                return PART_BODY;
            }
            else if (!IsUpperLimit(PART_SCOPE) && f(PART_SCOPE) > 0) {
                return PART_SCOPE;
            }
            else if (!IsUpperLimit(PART_MAGAZINE) && f(PART_MAGAZINE) > 0) {
                return PART_MAGAZINE;
            }
            return string.Empty;
        }

        public bool IsVIP() {
            return VIP > 0;
        }

        /// <summary>
        /// Unavailable when the required VIP level exceeds the player's current VIP index: VIP 3
        /// with index 2 gives true, and weapons with VIP 0 are never blocked.
        /// </summary>
        public bool IsVIPInavailable() {
            if (VIP > 0) {
                return VIP > GameData.Instance.GetCurrentVipInfoIndex();
            }
            return false;
        }

        /// <summary>
        /// Starts a paid, timed upgrade of the part, or, when one is already running, pays to
        /// finish it at once through FinishNow. Starting does not change the part level; in this
        /// class the level rises only in FinishNow.
        /// </summary>
        public bool Upgrade(string partName) {
            if (IsUpgrading(partName)) {
                return FinishNow(partName);
            }
            // The lookup result is dereferenced, so GameData must return an entry for the next
            // level.
            var wu = GameData.Instance.GetWeaponUpgrade(ID, partName, GetPartLevel(partName) + 1);
            ItemInfo priceItemInfo = GameData.Instance.GetItemInfo(wu.price_type);
            // The price is paid in the item named by price_type, and only when the full amount is
            // held; otherwise nothing changes and false is returned.
            if (priceItemInfo.count >= wu.price) {
                GameData.Instance.UpdateItemInfo(wu.price_type, -wu.price, true);
                // Starts a background timer keyed by the upgrade's ID with its cooldown, tagged
                // with the part name; FinishNow looks the timer up by the same ID.
                TimeProvider.Instance.AddOrUpdateBgTimer(wu.ID, 0, 0, wu.GetCd(), partName);

                // Counts each started upgrade in GameContext's st_weapon_upgrade.
                jalriNor.Cs.Singleton<GameContext>.Instance.st_weapon_upgrade++;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the next-level entry whether its upgrade is in progress; no entry means false.
        /// </summary>
        public bool IsUpgrading(string partName) {
            var wu = GameData.Instance.GetWeaponUpgrade(ID, partName, GetPartLevel(partName) + 1);
            if (wu != null) {
                return wu.IsUpgrading();
            }
            return false;
        }

        /// <summary>
        /// Pays the cooldown price to end a running upgrade. It needs the entry, a timer under its
        /// ID that is not done, and enough of the cooldown currency; if any of these is missing it
        /// returns false with nothing changed.
        /// </summary>
        public bool FinishNow(string partName) {
            var wu = GameData.Instance.GetWeaponUpgrade(ID, partName, GetPartLevel(partName) + 1);
            if (wu != null) {
                var timer = TimeProvider.Instance.GetBgTimer(wu.ID);
                if (timer != null) {
                    if (!timer.IsDone()) {
                        var itemInfo = GameData.Instance.GetItemInfo(wu.GetCdPriceType());
                        if (itemInfo.count >= wu.GetCdPrice()) {
                            GameData.Instance.UpdateItemInfo(itemInfo.ID, -wu.GetCdPrice(), true);
                            // The level is raised before GameData.Update saves this record, so the
                            // stored row carries the new level; the timer is removed last.
                            PartLevelUpgrade(partName);
                            GameData.Instance.Update(this);
                            TimeProvider.Instance.RemoveBgTimer(wu.ID);
                            return true;
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Cooldown of the next level's upgrade entry, read through GetCd(); the entry must exist,
        /// as its result is dereferenced.
        /// </summary>
        public int GetPartLevelUpgradeTime(string partName) {
            var wu = GameData.Instance.GetWeaponUpgrade(ID, partName, GetPartLevel(partName) + 1);
            return wu.GetCd();
        }
    }
}
