/*
 * Seeds the CharacterInfo table with a fixed list of 113 appearance rows. Each row is keyed by an
 * ID string and holds thirteen slot values: hat, two upper clothing layers, two lower clothing
 * layers, shoes, beard, hair, hand, head, accessory, item and prop. GenerateCharacterInfo takes
 * one of two paths. When the table is missing, it creates the table and writes every row with
 * REPLACE INTO. When the table exists, it rewrites the same rows, choosing insert or update per
 * ID, but only if the DbInfo table is absent or its stored number is below GetVersion(). Both
 * paths cast the ORM to YxSqliteOrmHelper to send raw SQL, and wrap their writes between begin and
 * end. Rows already in the table that are not in this list are never touched.
 */
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;
using UnityEngine;

namespace jalriNor.Excel
{
  public partial class SniperGenerator: Generator
    {
        /// <summary>
        /// Takes the ORM wrapper and decides between a full seed and a conditional refresh of the
        /// same rows. The argument must be a YxSqliteOrmHelper, because both branches cast it to
        /// reach raw SQL. Any other IOrm implementation throws InvalidCastException at the cast. In
        /// the first-creation branch the table has already been created by then, so it is left
        /// existing but empty. The method returns nothing, so callers learn of a failure only
        /// through the exception it throws.
        /// </summary>
        public void GenerateCharacterInfo(IOrm sqliteHelper)
        {
            // The table test picks the branch. A missing table cannot hold rows yet, so that
            // branch writes without looking. An existing table may hold rows from an earlier run,
            // which is why the other branch checks each ID before writing. The version check runs
            // only when the table already exists: a freshly created table is filled whatever
            // DbInfo holds, and DbInfo is not consulted at all on that path.
            if (!sqliteHelper.IsTableExist<CharacterInfo>())
            {
                // Creating the table must come before any REPLACE statement, since SQLite rejects
                // writes to a table that does not exist. The columns come from the CharacterInfo
                // type through the ORM. The fourteen column names hard-coded in every statement
                // below must match that mapping exactly. Renaming a field on CharacterInfo without
                // editing each string would make every statement fail. Which column, if any, is a
                // primary or unique key is also decided by that mapping, and it governs how
                // REPLACE treats a repeated ID.
                sqliteHelper.CreateTable<CharacterInfo>();
            // The IOrm interface is used here only for typed table calls, so the concrete helper
            // is unwrapped to send hand-written statements. The cast comes after CreateTable. With
            // a different IOrm implementation the exception is thrown after the empty table
            // already exists, so a later call would take the refresh branch instead of this one.
            var sqlHelper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
            // Opening an explicit SQLite transaction groups all 113 writes so they commit
            // together. Without it, each statement would be its own transaction with its own
            // journal write, which is much slower for bulk inserts. If any statement throws,
            // control leaves the method before the closing end. The transaction opened here is
            // then neither committed nor rolled back by this code, and its fate rests with
            // whatever owns the connection.
            sqlHelper.ExecuteNonQuery("begin");
                        // Into a table that was just created, REPLACE INTO acts as a plain insert,
                        // because no earlier row can conflict. If ID carries a primary or unique
                        // key in the mapping, a repeated ID would make SQLite delete the old row
                        // and insert this one; without such a key, REPLACE simply adds another
                        // row. Every statement lists fourteen columns and fourteen values in the
                        // same order, matched purely by position. An empty literal stores ''
                        // rather than NULL. Here eight of the thirteen slots after ID are filled,
                        // and hat, pants_in, beard, hair and prop are ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_201', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_01', 'clothing_M_item_01', '')");
                        // Values are SQL string literals inlined between single quotes. None of
                        // them may contain an apostrophe unless it is written doubled (''), or the
                        // statement splits apart and fails to parse. This row sets pants_in and
                        // leaves pants_out empty, and sets clothes_in with no clothes_out. The
                        // inner and outer layers are independent columns, and nothing in this
                        // method links one to the other.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_202', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', 'clothing_M_item_01', '')");
                        // hat is filled for the first time in the list here, while accessory is
                        // empty. The same slot can therefore hold a name in one row and '' in the
                        // next. Nothing in this method checks that any of these strings refers to
                        // something that exists; each is stored exactly as written. A misspelt
                        // name would be saved without complaint.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_203', 'clothing_M_hat_02', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                        // Seven of the thirteen slots are set in this row: hat, clothes_out,
                        // pants_out, shoes, hand, head and accessory. The other six (clothes_in,
                        // pants_in, beard, hair, item and prop) are ''. A row with an empty
                        // clothes_in and a filled clothes_out is stored as given, with no fallback
                        // from one layer to the other.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_204', 'clothing_M_hat_03', '', 'clothing_M_upper_outside_04', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                        // This is the first row to fill both beard and hair. Because REPLACE
                        // removes a conflicting row before inserting, every column is listed even
                        // when its value is empty. A column left out of the list would not keep
                        // its old value on a conflicting key; it would receive the table default
                        // instead. That is why '' is spelled out for each unused slot.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_205', '', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_03', '')");
                        // The rows for 206, 207 and 208 share their hat, clothes_in, pants_out,
                        // shoes, hair and item values and differ elsewhere. In this row accessory
                        // is accessory_03 and beard is empty. The next two rows drop the accessory
                        // and add a beard, and the first of them also adds an outer top.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_206', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_04', '')");
                        // This row differs from the next one in only two slots. Here clothes_out
                        // holds upper_outside_02 and beard holds npc_beard_10, while the next row
                        // leaves clothes_out empty and uses npc_beard_03. Near-duplicate rows like
                        // these are still separate keys, so editing the values of one never
                        // changes the other.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_207', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                        // Statements run strictly in source order inside one transaction. Every ID
                        // in the list is distinct and no statement reads another row, so
                        // reordering the REPLACE lines would not change the final table contents.
                        // Insertion order would change only whatever order an unsorted read
                        // happens to return.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_208', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                        // hat and item are empty while accessory is set. Every row from 201 onward
                        // uses npc_M_hand_01 and npc_M_head_01 for hand and head. The only
                        // exceptions are the ten rows from CharacterInfo_82_R to
                        // CharacterInfo_91_R, which use the _02 values instead.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_209', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                        // Compared with the previous row, clothes_in changes from upper_inside_02
                        // to upper_inside_04 and hair from hair_M_03 to hair_M_01, and the
                        // accessory is dropped. hat, clothes_out, pants_out and shoes keep the
                        // same values in both rows.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_210', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // This row reappears at the end of the list as CharacterInfo_211_1,
                        // unchanged except that the later row adds a hat. The two IDs are written
                        // by separate statements and stored as separate rows. An edit meant for
                        // both has to be made in both places.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // clothes_out takes upper_outside_11 here, paired with pants_out
                        // lower_outside_06. Whatever the value, each slot keeps its fixed position
                        // after ID: hat, clothes_in, clothes_out, pants_in, pants_out, shoes,
                        // beard, hair, hand, head, accessory, item, prop.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_212', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_05', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // This row and several later ones leave clothes_in empty and set only
                        // clothes_out. The statement still passes '' for clothes_in, so the column
                        // has a defined value even when a conflicting row was replaced.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_213', '', '', 'clothing_M_upper_outside_07', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_06', '', '')");
                        // item is item_02 here, the only row in the list that uses that value.
                        // Across the twenty-one rows numbered 201 to 221, item carries a value in
                        // nine rows (201, 202, 203, 205, 206, 207, 208, 214 and 221) and is '' in
                        // the other twelve.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_214', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_02', '')");
                        // This row and the next share clothes_in, shoes and accessory. This one
                        // has no outer top and uses pants_out lower_outside_03. The next adds
                        // upper_outside_03 and switches to lower_outside_02.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_215', '', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_216', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                        // pants_in is set and pants_out is '' here. This is the same lower-body
                        // pattern as CharacterInfo_202, which also pairs lower_inside_04 with
                        // accessory_05. Each row states its values in full, so the two rows can
                        // diverge freely.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_217', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_218', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_07', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                        // Only seven slots are filled: clothes_out, pants_out, shoes, hand, head
                        // and accessory, plus nothing for clothes_in or hair. The inner top is
                        // absent while the outer one is set, which the code stores as given.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_219', '', '', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                        // Seven of thirteen slots are filled: clothes_out, pants_out, shoes, hair,
                        // hand, head and accessory. The six empty slots are hat, clothes_in,
                        // pants_in, beard, item and prop.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_220', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', '', '')");
                        // This is the last of the 201 to 221 rows; from here the IDs change to a
                        // two-digit number followed by _R. Every ID is a quoted text literal.
                        // Sorted by ID under text comparison, CharacterInfo_01_R therefore comes
                        // before CharacterInfo_201, because the character '0' sorts below '2'.
                        // Insertion order and sorted order differ for this table.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_221', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', 'clothing_M_item_03', '')");
                        // This is the first of the _R rows. Seven slots are set (hat, clothes_in,
                        // pants_in, shoes, hand, head and accessory), and the other six are ''.
                        // prop is '' here, as it is in every row of the list.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_01_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_02_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_01', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Eight slots are filled: clothes_in, clothes_out, pants_out, shoes,
                        // beard, hair, hand and head. hat, pants_in, accessory, item and prop are
                        // empty. Both upper layers and a beard with hair appear together here,
                        // with no hat.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_03_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_02', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_04_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_03', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Only six slots are set: clothes_in, pants_out, shoes, beard, hand and
                        // head. beard is filled while hair is empty, which the code stores without
                        // checking any relation between those two columns.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_05_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_06', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_06_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_04', 'npc_beard_04', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_07_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                        // Eight slots are set: clothes_in upper_inside_09, clothes_out
                        // upper_outside_01, pants_out lower_outside_02, shoes_02, beard_07,
                        // hair_M_08, hand and head. hat, pants_in, accessory, item and prop are
                        // ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_08_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_07', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_09_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_10_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                        // This row and CharacterInfo_13_R share one shape: a hat, clothes_in,
                        // pants_in and shoes, with no outer layers, beard or hair. Six slots are
                        // filled in each. They differ in the hat, inner top, inner pants and shoes
                        // they name.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_11_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_12_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_05', 'npc_beard_03', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_13_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_14_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_15_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_05', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // A hat with accessory_03 and no beard or hair. CharacterInfo_18_R, two
                        // rows down, repeats that combination but swaps the inner top for an outer
                        // one. Seven slots are filled in each.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_16_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_17_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // The inner top is empty and the outer top is set, alongside hat_07,
                        // pants_out, shoes and accessory_03. Seven of thirteen slots carry a
                        // value.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_18_R', 'clothing_M_hat_07', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_19_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_20_R', '', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are set: clothes_in, pants_in, shoes, hair, hand, head and
                        // accessory_07. pants_out is '' while pants_in is filled, so only one
                        // lower layer exists for this row.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_21_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_22_R', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_23_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // clothes_out is upper_outside_11 here, the same outer top as
                        // CharacterInfo_212, though every other slot differs. Seven slots are
                        // filled, with beard set and hair empty.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_24_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_08', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_25_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_26_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_27_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_03', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_28_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // No inner top here, while clothes_out, pants_out, shoes, beard, hair,
                        // hand, head and accessory_04 are set, eight slots in all.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_29_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_09', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_30_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_31_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are filled: clothes_in, clothes_out, pants_out, shoes, hair,
                        // hand and head. hat, pants_in, beard, accessory, item and prop are ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_32_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_33_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_34_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Eight slots are set. There is a hat and both lower layers, but
                        // clothes_in is empty while clothes_out holds upper_outside_10. beard is
                        // npc_beard_07 with no hair value.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_35_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', 'npc_beard_07', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_36_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_08', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_37_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_06', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                        // Seven slots are set: hat_04, clothes_in, pants_in, shoes, beard_05, hand
                        // and head. clothes_out, pants_out, hair, accessory, item and prop are ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_38_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_02', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_39_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_08', 'npc_beard_06', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_40_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_41_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_42_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', 'npc_beard_10', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Eight slots are set. There is no inner top, but both lower layers, a
                        // beard and hair are filled. Its beard_03 and hair_M_03 pairing also
                        // appears in CharacterInfo_30_R.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_43_R', '', '', 'clothing_M_upper_outside_08', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_04', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_44_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_45_R', 'clothing_M_hat_04', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_46_R', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are set. Both lower layers are filled (lower_inside_01 with
                        // lower_outside_11), while the upper body has only the inner layer,
                        // upper_inside_05.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_47_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_48_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_07', 'npc_beard_06', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_49_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_50_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are set: hat_06, clothes_in, pants_in, shoes, beard_04, hand
                        // and head. There is no outer layer and no hair.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_51_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_52_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_53_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_54_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_55_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Six slots are filled: clothes_in, pants_in, shoes, hair, hand and head.
                        // hat, clothes_out, pants_out, beard, accessory, item and prop are all ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_56_R', '', 'clothing_M_upper_inside_03', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_57_R', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_58_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // This row fills ten of the thirteen slots. Only hat, item and prop are
                        // empty, while both upper layers, both lower layers, beard, hair and
                        // accessory_04 are set.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_59_R', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_04', 'clothing_M_shoes_04', 'npc_beard_05', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        // Nine slots are set: clothes_in, clothes_out, pants_in, shoes, beard_04,
                        // hair_M_01, hand, head and accessory_04. pants_out is empty because the
                        // lower body uses only the inner layer.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_60_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_61_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_62_R', '', 'clothing_M_upper_inside_01', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_02', 'npc_beard_05', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // No inner top and no lower inner layer. Seven slots are set: clothes_out,
                        // pants_out, shoes, beard, hair, hand and head.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_63_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_64_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_01', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_65_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_05', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_66_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Nine slots are set, combining hat_04 with both a beard and hair. Only
                        // pants_in, accessory, item and prop are ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_67_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_68_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_06', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_69_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_04', 'npc_beard_07', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_70_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_07', 'npc_beard_10', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are set: hat_05, clothes_in, pants_out, shoes, beard_08,
                        // hand and head. The outer top, inner pants and hair are empty.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_71_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_04', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_72_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_07', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_73_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_74_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_02', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_75_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // Seven slots are set: clothes_in, pants_out, shoes, beard_08, hair_M_04,
                        // hand and head. There is no hat, outer top, inner pants, accessory or
                        // item.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_76_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_08', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_77_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_08', 'npc_beard_05', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_78_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                        // Seven slots are set, with pants_in lower_inside_05 as the only lower
                        // layer and clothes_in upper_inside_08 as the only upper layer. Both beard
                        // and hair are present.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_79_R', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_07', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_80_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', 'npc_beard_11', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_81_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_02', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                        // This is the first row to use npc_M_hand_02 and npc_M_head_02. This row
                        // and the nine after it, through CharacterInfo_91_R, are the only ones
                        // that do. A query filtering on hand = 'npc_M_hand_02' therefore returns
                        // exactly these ten rows.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_82_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_07', '', '')");
                        // Seven slots are set, with the _02 hand and head values. beard, hair,
                        // hat, pants_in, accessory, item and prop are ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_83_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        // Only five slots are set: clothes_out, pants_out, shoes, hand and head.
                        // Each body part has only its outer layer. CharacterInfo_90_R has the same
                        // shape with different names.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_84_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_08', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_85_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_86_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_87_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        // A hat and accessory_03 with no inner top, the same arrangement as
                        // CharacterInfo_18_R but with the _02 hand and head values. Seven slots
                        // are filled.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_88_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_03', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_89_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        // Five slots are set, with the same shape as CharacterInfo_84_R: outer
                        // top, outer pants, shoes, hand and head. Everything else is ''.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_90_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_91_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_06', 'npc_beard_11', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_04', '', '')");
                        // This is the final row. CharacterInfo_211_1 is its own key, stored beside
                        // CharacterInfo_211. Its values equal that row's except hat, which is
                        // clothing_M_hat_09 here and '' there. It is the only row in the list that
                        // uses hat_09.
                        sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211_1', 'clothing_M_hat_09', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
            // SQLite treats END as a synonym for COMMIT, so all 113 rows written since begin
            // become visible and durable together at this point. This branch never reads or writes
            // DbInfo, so the stored version stays whatever it was before. Any error from the
            // commit itself is left to the helper, because the method has no handling of its own.
            sqlHelper.ExecuteNonQuery("end");
            }else
            {
               
                // The refresh runs in two cases. With no DbInfo table, the || short-circuits and
                // SelectAll is never called; nothing in this method creates DbInfo, so the rows
                // are rewritten on every call. With DbInfo present, the value of its first row is
                // parsed as an int and compared with GetVersion(). A stored "3" against a version
                // of 4 gives 3 < 4, so the rows are rewritten. A stored "4" against 4 skips the
                // whole block and opens no transaction. The first row must exist and hold an
                // integer in int range, or the [0] access or int.Parse throws.
                if(!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
                {
                // This is the same unwrap as in the first-creation branch. It is declared again
                // because the earlier variable is scoped to the other block of the if. It carries
                // the same precondition: a non-YxSqliteOrmHelper throws InvalidCastException here.
                var sqlHelper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // One transaction covers up to 226 statements: a read and a write for each of the
                // 113 IDs. Because the reads happen inside the same transaction, each EXISTS check
                // also sees any write made earlier in this block. A failure partway through leaves
                // the transaction open, the same way as in the first-creation branch.
                sqlHelper.ExecuteNonQuery("begin");
                // SQLite's EXISTS always returns one row with one column, holding 1 when a row
                // with this ID is present and 0 otherwise, so Rows[0][0] is always valid. The
                // (long) cast is an unboxing conversion, which in C# succeeds only when the boxed
                // value is exactly a long. A 0 sends control to the insert and a 1 to the update.
                // On a database seeded by the first-creation branch every ID already exists, so
                // each check returns 1.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_201')").Rows[0][0] == 0)
                {
                // This is reached only when the ID is absent, so REPLACE never meets a conflicting
                // row here and behaves as a plain insert. It covers IDs missing from an existing
                // table. The values match the CharacterInfo_201 row in the first-creation list.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_201', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_01', 'clothing_M_item_01', '')");
                }else
                {
                // Reached when the ID exists, this statement overwrites every listed column in
                // place. ID is set to the same value it is matched on, so the key does not change.
                // Unlike REPLACE, UPDATE keeps the row itself, so any column outside these
                // fourteen, if the mapping has one, keeps its value. If duplicate IDs are possible
                // under the mapping, the WHERE clause rewrites all of them at once.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_201', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_02', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_01', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_201'");
                }
                // Each ID gets its own existence check and its own write. The sequence of pairs
                // has to match the first-creation list. An ID added there but not here would be
                // seeded only on fresh databases. An ID missing from this branch is never
                // refreshed on existing ones.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_202')").Rows[0][0] == 0)
                {
                // Each character's values appear three times: the first-creation REPLACE, this
                // REPLACE and the UPDATE below. Changing one slot for a character means editing
                // all three strings identically. Otherwise freshly created and refreshed databases
                // end up with different contents for the same ID.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_202', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', 'clothing_M_item_01', '')");
                }else
                {
                // In UPDATE form each value sits beside its column name, unlike the REPLACE form,
                // where values are matched to columns by position alone. Here
                // pants_in='clothing_M_lower_inside_04' and pants_out='' agree with the positional
                // list in the REPLACE above. Comparing the two forms this way is the quickest
                // check that their values line up.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_202', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_202'");
                }
                // For CharacterInfo_203, the ID is written out three times: in the check string,
                // in the REPLACE value list and in the UPDATE WHERE clause. A typo in one of them
                // would not raise an error. Instead it would insert an extra row or update
                // nothing, depending on which string was wrong.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_203')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_203', 'clothing_M_hat_02', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                }else
                {
                // An UPDATE that matches no row succeeds in SQLite and changes nothing. If this
                // branch ran with a WHERE value that differs from the checked ID, the row would
                // silently keep its old contents.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_203', hat='clothing_M_hat_02', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_203'");
                }
                // The check matches the full ID string exactly. Under SQLite's default BINARY
                // collation, = on text is case-sensitive, so 'characterinfo_204' would not match
                // 'CharacterInfo_204'.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_204')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_204', 'clothing_M_hat_03', '', 'clothing_M_upper_outside_04', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                }else
                {
                // This UPDATE sets clothes_in='' and item=''. Whatever an existing row stored in
                // those slots is cleared rather than kept, because an empty literal in a SET
                // clause always overwrites.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_204', hat='clothing_M_hat_03', clothes_in='', clothes_out='clothing_M_upper_outside_04', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_204'");
                }
                // The outcome depends only on whether each ID is present. Whenever this branch
                // runs again, it finds every ID it inserted earlier and rewrites the same values,
                // so repeated runs converge on the same final contents.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_205')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_205', '', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_03', '')");
                }else
                {
                // beard='npc_beard_03' and hair='hair_M_05' are written here. This is the first ID
                // in the list whose row fills both of those slots, and the values agree with its
                // REPLACE line above.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_205', hat='', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_03', prop='' WHERE ID='CharacterInfo_205'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_206')").Rows[0][0] == 0)
                {
                // Counting ID as position one, accessory is position twelve and item is position
                // thirteen. In this value list those positions hold accessory_03 and item_04,
                // matching the accessory= and item= pairs in the UPDATE below.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_206', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_04', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_206', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_206'");
                }
                // This check and the next cover two IDs whose values differ only in clothes_out
                // and beard. Each ID is looked up on its own, so the insert-or-update choice is
                // made separately for each. One may be inserted while the other is updated in the
                // same run.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_207')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_207', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                }else
                {
                // All fourteen columns appear in the SET clause, including the unchanged ID.
                // Because every column is named, the UPDATE leaves the same column values as a
                // REPLACE would, while keeping the existing row.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_207', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='clothing_M_upper_outside_02', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_207'");
                }
                // Each EXISTS result is read once and then discarded. It is not cached, so nothing
                // carries over from one ID's check to the next.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_208')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_208', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_208', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_208'");
                }
                // The helper's ExecuteQuery is used both for the EXISTS read and for the writes.
                // Only the read's result is inspected. Whatever the write calls return is ignored,
                // so a write that affects zero rows goes unnoticed here.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_209')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_209', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_209', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_209'");
                }
                // For CharacterInfo_210 the insert and the update both leave hat, pants_in, beard,
                // accessory, item and prop empty. Seven slots carry names in either form.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_210')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_210', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_210', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_210'");
                }
                // CharacterInfo_211 is checked here, and CharacterInfo_211_1 only at the very end.
                // EXISTS compares whole strings, so the presence of one never satisfies the check
                // for the other.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_211')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_211', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_211'");
                }
                // Existing rows are rewritten without first comparing their stored values. Every
                // ID that exists is updated even when its contents are already identical, which is
                // harmless because the result is the same.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_212')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_212', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_05', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_212', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_11', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_05', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_212'");
                }
                // For CharacterInfo_213 the values leave clothes_in empty and set clothes_out
                // upper_outside_07 with accessory_06. The insert and the update store the same
                // eight non-empty and six empty columns.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_213')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_213', '', '', 'clothing_M_upper_outside_07', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_06', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_213', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_07', pants_in='', pants_out='clothing_M_lower_outside_05', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_06', item='', prop='' WHERE ID='CharacterInfo_213'");
                }
                // item='clothing_M_item_02' for CharacterInfo_214 is the only use of item_02 in
                // the list. The insert and update restate it alongside beard_10 and hair_M_03.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_214')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_214', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_02', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_214', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_02', prop='' WHERE ID='CharacterInfo_214'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_215')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_215', '', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_215', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_215'");
                }
                // For CharacterInfo_216, the REPLACE and the UPDATE name the same outer top
                // (upper_outside_03) and pants_out (lower_outside_02). These are the two slots in
                // which this ID differs from CharacterInfo_215.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_216')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_216', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_216', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_216'");
                }
                // CharacterInfo_217 shares its lower-body pattern with CharacterInfo_202:
                // lower_inside_04 with pants_out empty, plus accessory_05. The update here
                // restates all of those values, so neither row depends on the other.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_217')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_217', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_217', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_217'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_218')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_218', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_07', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_218', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_07', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_218'");
                }
                // For CharacterInfo_219, clothes_in is '' in both the insert and the update. Only
                // the outer top upper_outside_06 is stored for the upper body.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_219')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_219', '', '', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_219', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_05', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_219'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_220')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_220', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_220', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_02', item='', prop='' WHERE ID='CharacterInfo_220'");
                }
                // This is the last of the twenty-one checks for IDs 201 to 221. The next check
                // switches to the _R keys, in the same order as the first-creation list.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_221')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_221', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', 'clothing_M_item_03', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_221', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_02', item='clothing_M_item_03', prop='' WHERE ID='CharacterInfo_221'");
                }
                // From here the checks cover the _R keys in ascending order, 01_R through 91_R.
                // The zero padding is part of the stored string, so 'CharacterInfo_1_R' would not
                // match 'CharacterInfo_01_R'.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_01_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_01_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_01_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_01_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_02_R')").Rows[0][0] == 0)
                {
                // For CharacterInfo_02_R the insert fills seven slots: clothes_in, pants_out,
                // shoes, beard, hair, hand and head. hat, clothes_out, pants_in, accessory, item
                // and prop are ''.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_02_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_01', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_02_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_01', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_02_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_03_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_03_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_02', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_03_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_02', beard='npc_beard_09', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_03_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_04_R')").Rows[0][0] == 0)
                {
                // For CharacterInfo_04_R, beard npc_beard_04 is set and hair is ''. The two
                // columns are independent, and the update below writes hair='' explicitly so that
                // any earlier hair value is cleared.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_04_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_03', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_04_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_04_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_05_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_05_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_06', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_05_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_06', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_05_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_06_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_06_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_04', 'npc_beard_04', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_06_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_06_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_07_R')").Rows[0][0] == 0)
                {
                // For CharacterInfo_07_R both lower layers are set, pants_in lower_inside_01 and
                // pants_out lower_outside_10, with only the inner upper layer. Eight slots carry
                // names.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_07_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_07_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_06', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_07_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_08_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_08_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_07', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_08_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_07', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_08_R'");
                }
                // CharacterInfo_09_R combines hat_06 with both lower layers. Its insert and update
                // each list seven named slots and six empty ones.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_09_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_09_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_09_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_09_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_10_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_10_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                }else
                {
                // For CharacterInfo_10_R, pants_in='clothing_M_lower_inside_03' and pants_out=''
                // are written, with both upper layers and accessory_03 set.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_10_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_01', beard='', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_10_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_11_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_11_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_11_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_11_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_12_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_12_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_05', 'npc_beard_03', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_12_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_05', beard='npc_beard_03', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_12_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_13_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_13_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_13_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_02', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_13_R'");
                }
                // CharacterInfo_14_R fills nine slots, among them hat_05, both upper layers,
                // beard_11 and hair_M_03. Only pants_in, accessory, item and prop are ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_14_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_14_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_14_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_11', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_14_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_15_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_15_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_05', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_15_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_05', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_15_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_16_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_16_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_16_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_16_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_17_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_17_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_17_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_04', beard='', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_17_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_18_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_18_R', 'clothing_M_hat_07', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_18_R', hat='clothing_M_hat_07', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_18_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_19_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_19_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_19_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_06', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_19_R'");
                }
                // CharacterInfo_20_R stores exactly one layer per body part: clothes_out
                // upper_outside_10 on top and pants_in lower_inside_04 below. clothes_in and
                // pants_out are both ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_20_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_20_R', '', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_20_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_02', beard='', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_20_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_21_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_21_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_21_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_21_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_22_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_22_R', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_22_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_01', beard='', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_22_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_23_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_23_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_23_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_05', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_23_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_24_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_24_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_08', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_24_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_11', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_08', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_24_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_25_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_25_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_25_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_01', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_25_R'");
                }
                // CharacterInfo_26_R is the first _R key whose item slot holds a value, item_01.
                // The only other _R key with an item is CharacterInfo_33_R.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_26_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_26_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_26_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_26_R'");
                }
                // CharacterInfo_27_R fills nine slots: hat_04, both upper layers, both lower
                // layers, shoes, beard_06, hand and head. Only hair, accessory, item and prop are
                // ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_27_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_27_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_03', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_27_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_05', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_04', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_27_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_28_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_28_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_28_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='npc_beard_09', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_28_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_29_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_29_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_09', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_29_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_06', beard='npc_beard_09', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_29_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_30_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_30_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_30_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_30_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_31_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_31_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_31_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_04', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_31_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_32_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_32_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_32_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_32_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_33_R')").Rows[0][0] == 0)
                {
                // CharacterInfo_33_R stores item_01 together with beard_03 and hair_M_02. No other
                // _R row apart from CharacterInfo_26_R sets item.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_33_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_33_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_33_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_34_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_34_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_34_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_02', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_01', beard='npc_beard_10', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_34_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_35_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_35_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', 'npc_beard_07', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_35_R', hat='clothing_M_hat_06', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_08', beard='npc_beard_07', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_35_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_36_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_36_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_08', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_36_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_08', beard='npc_beard_07', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_36_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_37_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_37_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_06', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_37_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_06', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_37_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_38_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_38_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_02', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_38_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_02', beard='npc_beard_05', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_38_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_39_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_39_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_08', 'npc_beard_06', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_39_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_08', beard='npc_beard_06', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_39_R'");
                }
                // CharacterInfo_40_R fills nine slots, among them hat_05 and all four clothing
                // layers. hair, accessory, item and prop are ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_40_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_40_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_40_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_06', beard='npc_beard_03', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_40_R'");
                }
                // CharacterInfo_41_R uses pants_out lower_outside_11, the first row in the list to
                // name that value, alongside hat_07 and all four clothing layers.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_41_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_41_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_41_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_41_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_42_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_42_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', 'npc_beard_10', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_42_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_10', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_42_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_43_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_43_R', '', '', 'clothing_M_upper_outside_08', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_04', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_43_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_04', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_43_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_44_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_44_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_44_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_44_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_45_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_45_R', 'clothing_M_hat_04', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_45_R', hat='clothing_M_hat_04', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_45_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_46_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_46_R', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_46_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_06', beard='npc_beard_10', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_46_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_47_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_47_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_47_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_07', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_47_R'");
                }
                // For CharacterInfo_48_R the stored values include beard_06 and hair_M_05 with
                // both upper layers and lower_outside_09. Eight slots are named in both forms.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_48_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_48_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_07', 'npc_beard_06', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_48_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_07', beard='npc_beard_06', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_48_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_49_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_49_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_49_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_03', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_03', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_49_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_50_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_50_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_50_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_06', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_50_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_51_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_51_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_51_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_51_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_52_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_52_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_52_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='npc_beard_07', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_52_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_53_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_53_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_53_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_53_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_54_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_54_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_54_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_05', beard='npc_beard_11', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_54_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_55_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_55_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_55_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_02', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_55_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_56_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_56_R', '', 'clothing_M_upper_inside_03', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_56_R', hat='', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_56_R'");
                }
                // CharacterInfo_57_R sets only five slots: clothes_in, pants_in, shoes, hand and
                // head. The update writes '' into the other eight columns, so any earlier values
                // there are cleared.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_57_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_57_R', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_57_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_57_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_58_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_58_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_58_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_03', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_58_R'");
                }
                // CharacterInfo_59_R fills ten of the thirteen slots, leaving only hat, item and
                // prop empty. Its UPDATE therefore writes the most non-empty values of the _R rows
                // checked so far.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_59_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_59_R', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_04', 'clothing_M_shoes_04', 'npc_beard_05', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_59_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_05', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_04', beard='npc_beard_05', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_59_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_60_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_60_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_60_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_60_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_61_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_61_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_61_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_05', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_61_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_62_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_62_R', '', 'clothing_M_upper_inside_01', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_02', 'npc_beard_05', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_62_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_02', beard='npc_beard_05', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_62_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_63_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_63_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_63_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_63_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_64_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_64_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_01', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_64_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_01', beard='npc_beard_09', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_64_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_65_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_65_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_05', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_65_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_05', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_65_R'");
                }
                // CharacterInfo_66_R fills eight slots: hat_04, clothes_in, both lower layers,
                // shoes, beard_08, hand and head. clothes_out and hair are ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_66_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_66_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_66_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_07', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_66_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_67_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_67_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_67_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_67_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_68_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_68_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_06', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_68_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_06', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_68_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_69_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_69_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_04', 'npc_beard_07', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_69_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_07', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_69_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_70_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_70_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_07', 'npc_beard_10', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_70_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_07', beard='npc_beard_10', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_70_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_71_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_71_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_04', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_71_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_05', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_71_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_72_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_72_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_07', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_72_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_07', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_72_R'");
                }
                // CharacterInfo_73_R fills nine slots: both upper layers, both lower layers,
                // shoes, beard_11, hair_M_03, hand and head, with no hat or accessory.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_73_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_73_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_73_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_11', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_73_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_74_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_74_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_02', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_74_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_02', beard='npc_beard_09', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_74_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_75_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_75_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_75_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_05', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_75_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_76_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_76_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_08', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_76_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='npc_beard_08', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_76_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_77_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_77_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_08', 'npc_beard_05', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_77_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_08', beard='npc_beard_05', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_77_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_78_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_78_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_78_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_78_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_79_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_79_R', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_07', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_79_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_07', beard='npc_beard_09', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_79_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_80_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_80_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', 'npc_beard_11', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_80_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_07', beard='npc_beard_11', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_80_R'");
                }
                // CharacterInfo_81_R uses beard npc_beard_02 with hair_M_05. It is the last row
                // checked with the _01 hand and head values before the ten _02 rows.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_81_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_81_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_02', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_81_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_06', beard='npc_beard_02', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_81_R'");
                }
                // From this check through CharacterInfo_91_R, the written hand and head values
                // switch to npc_M_hand_02 and npc_M_head_02. An existing row for these IDs that
                // held the _01 values would have them replaced by this update.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_82_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_82_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_07', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_82_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_82_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_83_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_83_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_83_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_83_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_84_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_84_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_08', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_84_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_84_R'");
                }
                // CharacterInfo_85_R sets five slots: clothes_in, pants_out, shoes and the _02
                // hand and head. hat, clothes_out, pants_in, beard, hair, accessory, item and prop
                // are ''.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_85_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_85_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_85_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_85_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_86_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_86_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_86_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_86_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_87_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_87_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_87_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_02', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_87_R'");
                }
                // For CharacterInfo_88_R the insert and update both carry hat_06 and accessory_03
                // with no inner top, plus the _02 hand and head.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_88_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_88_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_03', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_88_R', hat='clothing_M_hat_06', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_88_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_89_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_89_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_89_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_03', beard='', hair='hair_M_07', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_89_R'");
                }
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_90_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_90_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_90_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_90_R'");
                }
                // CharacterInfo_91_R is the last _R key. It combines the _02 hand and head with
                // beard_11 and accessory_04, and it is the only one of the ten _02 rows with a
                // beard.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_91_R')").Rows[0][0] == 0)
                {
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_91_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_06', 'npc_beard_11', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_04', '', '')");
                }else
                {
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_91_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_06', beard='npc_beard_11', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_91_R'");
                }
                // The final check targets CharacterInfo_211_1, the one ID whose suffix follows
                // neither the three-digit nor the _R pattern. Its exact string must match in all
                // three places below.
                if((long)sqlHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_211_1')").Rows[0][0] == 0)
                {
                // When CharacterInfo_211_1 is missing, this insert adds it with hat_09. All other
                // values match CharacterInfo_211, which was handled earlier in this branch.
                sqlHelper.ExecuteQuery("REPLACE INTO CharacterInfo(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211_1', 'clothing_M_hat_09', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                }else
                {
                // This UPDATE restates every column for CharacterInfo_211_1. That includes
                // hat='clothing_M_hat_09', the one slot that separates it from CharacterInfo_211.
                sqlHelper.ExecuteQuery("UPDATE CharacterInfo SET ID='CharacterInfo_211_1', hat='clothing_M_hat_09', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_211_1'");
                }
                // Closes the refresh transaction with END, committing every insert and update from
                // this branch at once. It is reached only when the version test passed; when the
                // test fails, neither begin nor end is sent.
                sqlHelper.ExecuteNonQuery("end");
                }
            }
        }
    }



}
