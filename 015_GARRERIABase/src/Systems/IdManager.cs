/*
 * Loads three configuration tables from the database into hashtables at construction time and uses
 * them to build and check segmented identifiers for a table. Each identifier is split into
 * numbered segments. Segment lengths come from the detail table, falling back to the table's whole
 * id length. Each segment's configured value and optional flag come from the validation table,
 * keyed by table, the current user's organization ID and segment number. BuildCode walks the
 * segments in order and returns a string, while Validate and both ValidateDelete overloads walk
 * the same segments over a finished value and throw a GARRERIAException carrying the 1-based
 * segment number on the first mismatch. Both constructors call Init, so the cache reflects the
 * database only as of construction.
 */
using System;
using System.Data;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using App.Input;

namespace GARRERIA.Base.Systems
{
    public class IdManager
    {
        /// <summary>
        /// Owning application context. It supplies DbMain to Init and TableManager/UserInfo to
        /// building and validation. It stays null after the Database constructor until GARRERIAMain
        /// is set.
        /// </summary>
        private GARRERIAMainBase AppContext;
        /// <summary>
        /// Database read by Init only when AppContext is null at construction time.
        /// </summary>
        private Database database;
        /// <summary>
        /// Keyed by table + separator + group. Each value is an object[2] whose slot 1 holds the
        /// trimmed string that GetStringValue returns wrapped; slot 0 is always null.
        /// </summary>
        private Hashtable MTInfotable;
        /// <summary>
        /// Keyed by table + separator + segment number. Slot 1 holds the segment length as an int,
        /// read by GetSegmentLength; slot 0 is always null.
        /// </summary>
        private Hashtable MTDetailtable;
        /// <summary>
        /// Keyed by table + separator + a second column matched against the YY argument + separator
        /// + segment number. Slot 0 holds the configured segment value and slot 1 an Int16 flag
        /// that IsSegmentOptional turns into a bool.
        /// </summary>
        private Hashtable MTValiTable;
        /// <summary>
        /// Filler unit that BuildCode appends once per position of a segment it leaves open.
        /// </summary>
        private string strGroup = PackedStringTable.ReadPackedString(7844);

        /// <summary>
        /// Sets AppContext before Init so that Init reads from AppContext.DbMain; the database
        /// field stays null on this path.
        /// </summary>
        internal IdManager(GARRERIAMainBase ftsmain)
        {
            AppContext = ftsmain;
            MTInfotable = new Hashtable();
            MTDetailtable = new Hashtable();
            MTValiTable = new Hashtable();
            Init();
        }

        /// <summary>
        /// Leaves AppContext null, so Init falls back to the given database. GARRERIAMain must be
        /// set before BuildCode, Validate or ValidateDelete is called, because they use
        /// AppContext.TableManager and AppContext.UserInfo.
        /// </summary>
        public IdManager(Database database)
        {
            // Assigns the field before Init, because Init reads it whenever AppContext is null.
            this.database = database;
            MTInfotable = new Hashtable();
            MTDetailtable = new Hashtable();
            MTValiTable = new Hashtable();
            Init();
        }

        /// <summary>
        /// Write-only, and the only way to supply a context after the Database constructor. Setting
        /// it does not rerun Init, so the cached tables still come from the database given at
        /// construction.
        /// </summary>
        public GARRERIAMainBase GARRERIAMain
        {
            set
            {
                AppContext = value;
            }
        }

        /// <summary>
        /// Shorthand for GetStringValue with the same arguments.
        /// </summary>
        internal string this[string table, string group]
        {
            get { return GetStringValue(table, group); }
        }

        /// <summary>
        /// 根据表名得到表标志字段
        /// </summary>
        internal string GetStringValue(string table, string group)
        {
            // The table name is upper-cased here, but Init stores keys only trimmed, so a row
            // matches only if its stored table name is already upper case. On a hit the stored
            // string is wrapped between two fixed strings; on a miss a fixed fallback string is
            // returned rather than null.
            object[] objarr = (object[])MTInfotable[table.ToUpper() + PackedStringTable.ReadPackedString(2762) + group];
            if (objarr != null)
            {
                return PackedStringTable.ReadPackedString(6863) + objarr[1].ToString() + PackedStringTable.ReadPackedString(6868);
            }
            else
            {
                return PackedStringTable.ReadPackedString(6873);
            }
        }

