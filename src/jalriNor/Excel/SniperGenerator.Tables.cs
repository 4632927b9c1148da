/*
 * Builds every designer table of the game from literals and formulas and hands each list to Write.
 * Write checks whether the table exists and whether the DbInfo version is behind, then creates the
 * table, refreshes it while keeping player columns, or leaves it alone. Some tables share a source
 * so that they agree: WEAPONS feeds weapons, their upgrades and their items; GetMissions feeds
 * missions and spawns; PRICES, GOLDS and VIP_POINTS feed both store packs. The string IDs built
 * here link the tables, such as WeaponInfo_02 in weapons, items, offers, rewards and guides, so a
 * changed ID format has to change in every place that builds it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    /// <summary>
    /// The game's own tables. Each Generate writes its rows through Write.
    /// </summary>
    public partial class SniperGenerator
    {
        /// <summary>
        /// Index order matters: GenerateWeaponUpgrade uses the index p to pick each part's stats
        /// and accessory name (0 muzzle, 1 body, 2 scope, 3 magazine), so this array and its arrays
        /// must stay in step.
        /// </summary>
        private static readonly string[] PARTS = { WeaponInfo.PART_MUZZLE, WeaponInfo.PART_BODY, WeaponInfo.PART_SCOPE, WeaponInfo.PART_MAGAZINE };

        /// <summary>
        /// The same gate as GenerateCharacterInfo's: DbInfo missing or its version below GetVersion().
        /// </summary>
        private bool IsUpgrade(IOrm sqliteHelper)
        {
            // Reads the first DbInfo row by rowid, so the version row has to be that row, and its
            // value must parse as an int or int.Parse throws; for example, a stored "3" against a
            // GetVersion() of 4 counts as an upgrade.
            return !sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion();
        }

        /// <summary>
        /// A missing table is created with all the rows. On an upgrade every row is written again,
        /// but a row already there keeps its player columns (those not marked Upgrade), so only the
        /// designer's data changes. Otherwise nothing is written.
        /// </summary>
        private void Write<T>(IOrm sqliteHelper, List<T> rows)
        {
            // Stays empty for a new table, so no row finds an old copy and every column is written
            // from the given data.
            Dictionary<object, T> stored = new Dictionary<object, T>();
            // Looked up first, so a type without a key field throws before anything is created or
            // written.
            FieldInfo key = YxSqliteOrmHelper.GetPrimaryKey(typeof(T));
            if (!sqliteHelper.IsTableExist<T>())
            {
                // A new table takes the rows as given, player columns included, so the values set
                // for those fields in the Generate methods are a new player's starting values.
                sqliteHelper.CreateTable<T>();
            }
            else if (IsUpgrade(sqliteHelper))
            {
                // Keys are boxed field values, which compare by value; ToDictionary would throw on
                // two stored rows with one key, which the primary key prevents.
                stored = sqliteHelper.SelectAll<T>().ToDictionary(r => key.GetValue(r));
            }
            else
            {
                // The table exists and the version is current: the stored data stays untouched
                // even if the rows built here have changed.
                return;
            }
            // A field with no Column attribute counts as a player column, such as init_value and
            // is_rewarded of DailyChallengeInfo or is_rewarded of EventInfo.
            FieldInfo[] playerColumns = YxSqliteOrmHelper.GetColumns(typeof(T)).Where(f =>
            {
                Column c = YxSqliteOrmHelper.GetColumn(f);
                return c == null || (!c.Upgrade && !c.IsPrimaryKey);
            }).ToArray();
            // The cast means the IOrm passed in must be a YxSqliteOrmHelper; it gives the raw
            // helper that shares the connection the upserts use.
            var sqlHelper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
            // begin and end (SQLite's COMMIT) wrap all the rows in one transaction, so the upserts
            // do not each commit alone; an exception from an upsert leaves the transaction open,
            // because end is not reached.
            sqlHelper.ExecuteNonQuery("begin");
            foreach (T row in rows)
            {
                T old;
                // Only rows already stored get their player columns carried over. New rows are
                // written as built, and stored rows that are missing from this list are neither
                // touched nor deleted.
                if (stored.TryGetValue(key.GetValue(row), out old))
                {
                    foreach (FieldInfo f in playerColumns)
                    {
                        // This changes the row objects passed in, so after Write the caller's list
                        // holds the merged values.
                        f.SetValue(row, f.GetValue(old));
                    }
                }
                // The upsert writes the designer values and the kept player values together; the
                // key is unchanged, so the stored row keeps its rowid.
                sqliteHelper.InsertOrUpdate(row);
            }
            sqlHelper.ExecuteNonQuery("end");
        }

        public void GenerateVipInfo(IOrm sqliteHelper)
        {
            // points[i] is the VIP point total of level i and extras[i] its daily gold, so the two
            // arrays must have the same length.
            int[] points = { 0, 100, 300, 800, 2000, 5000 };
            int[] extras = { 5, 10, 15, 20, 30, 50 };
            List<VipInfo> rows = new List<VipInfo>();
            for (int i = 0; i < points.Length; i++)
            {
                // Example for i = 2: VipInfo_02, named VIP2, 300 points, upgrade_cooldown 1 - 0.2
                // = 0.8, diamond_extra 1.2, mission_extra 0.2, and 15 of item02 a day.
                rows.Add(new VipInfo
                {
                    ID = "VipInfo_0" + i, name = "VIP" + i, vip_point = points[i],
                    description = i == 0 ? "Buy any pack to join VIP." : string.Format("Upgrades {0}% faster, {1}% more gold and cash, {2}% more mission reward, {3} gold a day.", i * 10, i * 10, i * 10, extras[i]),
                    upgrade_cooldown = 1 - i * 0.1f, diamond_extra = 1 + i * 0.1f, mission_extra = i * 0.1f,
                    daily_extra_id = "item02", daily_extra_count = extras[i]
                });
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// ID number, name, type, order, VIP, damage, reload, zoom, stability, cart, fire rate, price
        /// currency, price. Weapons 01 (sniper), 05 (assault) and 08 (pistol) cost nothing: a new
        /// player owns them.
        /// </summary>
        private static readonly object[][] WEAPONS =
        {
            new object[] { 1, "M24", 1, 1, 0, 20, 30, 30, 30, 5, 1.2f, "item01", 0 },
            new object[] { 2, "AWM", 1, 2, 0, 26, 32, 40, 34, 5, 1.3f, "item01", 6000 },
            new object[] { 3, "SVD", 1, 3, 0, 24, 40, 35, 28, 10, 0.8f, "item02", 120 },
            new object[] { 4, "M82", 1, 4, 2, 40, 28, 50, 40, 10, 1.5f, "item02", 300 },
            new object[] { 5, "M4A1", 2, 1, 0, 12, 40, 10, 30, 30, 0.1f, "item01", 0 },
            new object[] { 6, "AK-47", 2, 2, 0, 15, 35, 10, 25, 30, 0.1f, "item01", 5000 },
            new object[] { 7, "SCAR-H", 2, 3, 1, 18, 38, 15, 35, 20, 0.12f, "item02", 200 },
            new object[] { 8, "Glock 17", 3, 1, 0, 10, 50, 5, 30, 17, 0.3f, "item01", 0 },
            new object[] { 9, "Desert Eagle", 3, 2, 0, 18, 40, 5, 25, 7, 0.5f, "item01", 4000 },
            new object[] { 10, "Falcon", 1, 5, 0, 32, 36, 45, 38, 6, 1.1f, "item02", 500 },
            new object[] { 11, "Phoenix", 1, 6, 0, 36, 38, 48, 40, 6, 1.0f, "item02", 600 },
        };

        /// <summary>
        /// The rows come from GetWeapons, which GenerateWeaponUpgrade also calls, so both tables
        /// are built from the same WEAPONS entries.
        /// </summary>
        public void GenerateWeaponInfo(IOrm sqliteHelper)
        {
            Write(sqliteHelper, GetWeapons());
        }

        private List<WeaponInfo> GetWeapons()
        {
            // Indexed by the weapon type cell (1 sniper, 2 assault, 3 pistol); index 0 is null
            // because types start at 1.
            string[] models = { null, "sniper_rifle_01_all", "assault_body_01", "pistol_body_03" };
            string[] cameras = { null, "sniper_camera_01", "assault_camera_01", "pistol_camera_01" };
            List<WeaponInfo> rows = new List<WeaponInfo>();
            // Each WEAPONS entry becomes one weapon row; its type cell picks the model and the
            // camera.
            foreach (object[] w in WEAPONS)
            {
                // The cells are boxed, so each cast must match the literal's type: casting a float
                // cell such as fire rate to int would throw.
                int type = (int)w[2];
                // Example for AWM: ID WeaponInfo_02, rating_init 10 * (26 + 40) = 660, model
                // sniper_rifle_01_all, camera sniper_camera_01, icon UI/weapon_01.ic_weapon_02.
                rows.Add(new WeaponInfo
                {
                    ID = string.Format("WeaponInfo_{0:00}", w[0]), name = (string)w[1], type = type, weapon_order = (int)w[3], VIP = (int)w[4],
                    damage = (int)w[5], reload = (int)w[6], zoom = (int)w[7], stability = (int)w[8], cart = (int)w[9], fire_rate = (float)w[10],
                    rating_init = 10 * ((int)w[5] + (int)w[7]), model_id = models[type], camera_id = cameras[type],
                    icon_id = string.Format("UI/weapon_01.ic_weapon_{0:00}", w[0]), fire_id1 = "FX_MuzzleFlash_01", fire_id2 = "FX_Shell_01",
                    download_url = string.Empty
                });
            }
            return rows;
        }

        /// <summary>
        /// Levels 0 to 4 of each weapon's four parts; level 0 is the part as bought. IDs read
        /// "WeaponUpgrade_{weapon}_{part}_{level}", and the timer of an upgrade carries that ID.
        /// </summary>
        public void GenerateWeaponUpgrade(IOrm sqliteHelper)
        {
            // Model prefix per weapon type, used to name the accessory mesh of each level; index 0
            // is null because types start at 1.
            string[] prefixes = { null, "sniper", "assault", "pistol" };
            // The body (index 1) has no accessory mesh, so its rows get an empty accessory.
            string[] accessories = { "muzzle", string.Empty, "scope", "clip" };
            // times[level] serves as both the upgrade time and its cooldown; level 0, the part as
            // bought, takes none.
            int[] times = { 0, 5, 60, 300, 900 };
            List<WeaponUpgrade> rows = new List<WeaponUpgrade>();
            // 11 weapons × 4 parts × 5 levels gives 220 rows.
            foreach (WeaponInfo weapon in GetWeapons())
            {
                for (int p = 0; p < PARTS.Length; p++)
                {
                    for (int level = 0; level <= 4; level++)
                    {
                        // Substring(11) drops "WeaponInfo_", so AWM's scope at level 3 is
                        // WeaponUpgrade_02_{scope}_3, with price 3 * (150 + 50 * 2) = 750 cash,
                        // zoom +9, stability +3, rating 30, accessory sniper_scope_04, a
                        // 300-second cooldown, and 15 gold to skip it.
                        rows.Add(new WeaponUpgrade
                        {
                            ID = "WeaponUpgrade_" + weapon.ID.Substring(11) + "_" + PARTS[p] + "_" + level, weapon_id = weapon.ID, type = PARTS[p], part = level,
                            price_type = "item01", price = level * (150 + 50 * weapon.weapon_order), time = times[level],
                            damage = p == 0 ? 2 * level : p == 1 ? level : 0,
                            reload = p == 1 ? 2 * level : p == 3 ? level : 0,
                            zoom = p == 2 ? 3 * level : 0,
                            stability = p == 0 || p == 2 ? level : 0,
                            cart = p == 3 ? level : 0,
                            rating = 10 * level,
                            accessory = accessories[p] == string.Empty ? string.Empty : prefixes[weapon.type] + "_" + accessories[p] + "_0" + (level + 1),
                            cd = times[level], cd_price_type = "item02", cd_price = 5 * level
                        });
                    }
                }
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// Each paint is also an item of its ID whose count is the missions it has left.
        /// </summary>
        public void GeneratePaintInfo(IOrm sqliteHelper)
        {
            // Each entry holds the ID number, weapon number, order, then damage, reload, zoom,
            // stability and cart, matching the comment below.
            List<PaintInfo> rows = new List<PaintInfo>();
            // ID number, weapon, order, damage, reload, zoom, stability, cart
            int[][] paints =
            {
                new int[] { 1, 1, 1, 3, 2, 0, 2, 0 },
                new int[] { 2, 1, 2, 0, 4, 3, 0, 0 },
                new int[] { 3, 1, 3, 5, 0, 0, 3, 1 },
                new int[] { 4, 5, 1, 2, 3, 0, 0, 0 },
                new int[] { 5, 5, 2, 0, 0, 2, 3, 2 },
                new int[] { 6, 8, 1, 2, 2, 0, 0, 0 },
            };
            // IDs put a "0" before a one-digit number, giving PaintInfo_01 to PaintInfo_06, the
            // same IDs GenerateItemInfo builds; for example, paint 3 gets decal_03 on
            // WeaponInfo_01 with rating_init 10 * (5 + 0) = 50.
            foreach (int[] p in paints)
            {
                rows.Add(new PaintInfo
                {
                    ID = "PaintInfo_0" + p[0], weapon_id = string.Format("WeaponInfo_{0:00}", p[1]), paint_order = p[2], res_id = "decal_0" + p[0], accessory = string.Empty,
                    damage = p[3], reload = p[4], zoom = p[5], stability = p[6], cart = p[7], rating_init = 10 * (p[3] + p[5])
                });
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// Keys are the mission types the screens lock ("daily", "assault", "pistol", "bop") and
        /// the IDs of the mission groups after the first.
        /// </summary>
        public void GenerateMissionUnlock(IOrm sqliteHelper)
        {
            List<MissionUnlock> rows = new List<MissionUnlock>();
            // Each entry holds mission_type, unlock_condition and lock_describe, in that order.
            string[][] unlocks =
            {
                new string[] { "daily", "MissionInfo_01", "Complete MISSION 1 to unlock." },
                new string[] { "assault", "MissionInfo_02", "Complete MISSION 2 to unlock." },
                new string[] { "pistol", "MissionInfo_03", "Complete MISSION 3 to unlock." },
                new string[] { "bop", "MissionInfo_04", "Complete MISSION 4 to unlock." },
                new string[] { "MissionGroup_02", "MissionInfo_02", "Complete MISSION 2 to unlock the HARBOR." },
                new string[] { "MissionGroup_03", "MissionInfo_12", "Complete MISSION 12 to unlock the DESERT BASE." },
            };
            // The keys MissionGroup_02 and MissionGroup_03 are the IDs GenerateMissionGroup builds
            // for groups 2 and 3.
            foreach (string[] u in unlocks)
            {
                rows.Add(new MissionUnlock { mission_type = u[0], unlock_condition = u[1], lock_describe = u[2] });
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// Training missions set up three boards (tag "Target"); the others two enemies, one of
        /// whom walks off and the other runs for the exit when "E_alarm" reaches him. Every third
        /// mission and black ops add a car (with its driver) that drives to "EXIT" and raises the
        /// alarm there; those missions are lost on "E_EXIT". Map positions: A1, A2, B1, C1, EXIT,
        /// T1-T3.
        /// </summary>
        public void GenerateSpawnInfo(IOrm sqliteHelper)
        {
            List<SpawnInfo> rows = new List<SpawnInfo>();
            // Walks the same list GenerateMissionInfo writes, so every spawn's mission_id and the
            // car check match the mission table.
            foreach (MissionInfo m in GetMissions())
            {
                // A mission whose ID contains "tutorial" gets only the three boards, with no
                // character or property.
                if (m.ID.Contains("tutorial"))
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        rows.Add(Spawn(m, "target0" + i, "spawn/target", "T" + i, null, null, "Target", string.Empty, string.Empty));
                    }
                    continue;
                }
                // n, the number of rows so far, rotates characters through CharacterInfo_201 to
                // CharacterInfo_221; for the first mission n = 0, so man01 is 201 and man02 is
                // 202.
                int n = rows.Count;
                rows.Add(Spawn(m, "man01", "spawn/man", "A1", "CharacterInfo_" + (201 + n % 21), "PropertyInfo_man", "Enemy", "START+4>WalkTo:A2", string.Empty));
                rows.Add(Spawn(m, "man02", "spawn/man", "B1", "CharacterInfo_" + (201 + (n + 1) % 21), "PropertyInfo_man", "Enemy", "E_alarm!>RunTo:EXIT", string.Empty));
                // The car is chosen from lose_trigger rather than by repeating the car rule, so it
                // follows whatever GetMissions decided.
                if (m.lose_trigger == "E_EXIT")
                {
                    rows.Add(Spawn(m, "car01", "spawn/car", "C1", null, "PropertyInfo_car", "Car", "START+2>WalkTo:EXIT;E_EXIT!>SendEvent:man02*E_alarm", string.Empty));
                    // The driver has a fixed character and the boss property, and his more field
                    // names car01 by its spawn name.
                    rows.Add(Spawn(m, "man03", "spawn/man", "C1", "CharacterInfo_211_1", "PropertyInfo_boss", "Enemy", string.Empty, "parentPath=car01"));
                }
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// IDs join the mission ID and the spawn name, for example MissionInfo_01_man02, so spawn
        /// names must differ within a mission; a null character or property is stored as an empty
        /// string.
        /// </summary>
        private static SpawnInfo Spawn(MissionInfo m, string name, string res, string position, string character, string property, string tag, string ai, string more)
        {
            return new SpawnInfo
            {
                ID = m.ID + "_" + name, mission_id = m.ID, name = name, res_path = res, position = position,
                character_id = character ?? string.Empty, property_id = property ?? string.Empty, tag = tag, ai = ai, more = more
            };
        }

        /// <summary>
        /// Shares GetMissions with GenerateSpawnInfo, so the two tables agree on IDs and order.
        /// </summary>
        public void GenerateMissionInfo(IOrm sqliteHelper)
        {
            Write(sqliteHelper, GetMissions());
        }

        /// <summary>
        /// Groups 1-3 with missions of types 1 (sniper), 2 (assault), 3 (pistol) and 5 (black ops);
        /// the daily missions (group 999, type 4, one a day) and the festival's (group 1000, type 6).
        /// The first mission of each group and type starts unlocked, as do the daily and festival ones.
        /// </summary>
        private List<MissionInfo> GetMissions()
        {
            List<MissionInfo> rows = new List<MissionInfo>();
            // ID, group, type, weapon type, name, damage, reload, zoom, power-up
            object[][] missions =
            {
                new object[] { "01", 1, 1, 1, "MISSION 1", 15, 0, 20, null },
                new object[] { "02", 1, 1, 1, "MISSION 2", 22, 25, 25, null },
                new object[] { "itemtutorial_01", 1, 1, 1, "TRAINING 1", 0, 0, 0, "item04" },
                new object[] { "03", 1, 1, 1, "MISSION 3", 22, 28, 30, null },
                new object[] { "itemtutorial_02", 1, 1, 1, "TRAINING 2", 0, 0, 0, "item06" },
                new object[] { "04", 1, 1, 1, "MISSION 4", 25, 30, 32, null },
                new object[] { "05", 1, 2, 2, "MISSION 5", 10, 30, 0, null },
                new object[] { "06", 1, 2, 2, "MISSION 6", 14, 35, 0, null },
                new object[] { "07", 1, 3, 3, "MISSION 7", 8, 40, 0, null },
                new object[] { "08", 1, 3, 3, "MISSION 8", 12, 45, 0, null },
                new object[] { "09", 1, 5, 1, "MISSION 9", 24, 30, 30, "item05" },
                new object[] { "10", 2, 1, 1, "MISSION 10", 26, 30, 35, null },
                new object[] { "11", 2, 1, 1, "MISSION 11", 28, 32, 38, null },
                new object[] { "12", 2, 1, 1, "MISSION 12", 30, 34, 40, null },
                new object[] { "13", 2, 2, 2, "MISSION 13", 16, 38, 0, null },
                new object[] { "14", 2, 3, 3, "MISSION 14", 14, 48, 0, null },
                new object[] { "15", 2, 5, 1, "MISSION 15", 32, 36, 42, "item06" },
                new object[] { "16", 3, 1, 1, "MISSION 16", 34, 38, 45, null },
                new object[] { "17", 3, 1, 1, "MISSION 17", 36, 40, 48, null },
                new object[] { "18", 3, 2, 2, "MISSION 18", 20, 40, 0, null },
                new object[] { "19", 3, 3, 3, "MISSION 19", 18, 50, 0, null },
                new object[] { "20", 3, 5, 1, "MISSION 20", 40, 40, 50, "item05" },
                new object[] { "daily_01", 999, 4, 1, "DAILY: SNIPER", 18, 0, 25, null },
                new object[] { "daily_02", 999, 4, 2, "DAILY: ASSAULT", 10, 30, 0, null },
                new object[] { "daily_03", 999, 4, 3, "DAILY: PISTOL", 8, 40, 0, null },
                new object[] { "event_01", 1000, 6, 1, "FESTIVAL HUNT 1", 0, 0, 0, null },
                new object[] { "event_02", 1000, 6, 1, "FESTIVAL HUNT 2", 0, 0, 0, null },
                new object[] { "event_03", 1000, 6, 1, "FESTIVAL HUNT 3", 0, 0, 0, null },
                new object[] { "event_04", 1000, 6, 1, "FESTIVAL RAID 1", 0, 0, 0, null },
                new object[] { "event_05", 1000, 6, 1, "FESTIVAL RAID 2", 0, 0, 0, null },
                new object[] { "event_06", 1000, 6, 1, "FESTIVAL RAID 3", 0, 0, 0, null },
            };
            // i is the position in the array, so inserting an entry shifts mission_order,
            // mission_code, reward, experience and the every-third car rule for all later
            // missions.
            for (int i = 0; i < missions.Length; i++)
            {
                object[] m = missions[i];
                // Both the car rule and the lock check read group and type.
                int group = (int)m[1], type = (int)m[2];
                // Every black ops mission gets a car, as does every third entry below GROUP_DAILY
                // that is not a tutorial: index 2 (itemtutorial_01) gets none, while index 5
                // (mission 04) and index 11 (mission 12) get one.
                bool car = type == MissionInfo.TYPE_BLACKOPS || (group < MissionInfo.GROUP_DAILY && (i + 1) % 3 == 0 && !((string)m[0]).Contains("tutorial"));
                // rows.Exists looks only at earlier rows, so only the first mission of each group
                // and type pair starts unlocked, and groups at or above GROUP_DAILY never lock.
                // Example for i = 5: code 1-6, reward 150 + 250 = 400 item01, exp 90, energy 5,
                // time 90, lose trigger E_EXIT.
                rows.Add(new MissionInfo
                {
                    ID = "MissionInfo_" + m[0], mission_order = i + 1, mission_group = group, type = type, weapon_type = (int)m[3],
                    is_locked = group < MissionInfo.GROUP_DAILY && rows.Exists(r => r.mission_group == group && r.type == type),
                    mission_code = group + "-" + (i + 1), name = (string)m[4],
                    description = car ? "Stop the convoy before it leaves town, then take out the guards." : "Eliminate every enemy in the area.",
                    description_fail = car ? "The convoy got away." : "The enemies got away.",
                    energy_cost = group == MissionInfo.GROUP_DAILY ? 3 : 5, time = car ? 90 : 120,
                    damage_lmt = (int)m[5], reload_lmt = (int)m[6], zoom_lmt = (int)m[7], stability_lmt = 0, cart_lmt = 0,
                    powerup_lmt = (string)m[8] ?? string.Empty, reward_type = "item01", reward_num = 150 + 50 * i, exp = 40 + 10 * i,
                    win_trigger = string.Empty, lose_trigger = car ? "E_EXIT" : string.Empty,
                    tasks = car ? "Destroy the car;Kill all enemies" : "Kill all enemies",
                    mission_blocks = string.Empty, mission_lightmap = string.Empty
                });
            }
            return rows;
        }

        /// <summary>
        /// Only the HARBOR needs a download: the bundle "mission_map".
        /// </summary>
        public void GenerateMissionGroup(IOrm sqliteHelper)
        {
            List<MissionGroup> rows = new List<MissionGroup>();
            string[] titles = { "DOWNTOWN", "HARBOR", "DESERT BASE" };
            // i runs from 0 to 2 for groups 1 to 3, giving IDs MissionGroup_01 to MissionGroup_03;
            // only i = 1 gets a size and a bundle.
            for (int i = 0; i < titles.Length; i++)
            {
                rows.Add(new MissionGroup
                {
                    ID = "MissionGroup_0" + (i + 1), mission_group = i + 1, group_title = titles[i], group_info = "Missions in the " + titles[i] + ".",
                    group_icon = "UI/2_all_01.im_region_0" + (i + 1), group_size = i == 1 ? "12MB" : string.Empty, download_urls = i == 1 ? "mission_map" : string.Empty
                });
            }
            Write(sqliteHelper, rows);
        }

        public void GeneratePropertyInfo(IOrm sqliteHelper)
        {
            // These three IDs are the ones GenerateSpawnInfo assigns to guards, the car's driver
            // and the car.
            Write(sqliteHelper, new List<PropertyInfo>
            {
                new PropertyInfo { ID = "PropertyInfo_man", name = "Guard", hp = 100, speed = 2f },
                new PropertyInfo { ID = "PropertyInfo_boss", name = "Driver", hp = 250, speed = 1.5f },
                new PropertyInfo { ID = "PropertyInfo_car", name = "Car", hp = 400, speed = 8f },
            });
        }

        public void GenerateDailyChallengeInfo(IOrm sqliteHelper)
        {
            // init_value and is_rewarded stay at their defaults here; as player columns, an
            // upgrade keeps their stored values. The target keys are GameContext counters that the
            // achievements also read.
            Write(sqliteHelper, new List<DailyChallengeInfo>
            {
                new DailyChallengeInfo { id = "DailyChallenge_01", name = "SHARPSHOOTER", description = "Score 3 head shots.", target_key = "st_headshot_total", target_value = 3, reward_id = "item02", reward_count = 5 },
                new DailyChallengeInfo { id = "DailyChallenge_02", name = "ON DUTY", description = "Complete 2 missions.", target_key = "st_mission_complete", target_value = 2, reward_id = "item01", reward_count = 300 },
                new DailyChallengeInfo { id = "DailyChallenge_03", name = "QUICK HANDS", description = "Kill 5 enemies.", target_key = "st_quick_killed", target_value = 5, reward_id = "item02", reward_count = 5 },
                new DailyChallengeInfo { id = "DailyChallenge_04", name = "GUNSMITH", description = "Upgrade a weapon part.", target_key = "st_weapon_upgrade", target_value = 1, reward_id = "item01", reward_count = 200 },
            });
        }

        /// <summary>
        /// item01 cash, item02 gold, item03 energy (refilled to count_limit for price_count gold),
        /// item04-item06 the power-ups, itemexp the experience, itemvip the VIP points, then one
        /// item per weapon (count 1 when owned) and per paint (count = missions left).
        /// </summary>
        public void GenerateItemInfo(IOrm sqliteHelper)
        {
            // The counts are what a freshly created table holds: 2000 cash, 30 gold, 30 energy out
            // of a limit of 30, and one of each power-up.
            List<ItemInfo> rows = new List<ItemInfo>
            {
                Item("item01", "Cash", "UI/2_all_01.im_money", 2000, 0, string.Empty, 0, "Buys weapons and upgrades."),
                Item("item02", "Gold", "UI/2_all_01.im_gold", 30, 0, string.Empty, 0, "Buys power-ups, paints and refills."),
                Item("item03", "Energy", "UI/2_all_01.im_energy", 30, 30, "item02", 10, "Each mission costs energy; one comes back every 10 minutes."),
                Item("item04", "Bullet Time", "UI/2_all_01.im_powerup_01", 1, 0, "item02", 5, "Slows time while you aim."),
                Item("item05", "Steady Aim", "UI/2_all_01.im_powerup_02", 1, 0, "item02", 8, "No sway for one mission."),
                Item("item06", "Explosive Shot", "UI/2_all_01.im_powerup_03", 1, 0, "item02", 10, "Your next shot blasts everything nearby."),
                Item("itemexp", "Experience", "UI/2_all_01.im_exp", 0, 0, string.Empty, 0, "Raises your level."),
                Item("itemvip", "VIP Points", "UI/2_all_01.im_vip", 0, 0, string.Empty, 0, "Raise your VIP level."),
            };
            // Items for weapons are built from the same WEAPONS entries as the weapon rows, so
            // their IDs and names match.
            foreach (object[] w in WEAPONS)
            {
                string id = string.Format("{0:00}", w[0]);
                // A weapon whose price cell is 0 starts with count 1, so weapons 01, 05 and 08 are
                // owned; the limit is 1, and the currency and amount come from the last two cells.
                rows.Add(Item("WeaponInfo_" + id, (string)w[1], "UI/weapon_01.ic_weapon_" + id, (int)w[12] == 0 ? 1 : 0, 1, (string)w[11], (int)w[12], string.Empty));
            }
            string[] paints = { "Urban Camo", "Desert Camo", "Tiger Stripe", "Woodland", "Arctic", "Gold Leaf" };
            for (int i = 0; i < paints.Length; i++)
            {
                // Even i costs gold, 20 + 10i (20, 40 and 60 for paints 1, 3 and 5); odd i costs
                // 1500 cash.
                rows.Add(Item("PaintInfo_0" + (i + 1), paints[i], "UI/2_all_01.paint_0" + (i + 1) + "_2", 0, 0, i % 2 == 0 ? "item02" : "item01", i % 2 == 0 ? 20 + 10 * i : 1500, "Lasts 5 missions."));
            }
            Write(sqliteHelper, rows);
        }

        private static ItemInfo Item(string id, string name, string icon, int count, int limit, string price, int priceCount, string tips)
        {
            return new ItemInfo { ID = id, name = name, icon = icon, count = count, count_limit = limit, price = price, price_count = priceCount, price2 = string.Empty, tips = tips };
        }

        public void GenerateAchievementInfo(IOrm sqliteHelper)
        {
            // The targets are GameContext counters, some shared with the daily challenges:
            // st_quick_killed, st_headshot_total and st_mission_complete.
            Write(sqliteHelper, new List<AchievementInfo>
            {
                new AchievementInfo { ID = "Achievement_01", name = "FIRST BLOOD", description = "Kill your first enemy.", target_key = "st_quick_killed", target_value = 1, reward_id = "item02", reward_count = 5 },
                new AchievementInfo { ID = "Achievement_02", name = "HEAD HUNTER", description = "Score 50 head shots.", target_key = "st_headshot_total", target_value = 50, reward_id = "item02", reward_count = 20 },
                new AchievementInfo { ID = "Achievement_03", name = "VETERAN", description = "Complete 20 missions.", target_key = "st_mission_complete", target_value = 20, reward_id = "item01", reward_count = 2000 },
                new AchievementInfo { ID = "Achievement_04", name = "SNIPER ELITE", description = "Kill 100 enemies with sniper rifles.", target_key = "st_sniper_killed", target_value = 100, reward_id = "item02", reward_count = 30 },
                new AchievementInfo { ID = "Achievement_05", name = "WELL EQUIPPED", description = "Buy 5 power-up packs.", target_key = "st_powerup_purchase", target_value = 5, reward_id = "item02", reward_count = 10 },
            });
        }

        /// <summary>
        /// condition names the mission that must be done first. Pack types: 1 and 2 a dialog whose
        /// button offers btn_action, 3 the weapon offer btn_action, 0 a red point on the button
        /// btn_txt ("holder,path,x,y") whose tap opens btn_action ("State,weapon").
        /// </summary>
        public void GenerateGuideInfo(IOrm sqliteHelper)
        {
            // Conditions and actions point at IDs built elsewhere here: MissionInfo_01 and
            // MissionInfo_02, the offers Luxury_01 and Pack_Daily_01, and WeaponInfo_02 and
            // WeaponInfo_03.
            Write(sqliteHelper, new List<GuideInfo>
            {
                new GuideInfo { id = "Guide_01", title = "Newbie Pack", pack_type = GuideInfo.TYPE_PACK_MISSION, reuse_type = GuideInfo.TYPE_REUSE_ONCE, ui_page = "MainState", describe = "Gold, cash and power-ups to start your career, once only!", btn_action = "Luxury_01", condition = "MissionInfo_01", icon = "UI/2_all_01.im_package_01", btn_txt = "BUY NOW" },
                new GuideInfo { id = "Guide_02", title = "Daily Supply", pack_type = GuideInfo.TYPE_PACK_GC, reuse_type = GuideInfo.TYPE_REUSE_DAILY, ui_page = "MainState", describe = "Energy and a power-up at half price, today only.", btn_action = "Pack_Daily_01", condition = "MissionInfo_02", icon = "UI/2_all_01.im_package_02", btn_txt = "GET IT" },
                new GuideInfo { id = "Guide_03", title = "AWM On Sale", pack_type = GuideInfo.TYPE_PACK_WEAPON, reuse_type = GuideInfo.TYPE_REUSE_ONCE, ui_page = "MissionState", describe = "The AWM hits harder and zooms further.", btn_action = "WeaponInfo_02", condition = "MissionInfo_01", icon = "UI/weapon_01.ic_weapon_02", btn_txt = "VIEW" },
                new GuideInfo { id = "Guide_04", title = "New Rifle", pack_type = GuideInfo.TYPE_PACK_RED, reuse_type = GuideInfo.TYPE_REUSE_RED, ui_page = "MainState", describe = "See the SVD.", btn_action = "WeaponSelectState,WeaponInfo_03", condition = "MissionInfo_01", icon = string.Empty, btn_txt = "mainpanel,main_framebtn,0.9,0.9" },
            });
        }

        /// <summary>
        /// Offers: Luxury_01 (once), three 48-hour ones, two daily ones, one started by clearing
        /// MissionInfo_02 (trigger), three weapon offers keyed by their weapon, and the festival's.
        /// Prices are in item01, item02 or "USD"; RewardInfo lists what each grants.
        /// </summary>
        public void GenerateLtoInfo(IOrm sqliteHelper)
        {
            // Each key here has a matching entry in GenerateRewardInfo, and the weapon offers use
            // the weapon's own ID as their key.
            Write(sqliteHelper, new List<LtoInfo>
            {
                Lto("Luxury_01", "Newbie Pack", "30 gold, 3 Bullet Time and 3 Steady Aim.", 0, LtoInfo.TYPE_ONCE, "item01", 800, "-60%", 10, string.Empty, false),
                Lto("Pack_48H_01", "Weekend Pack", "3000 cash and 2 Explosive Shots.", 48, LtoInfo.TYPE_48H, "item02", 25, "-40%", 5, LtoInfo.TRIGGER_48H, true),
                Lto("Pack_48H_02", "Marksman Pack", "150 gold and 5 Steady Aim.", 48, LtoInfo.TYPE_48H, "USD", 4.99f, "-50%", 50, LtoInfo.TRIGGER_48H, false),
                Lto("Pack_48H_03", "Cash Crate", "6000 cash.", 48, LtoInfo.TYPE_48H, "item02", 40, "-30%", 5, LtoInfo.TRIGGER_48H, false),
                Lto("Pack_Daily_01", "Daily Supply", "30 energy and a Bullet Time.", 24, LtoInfo.TYPE_DAILY, "item01", 500, "-50%", 2, "DAILY", false),
                Lto("Pack_Daily_02", "Daily Gold", "40 gold.", 24, LtoInfo.TYPE_DAILY, "USD", 0.99f, "-70%", 10, "DAILY", false),
                Lto("Pack_Mission_01", "Rookie Pack", "1500 cash and 2 Bullet Time.", 24, LtoInfo.TYPE_MISSION, "item02", 15, "-50%", 2, "MissionInfo_02", false),
                Lto("WeaponInfo_02", "AWM", "The AWM at a discount.", 24, LtoInfo.TYPE_WEAPON, "item02", 60, "35% OFF", 10, string.Empty, false),
                Lto("WeaponInfo_06", "AK-47", "The AK-47 at a discount.", 24, LtoInfo.TYPE_WEAPON, "item02", 50, "40% OFF", 10, string.Empty, false),
                Lto("WeaponInfo_09", "Desert Eagle", "The Desert Eagle at a discount.", 24, LtoInfo.TYPE_WEAPON, "item01", 2500, "40% OFF", 10, string.Empty, false),
                Lto("Festival_01", "Festival Pack", "The Phoenix rifle and 50 gold.", 72, LtoInfo.TYPE_MISSION, "item02", 80, "-50%", 20, "FESTIVAL", true),
            });
        }

        /// <summary>
        /// The icon is built from the lowercased key, so Pack_48H_01 gets
        /// UI/2_all_01.im_package_pack_48h_01; hours goes into time.
        /// </summary>
        private static LtoInfo Lto(string key, string name, string description, int hours, int type, string price, float priceCount, string discount, int vipPoint, string trigger, bool offering)
        {
            return new LtoInfo
            {
                key = key, name = name, description = description, time = hours, type = type, price = price, price_count = priceCount,
                discount = discount, vip_point = vipPoint, trigger = trigger, icon = "UI/2_all_01.im_package_" + key.ToLowerInvariant(), is_offering = offering
            };
        }

        public void GenerateFestivalInfo(IOrm sqliteHelper)
        {
            // lto_keys names Festival_01, the offer GenerateLtoInfo builds with trigger FESTIVAL.
            Write(sqliteHelper, new List<FestivalInfo>
            {
                new FestivalInfo
                {
                    // FestivalInfo.ParseTime reads these strings with ParseExact, so they must
                    // keep the exact "yyyy-MM-dd HH:mm:ss" form or parsing throws.
                    ID = "Festival_01", name = "SPRING FESTIVAL", description = "Festival missions: finish them to win two unique rifles!",
                    icon1 = "UI/2_all_01.ic_festival_01", icon2 = "UI/2_all_01.bn_festival_01",
                    start_time = "2026-01-01 00:00:00", end_time = "2030-12-31 23:59:59", lto_keys = "Festival_01"
                },
            });
        }

        public void GenerateEventInfo(IOrm sqliteHelper)
        {
            // Both events belong to Festival_01 and use its time window; each one's count_key is
            // the GameContext counter that IsDone compares with target_count.
            Write(sqliteHelper, new List<EventInfo>
            {
                new EventInfo
                {
                    // event_params lists the festival missions built in GetMissions, and the
                    // reward weapons 10 and 11 also exist as items from WEAPONS.
                    ID = "Event_01", festival_id = "Festival_01", name = "HUNT", description = "Clear 3 festival hunts to win the Falcon.", icon = "UI/weapon_01.ic_weapon_10",
                    event_type = 1, event_params = "MissionInfo_event_01,MissionInfo_event_02,MissionInfo_event_03", reward_id = "WeaponInfo_10",
                    count_key = "st_easter_event1_complete", target_count = 3, start_time = "2026-01-01 00:00:00", end_time = "2030-12-31 23:59:59"
                },
                new EventInfo
                {
                    ID = "Event_02", festival_id = "Festival_01", name = "RAID", description = "Clear 5 festival raids to win the Phoenix.", icon = "UI/weapon_01.ic_weapon_11",
                    event_type = 1, event_params = "MissionInfo_event_04,MissionInfo_event_05,MissionInfo_event_06", reward_id = "WeaponInfo_11",
                    count_key = "st_easter_event2_complete", target_count = 5, start_time = "2026-01-01 00:00:00", end_time = "2030-12-31 23:59:59"
                },
            });
        }

        public void GenerateRewardInfo(IOrm sqliteHelper)
        {
            // Each entry is an offer key followed by item and count pairs, so its length must be
            // odd or r[i + 1] runs past the end.
            string[][] rewards =
            {
                new string[] { "Luxury_01", "item02", "30", "item04", "3", "item05", "3" },
                new string[] { "Pack_48H_01", "item01", "3000", "item06", "2" },
                new string[] { "Pack_48H_02", "item02", "150", "item05", "5" },
                new string[] { "Pack_48H_03", "item01", "6000" },
                new string[] { "Pack_Daily_01", "item03", "30", "item04", "1" },
                new string[] { "Pack_Daily_02", "item02", "40" },
                new string[] { "Pack_Mission_01", "item01", "1500", "item04", "2" },
                new string[] { "WeaponInfo_02", "WeaponInfo_02", "1" },
                new string[] { "WeaponInfo_06", "WeaponInfo_06", "1" },
                new string[] { "WeaponInfo_09", "WeaponInfo_09", "1" },
                new string[] { "Festival_01", "WeaponInfo_11", "1", "item02", "50" },
            };
            List<RewardInfo> rows = new List<RewardInfo>();
            foreach (string[] r in rewards)
            {
                for (int i = 1; i < r.Length; i += 2)
                {
                    // The ID joins the key and the item, for example Luxury_01_item04, so if an
                    // offer listed the same item twice, the later upsert would replace the earlier
                    // count.
                    rows.Add(new RewardInfo { ID = r[0] + "_" + r[i], lto_key = r[0], item_id = r[i], count = int.Parse(r[i + 1]) });
                }
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// Days 0-6; the seventh is the SVD.
        /// </summary>
        public void GenerateDailyRewardInfo(IOrm sqliteHelper)
        {
            // ids and counts run in parallel and entry i is day i; for example, day 4 gives 1500
            // item01 and day 6 gives WeaponInfo_03.
            string[] ids = { "item01", "item02", "item03", "item04", "item01", "item02", "WeaponInfo_03" };
            int[] counts = { 500, 5, 10, 2, 1500, 15, 1 };
            List<DailyRewardInfo> rows = new List<DailyRewardInfo>();
            for (int i = 0; i < ids.Length; i++)
            {
                rows.Add(new DailyRewardInfo { ID = "DailyRewardInfo_0" + (i + 1), day = i, reward_id = ids[i], reward_count = counts[i] });
            }
            Write(sqliteHelper, rows);
        }

        public void GenerateGolds(IOrm sqliteHelper)
        {
            List<Golds> rows = new List<Golds>();
            // PRICES sets the number of packs, so GOLDS and VIP_POINTS need at least as many
            // entries. Example for i = 2: Golds_03 at $9.99 gives 240 gold and 100 VIP points, and
            // is adfree because i >= 2.
            for (int i = 0; i < PRICES.Length; i++)
            {
                rows.Add(new Golds { id = "Golds_0" + (i + 1), price_dollars = PRICES[i], count = GOLDS[i], icon = "UI/2_all_01.im_gold_0" + (i + 1), adfree = i >= 2, vip_point = VIP_POINTS[i] });
            }
            Write(sqliteHelper, rows);
        }

        public void GenerateBucks(IOrm sqliteHelper)
        {
            List<Bucks> rows = new List<Bucks>();
            for (int i = 0; i < PRICES.Length; i++)
            {
                // A cash pack gives 50 times the gold of the gold pack at the same price, so the
                // $4.99 pack gives 50 * 110 = 5500 cash; cash packs have no adfree flag.
                rows.Add(new Bucks { id = "Bucks_0" + (i + 1), price_dollars = PRICES[i], count = 50 * GOLDS[i], icon = "UI/2_all_01.im_money_0" + (i + 1), vip_point = VIP_POINTS[i] });
            }
            Write(sqliteHelper, rows);
        }

        /// <summary>
        /// Shared by GenerateGolds and GenerateBucks; index i is the same price tier in all three
        /// arrays.
        /// </summary>
        private static readonly string[] PRICES = { "$0.99", "$4.99", "$9.99", "$19.99", "$49.99", "$99.99" };
        private static readonly int[] GOLDS = { 20, 110, 240, 500, 1300, 2800 };
        private static readonly int[] VIP_POINTS = { 10, 50, 100, 200, 500, 1000 };

        /// <summary>
        /// Level n needs 50n(n-1) experience and rewards 5n gold.
        /// </summary>
        public void GenerateLevelup(IOrm sqliteHelper)
        {
            string[] ranks = { "PRIVATE", "CORPORAL", "SERGEANT", "LIEUTENANT", "CAPTAIN" };
            List<Levelup> rows = new List<Levelup>();
            // Example for n = 5: exp 50 * 5 * 4 = 1000, hp 140, 25 gold, rank CORPORAL; ranks
            // covers n up to 20 because (20 - 1) / 4 = 4.
            for (int n = 1; n <= 20; n++)
            {
                rows.Add(new Levelup { ID = "Levelup_" + n, level = n, exp = 50 * n * (n - 1), hp = 90 + 10 * n, type = "item02", count = 5 * n, rank = ranks[(n - 1) / 4] });
            }
            Write(sqliteHelper, rows);
        }
    }
}