        /// <summary>
        /// 根据表名得到表标识符长度
        /// </summary>
        internal int GetSegmentLength(string table, int group)
        {
            // A segment with no detail row is treated as spanning the table's whole id length, and
            // that fallback needs AppContext to be set.
            object[] objarr = (object[])MTDetailtable[table.ToUpper() + PackedStringTable.ReadPackedString(2762) + group.ToString()];
            if (objarr != null)
            {
                return Convert.ToInt32(objarr[1]);
            }
            else
            {
                return AppContext.TableManager.GetIdLength(table);
            }
        }

        internal int GetTotalLength(string table, int group)
        {
            // Sums the lengths of segments 1 through group-1, giving the width of everything
            // before the given segment. For example, with lengths 2, 3 and 4 and group 3 it
            // returns 5; any group of 1 or less returns 0. Prefix gaps are not counted.
            int sum = 0;
            for (int i = 1; i < group; i += 1)
            {
                sum = sum + GetSegmentLength(table, i);
            }
            return sum;
        }

        /// <summary>
        /// 从IDTable YY根据校验分支查此段内容
        /// </summary>
        internal string GetSegmentValue(string table, string YY, int group)
        {
            // Keys[5] is left null and string.Concat treats null elements as empty, so the key is
            // table + separator + YY + separator + group, the same shape Init builds. A missing
            // entry yields string.Empty, which callers read as no configured value for the
            // segment.
            Hashtable myTable = MTValiTable;
            string[] Keys = new string[6];
            Keys[0] = table.ToUpper();
            Keys[1] = PackedStringTable.ReadPackedString(2762);
            Keys[2] = YY;
            Keys[3] = PackedStringTable.ReadPackedString(2762);
            Keys[4] = group.ToString();
            object[] objarr = (object[])myTable[string.Concat(Keys)];
            if (objarr != null)
            {
                return objarr[0].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 从IDTable YY根据校验分支查此段内容
        /// </summary>
        internal bool IsSegmentOptional(string table, string YY, int group)
        {
            // Builds the same key as GetSegmentValue. The stored Int16 converts to true for any
            // nonzero value, and a segment with no validation row counts as optional.
            Hashtable myTable = MTValiTable;
            string[] Keys = new string[6];
            Keys[0] = table.ToUpper();
            Keys[1] = PackedStringTable.ReadPackedString(2762);
            Keys[2] = YY;
            Keys[3] = PackedStringTable.ReadPackedString(2762);
            Keys[4] = group.ToString();
            object[] objarr = (object[])myTable[string.Concat(Keys)];
            if (objarr != null)
            {
                return Convert.ToBoolean(objarr[1]);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 把所有的配置放入Hashtable
        /// </summary>
        private void Init()
        {
            //表编码
            MTInfotable.Clear();
            // The context database takes precedence; otherwise the one passed to the public
            // constructor is used, so one of the two must be non-null.
            Database dbMain;
            if (AppContext != null)
            {
                dbMain = AppContext.DbMain;
            }
            else
            {
                dbMain = database;
            }
            // Working mode B or a development database streams rows through a data reader that the
            // using block closes. Other modes load the whole result into a named DataTable first.
            // Both branches build identical keys and values.
            if (dbMain.WorkingMode == WorkingMode.B || dbMain.IsDev == true)
            {
                using (IDataReader dataReader = dbMain.ExecuteReader(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(6888))))
                {
                    while (dataReader.Read())
                    {
                        // Hashtable.Add throws ArgumentException on a duplicate key, so two rows
                        // that trim to the same table and group stop construction.
                        MTInfotable.Add(
                            dataReader[PackedStringTable.ReadPackedString(1843)].ToString().Trim() + PackedStringTable.ReadPackedString(2762) + dataReader[PackedStringTable.ReadPackedString(7032)].ToString().Trim(),
                            new object[2] { null, dataReader[PackedStringTable.ReadPackedString(7063)].ToString().Trim() });
                    }
                }
            }
            else
            {
                foreach (DataRow dataRow in dbMain.LoadDataTable(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(6888)), PackedStringTable.ReadPackedString(7100)).Rows)
                {
                    MTInfotable.Add(
                        dataRow[PackedStringTable.ReadPackedString(1843)].ToString().Trim() + PackedStringTable.ReadPackedString(2762) + dataRow[PackedStringTable.ReadPackedString(7032)].ToString().Trim(),
                        new object[2] { null, dataRow[PackedStringTable.ReadPackedString(7063)].ToString().Trim() });
                }
            }
            //配置信息
            MTDetailtable.Clear();
            // Segment lengths go through Convert.ToInt32, so a DBNull in the length column throws
            // instead of defaulting.
            if (dbMain.WorkingMode == WorkingMode.B || dbMain.IsDev == true)
            {
                using (IDataReader dataReader = dbMain.ExecuteReader(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(7121))))
                {
                    while (dataReader.Read())
                    {
                        MTDetailtable.Add(
                            dataReader[PackedStringTable.ReadPackedString(1843)].ToString().Trim() + PackedStringTable.ReadPackedString(2762) + dataReader[PackedStringTable.ReadPackedString(7234)].ToString().Trim(),
                            new object[2] { null, Convert.ToInt32(dataReader[PackedStringTable.ReadPackedString(7249)]) });
                    }
                }
            }
            else
            {
                foreach (DataRow dataRow in dbMain.LoadDataTable(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(7121)), PackedStringTable.ReadPackedString(7272)).Rows)
                {
                    MTDetailtable.Add(
                        dataRow[PackedStringTable.ReadPackedString(1843)].ToString().Trim() + PackedStringTable.ReadPackedString(2762) + dataRow[PackedStringTable.ReadPackedString(7234)].ToString().Trim(),
                        new object[2] { null, Convert.ToInt32(dataRow[PackedStringTable.ReadPackedString(7249)]) });
                }
            }
            //生成信息
            MTValiTable.Clear();
            // The three-part key lets one segment carry a different configured value for each
            // value of the middle column. The flag goes through Convert.ToInt16, which also throws
            // on DBNull.
            if (dbMain.WorkingMode == WorkingMode.B || dbMain.IsDev == true)
            {
                using (IDataReader dataReader = dbMain.ExecuteReader(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(7293))))
                {
                    while (dataReader.Read())
                    {
                        MTValiTable.Add(
                            string.Concat(
                            dataReader[PackedStringTable.ReadPackedString(1843)].ToString().Trim()
                            , PackedStringTable.ReadPackedString(2762)
                            , dataReader[PackedStringTable.ReadPackedString(7032)].ToString().Trim()
                            , PackedStringTable.ReadPackedString(2762)
                            , dataReader[PackedStringTable.ReadPackedString(7234)].ToString().Trim()),
                            new object[2] {
                                dataReader[PackedStringTable.ReadPackedString(7477)].ToString().Trim() //分支值
                                , Convert.ToInt16(dataReader[PackedStringTable.ReadPackedString(7504)]) });
                    }
                }
            }
            else
            {
                foreach (DataRow dataRow in dbMain.LoadDataTable(dbMain.GetSqlStringCommand(PackedStringTable.ReadPackedString(7293)), PackedStringTable.ReadPackedString(7535)).Rows)
                {
                    MTValiTable.Add(
                        string.Concat(
                        dataRow[PackedStringTable.ReadPackedString(1843)].ToString().Trim(),
                        PackedStringTable.ReadPackedString(2762),
                        dataRow[PackedStringTable.ReadPackedString(7032)].ToString().Trim(),
                        PackedStringTable.ReadPackedString(2762),
                        dataRow[PackedStringTable.ReadPackedString(7234)].ToString().Trim()),
                        new object[2] { 
                            dataRow[PackedStringTable.ReadPackedString(7477)].ToString().Trim() //分支值
                            , Convert.ToInt16(dataRow[PackedStringTable.ReadPackedString(7504)]) });
                }
            }
        }

        /// <summary>
        /// 标识符自动生成
        /// </summary>
        internal string BuildCode(DataTable datatable, string tablename)
        {
            // Tables with an id width of 1 or less are not segmented and get an empty code.
            if (AppContext.TableManager.GetIdWidth(tablename) > 1)
            {
                // Checks the configuration first. The segment lengths, plus one position per gap
                // between segments when there is a prefix, must equal the id length. For example,
                // width 3 with lengths 2, 3 and 4 and a prefix gives 9 + 2 = 11, so GetIdLength
                // must be 11 or the method throws.
                int sum = 0;
                for (int groupCount = 1; groupCount <= AppContext.TableManager.GetIdWidth(tablename); groupCount += 1)
                {
                    sum = sum + GetSegmentLength(tablename, groupCount);
                }
                if (AppContext.TableManager.GetIdPrefix(tablename) != string.Empty)
                {
                    sum = sum + AppContext.TableManager.GetIdWidth(tablename) - 1;
                }

                if (sum == AppContext.TableManager.GetIdLength(tablename))
                {
                    // basevalue accumulates the result. length is the start position, in existing
                    // key values, of the current segment; offset is the running sum of segment
                    // lengths starting from 1; realoffset is the 1-based segment number.
                    string basevalue = string.Empty;
                    string basevalueoffset = AppContext.TableManager.GetIdPrefix(tablename);
                    int length = 1;
                    int offset = 1;
                    int realoffset = 1;
                    while (realoffset <= AppContext.TableManager.GetIdWidth(tablename))
                    {
                        // The prefix, wrapped in two fixed strings, is inserted between segments
                        // and never before the first one. With no prefix, segments are
                        // concatenated directly.
                        if (basevalue != string.Empty)
                        {
                            if (basevalueoffset != string.Empty)
                            {
                                basevalue = basevalue + PackedStringTable.ReadPackedString(7558) + basevalueoffset + PackedStringTable.ReadPackedString(7561);
                            }
                        }

                        // A configured value for the user's organization must have exactly the
                        // segment's length, or the build throws with the table's message.
                        string nextvalue = GetSegmentValue(tablename, AppContext.UserInfo.OrganizationID, realoffset);
                        if (nextvalue != string.Empty)
                        {
                            if (nextvalue.Length == GetSegmentLength(tablename, realoffset))
                            {
                                basevalue = basevalue + nextvalue;
                            }
                            else
                            {
                                throw new GARRERIAException(PackedStringTable.ReadPackedString(7564), AppContext.TableManager.GetTableMessage(tablename));
                            }
                        }
                        else
                        {
                            // Without a configured value, an optional segment is filled with
                            // strGroup repeated once per position.
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, realoffset) == true)
                            {
                                int subCurrent = 0;
                                while (subCurrent < GetSegmentLength(tablename, realoffset))
                                {
                                    basevalue = basevalue + strGroup;
                                    subCurrent = subCurrent + 1;
                                }
                            }
                            else
                            {
                                // A required segment without a configured value takes the distinct
                                // values already present at this position in the rows' key column,
                                // wrapped in two fixed strings. If no row contributes a value, it
                                // falls back to filler like an optional segment.
                                string codeselect = DropRepeat(datatable, AppContext.TableManager.GetKeyColumn(tablename), length, GetSegmentLength(tablename, realoffset));
                                if (codeselect != string.Empty)
                                {
                                    basevalue = basevalue + PackedStringTable.ReadPackedString(511) + codeselect + PackedStringTable.ReadPackedString(535);
                                }
                                else
                                {
                                    int subCurrent = 0;
                                    while (subCurrent < GetSegmentLength(tablename, realoffset))
                                    {
                                        basevalue = basevalue + strGroup;
                                        subCurrent = subCurrent + 1;
                                    }
                                }
                            }
                        }

                        // Advances to the next segment's start. With lengths 2, 3 and 4 and a
                        // prefix, the starts are 1, 3 and 7; without a prefix they are 1, 3 and 6.
                        // Every walk starts at 1, so position 0 of a key value is never read as
                        // part of a segment.
                        offset = offset + GetSegmentLength(tablename, realoffset);
                        if (basevalueoffset != string.Empty)
                        {
                            length = offset + realoffset - 1;
                        }
                        else
                        {
                            length = offset;
                        }

                        realoffset = realoffset + 1;
                    }
                    return basevalue;
                }
                else
                {
                    throw new GARRERIAException(PackedStringTable.ReadPackedString(7625), AppContext.TableManager.GetTableMessage(tablename));
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 分组标识字段去重
        /// </summary>
        private string DropRepeat(DataTable datatable, string colname, int offset, int length)
        {
            // Collects each distinct substring at offset/length of the column across rows not
            // marked Deleted. Substring throws ArgumentOutOfRangeException if a value is too
            // short. Hashtable key order is unspecified, so the order of the joined list is not
            // stable.
            Hashtable hstable = new Hashtable();
            foreach (DataRow dataRow in datatable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    string newvalue = dataRow[colname].ToString().Substring(offset, length);
                    if (hstable.ContainsKey(newvalue) == false)
                    {
                        hstable.Add(newvalue, newvalue);
                    }
                }
            }

            // Each value is preceded by the same separator string, and Substring(2) then drops the
            // first two characters of the joined result. A table with no rows, or only deleted
            // rows, yields string.Empty.
            string basevalue = string.Empty;
            foreach (object key in hstable.Keys)
            {
                basevalue = basevalue + PackedStringTable.ReadPackedString(7684) + key.ToString();
            }

            if (basevalue != string.Empty)
            {
                return basevalue.Substring(2);
            }
            else
            {
                return basevalue;
            }
        }

        /// <summary>
        /// 检查生成的标识符是否符合规则
        /// </summary>
        public void Validate(DataTable datatable, string tablename, string value)
        {
            // Gated the same way as BuildCode, so single-segment tables pass with no checks. The
            // trimmed value must have exactly the id length, otherwise a GARRERIAException is
            // thrown before any segment is examined.
            if (AppContext.TableManager.GetIdWidth(tablename) > 1)
            {
                if (AppContext.TableManager.GetIdLength(tablename) == value.Trim().Length)
                {
                    // Same position bookkeeping as BuildCode: wrap sums segment lengths starting
                    // from 1, length is the current segment's start in value, and index is the
                    // 1-based segment number.
                    string offset = AppContext.TableManager.GetIdPrefix(tablename);
                    int length = 1;
                    int wrap = 1;
                    int index = 1;
                    while (index <= AppContext.TableManager.GetIdWidth(tablename))
                    {
                        // A configured value is compared only when the segment is required; an
                        // optional segment that has a configured value is not checked at all.
                        string nextvalue = GetSegmentValue(tablename, AppContext.UserInfo.OrganizationID, index);
                        if (nextvalue != string.Empty)
                        {
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == false)
                            {
                                if (nextvalue != value.Substring(length, GetSegmentLength(tablename, index)))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7687);
                                    // The exception carries the 1-based number of the failing
                                    // segment, which callers can use to point at the wrong part.
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                        }
                        else
                        {
                            // With no configured value, an optional segment's span must survive
                            // Trim unchanged, so it may not begin or end with whitespace.
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == true)
                            {
                                if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7744);
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                            else
                            {
                                // For a required segment with no configured value, the distinct
                                // existing values at this position are joined and the separator is
                                // appended. When that string is non-empty, the segment wrapped in
                                // separators is searched for the configured value; otherwise the
                                // same whitespace check as for optional segments applies.
                                if (DropRepeat(datatable, AppContext.TableManager.GetKeyColumn(tablename), length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684) != string.Empty)
                                {
                                    if ((PackedStringTable.ReadPackedString(7684) + value.Substring(length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684)).IndexOf(nextvalue) < 0)
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7687);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                                else
                                {
                                    if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7744);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                            }
                        }

                        // Substring at the next start throws ArgumentOutOfRangeException if the
                        // configured starts run past the end of value.
                        wrap = wrap + GetSegmentLength(tablename, index);
                        if (offset != string.Empty)
                        {
                            length = wrap + index - 1;
                        }
                        else
                        {
                            length = wrap;
                        }

                        index = index + 1;
                    }
                }
                else
                {
                    throw new GARRERIAException(PackedStringTable.ReadPackedString(7803));
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 检查生成的标识符是否符合删除规则
        /// </summary>
        public void ValidateDelete(DataTable datatable, string tablename, string value)
        {
            // Applies Validate's per-segment rules to a value about to be deleted. Unlike
            // Validate, a trimmed length that differs from the id length is not an error here: the
            // method returns without checking any segment.
            if (AppContext.TableManager.GetIdWidth(tablename) > 1)
            {
                if (AppContext.TableManager.GetIdLength(tablename) == value.Trim().Length)
                {
                    string offset = AppContext.TableManager.GetIdPrefix(tablename);
                    int length = 1;
                    int wrap = 1;
                    int index = 1;
                    while (index <= AppContext.TableManager.GetIdWidth(tablename))
                    {
                        // The checks and position bookkeeping below match Validate, including the
                        // error codes and the segment number passed to GARRERIAException.
                        string nextvalue = GetSegmentValue(tablename, AppContext.UserInfo.OrganizationID, index);

                        if (nextvalue != string.Empty)
                        {
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == false)
                            {
                                if (nextvalue != value.Substring(length, GetSegmentLength(tablename, index)))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7687);
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                        }
                        else
                        {
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == true)
                            {
                                if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7744);
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                            else
                            {
                                // The distinct existing values come from every non-deleted row of
                                // the table, as in Validate.
                                if (DropRepeat(datatable, AppContext.TableManager.GetKeyColumn(tablename), length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684) != string.Empty)
                                {
                                    if ((PackedStringTable.ReadPackedString(7684) + value.Substring(length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684)).IndexOf(nextvalue) < 0)
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7687);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                                else
                                {
                                    if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7744);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                            }
                        }

                        wrap = wrap + GetSegmentLength(tablename, index);
                        if (offset != string.Empty)
                        {
                            length = wrap + index - 1;
                        }
                        else
                        {
                            length = wrap;
                        }

                        index = index + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 检查生成的标识符是否符合删除规则
        /// </summary>
        public void ValidateDelete(DataRow row, string tablename, string value)
        {
            // Same as the DataTable overload, except the existing values come from this single row
            // only. If the row is marked Deleted, DropRepeat yields an empty list for it.
            if (AppContext.TableManager.GetIdWidth(tablename) > 1)
            {
                if (AppContext.TableManager.GetIdLength(tablename) == value.Trim().Length)
                {
                    string offset = AppContext.TableManager.GetIdPrefix(tablename);
                    int length = 1;
                    int wrap = 1;
                    int index = 1;
                    while (index <= AppContext.TableManager.GetIdWidth(tablename))
                    {
                        string nextvalue = GetSegmentValue(tablename, AppContext.UserInfo.OrganizationID, index);

                        if (nextvalue != string.Empty)
                        {
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == false)
                            {
                                if (nextvalue != value.Substring(length, GetSegmentLength(tablename, index)))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7687);
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                        }
                        else
                        {
                            if (IsSegmentOptional(tablename, AppContext.UserInfo.OrganizationID, index) == true)
                            {
                                if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                {
                                    string bugCode = PackedStringTable.ReadPackedString(7744);
                                    throw new GARRERIAException(bugCode, index);
                                }
                            }
                            else
                            {
                                // Only this row's key column is read, at the current segment's
                                // start and length.
                                if (DropRepeat(row, AppContext.TableManager.GetKeyColumn(tablename), length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684) != string.Empty)
                                {
                                    if ((PackedStringTable.ReadPackedString(7684) + value.Substring(length, GetSegmentLength(tablename, index)) + PackedStringTable.ReadPackedString(7684)).IndexOf(nextvalue) < 0)
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7687);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                                else
                                {
                                    if (value.Substring(length, GetSegmentLength(tablename, index)).Trim().Length != GetSegmentLength(tablename, index))
                                    {
                                        string bugCode = PackedStringTable.ReadPackedString(7744);
                                        throw new GARRERIAException(bugCode, index);
                                    }
                                }
                            }
                        }

                        wrap = wrap + GetSegmentLength(tablename, index);
                        if (offset != string.Empty)
                        {
                            length = wrap + index - 1;
                        }
                        else
                        {
                            length = wrap;
                        }

                        index = index + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 分组标识字段去重
        /// </summary>
        private string DropRepeat(DataRow row, string colname, int offset, int length)
        {
            // Single-row variant of DropRepeat. It returns at most one value, drops the first two
            // characters of the separated string as the table version does, and returns
            // string.Empty for a deleted row.
            Hashtable hstable = new Hashtable();
            if (row.RowState != DataRowState.Deleted)
            {
                string newvalue = row[colname].ToString().Substring(offset, length);
                if (hstable.ContainsKey(newvalue) == false)
                {
                    hstable.Add(newvalue, newvalue);
                }
            }

            string basevalue = string.Empty;
            foreach (object key in hstable.Keys)
            {
                basevalue = basevalue + PackedStringTable.ReadPackedString(7684) + key.ToString();
            }

            if (basevalue != string.Empty)
            {
                return basevalue.Substring(2);
            }
            else
            {
                return basevalue;
            }
        }
    }
}
