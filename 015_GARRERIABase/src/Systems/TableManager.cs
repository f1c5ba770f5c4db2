/*
 * Keeps a per-table metadata cache, filled from the database when the object is built, and answers
 * key-column, ID-width, prefix and ID-generation questions from it. Query methods build SQL text
 * from a table name, an optional filter and the current organization's scope string, load the rows
 * into a DataTable, and set that table's primary key from the cached key column so callers can use
 * Rows.Find. GenerateNewId combines cached settings, per-position segment values from the ID
 * manager and a counter into a new key. Lookups upper-case the table name before reading the
 * cache.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using App.Input;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
    public partial class TableManager
    {
        /// <summary>
        /// Supplies the main database, resource manager, ID manager, user info and language. It is
        /// null when the public constructor is used, until the GARRERIAMain setter assigns it; most
        /// methods dereference it.
        /// </summary>
        private GARRERIAMainBase AppContext;
        /// <summary>
        /// Read only by LoadTableDefinitions, and only when AppContext is null.
        /// </summary>
        private Database database;

        /// <summary>
        /// 表信息数据
        /// </summary>
        private Hashtable TableMessage;

        /// <summary>
        /// AppContext is assigned before LoadTableDefinitions runs, so the cache is read through
        /// AppContext.DbMain rather than the database field.
        /// </summary>
        internal TableManager(GARRERIAMainBase ftsmain)
        {
            AppContext = ftsmain;
            TableMessage = new Hashtable();
            LoadTableDefinitions();
        }

        /// <summary>
        /// TableManager构造函数
        /// </summary>
        /// <param name="database">指定数据库</param>
        public TableManager(Database database)
        {
            // The field must be set before LoadTableDefinitions is called, because with AppContext
            // still null that method falls back to this database.
            this.database = database;
            TableMessage = new Hashtable();
            LoadTableDefinitions();
        }

        /// <summary>
        /// 设置工具基础信息类
        /// </summary>
        public GARRERIAMainBase GARRERIAMain
        {
            // Write-only; assigning a context later does not reload the cached metadata, which
            // stays as read at construction.
            set { AppContext = value; }
        }

        /// <summary>
        /// 获取数据表中文名称
        /// </summary>
        /// <param name="tablename">数据表英文名称</param>
        /// <returns>数据表中文名称</returns>
        internal string GetMessage(string tablename)
        {
            // The resource key is a fixed prefix joined to the table name, and the raw table name
            // is passed as the fallback text.
            return AppContext.ResourceManager.GetLocalizedText(PackedStringTable.ReadPackedString(17907) + tablename, tablename);
        }

        /// <summary>
        /// Rows.Find needs Data to have a primary key, or it throws. A null table or an unmatched
        /// key gives null, while a matched row with a DBNull cell returns DBNull.Value rather than
        /// null.
        /// </summary>
        internal object FindValue(DataTable Data, string KeyValue, string ValueItem)
        {
            if (Data != null)
            {
                DataRow r = Data.Rows.Find(KeyValue);
                if (r != null)
                {
                    return r[ValueItem];
                }
                else
                {
                    return null;
                }

            }
            return null;
        }

        #region 获取自增键名
        /// <summary>
        /// 获取表的自增键名
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <returns>返回表的自增键名</returns>
        internal string GetKeyColumn(string tablename)
        {
            // Each cache entry is the object array built in LoadTableDefinitions, and
            // IntConstants.GetIndex picks the slot. An unknown table gives an empty string instead
            // of throwing.
            object[] obj = (object[])TableMessage[tablename.ToUpper()];
            if (obj != null)
            {
                return obj[IntConstants.GetIndex(11216)].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置表自增键名
        /// </summary>
        /// <param name="tablename">数据表名称</param>
        /// <param name="AutoIdVal">自增键名</param>
        internal void SetSequenceName(string tablename, string AutoIdVal)
        {
            // Writes into the cached array in place, so later reads of that slot for the same
            // table see the new value. An unknown table is ignored.
            object[] objs = (object[])TableMessage[tablename.ToUpper()];
            if (objs != null)
            {
                objs[IntConstants.GetIndex(11220)] = AutoIdVal;
            }
        }
        #endregion

        #region 获取表的血缘规则
        /// <summary>
        /// 获取表的血缘规则
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <returns>返回表的血缘规则</returns>
        internal string GetSequenceName(string tablename)
        {
            // GetRowValue uses this value as a column name, so it must match a column in the
            // loaded table.
            object[] obj = (object[])TableMessage[tablename.ToUpper()];
            if (obj != null)
            {
                return obj[IntConstants.GetIndex(11224)].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Looks up the row by key, then reads the column named by GetSequenceName and trims the
        /// text. A null table or a missing row gives an empty string.
        /// </summary>
        internal string GetRowValue(DataTable Data, string TableName, string KeyValue)
        {
            if (Data != null)
            {
                string s = GetSequenceName(TableName);
                DataRow r = Data.Rows.Find(KeyValue);
                if (r != null)
                {
                    return r[s].ToString().Trim();
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Works like GetRowValue, but the caller names the column directly instead of taking it
        /// from the cache.
        /// </summary>
        internal string GetRowValueByColumn(DataTable Data, string TableName, string Column, string KeyValue)
        {
            if (Data != null)
            {
                DataRow r = Data.Rows.Find(KeyValue);
                if (r != null)
                {
                    return r[Column].ToString().Trim();
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        internal string QueryValue(string TableName, string Column, string ScopeColumn, string KeyValue)
        {
            Database db = AppContext.DbMain;
            Database cachedb = AppContext.DbMain;
            // The statement is assembled from fixed fragments around the column, table, scope
            // column and key value, with KeyValue placed into the text as given.
            string scmText = string.Concat(PackedStringTable.ReadPackedString(17916), Column, PackedStringTable.ReadPackedString(17931), TableName, PackedStringTable.ReadPackedString(17944), ScopeColumn, PackedStringTable.ReadPackedString(17959), KeyValue, PackedStringTable.ReadPackedString(523));
            object objResult = db.ExecuteScalar(cachedb.GetSqlStringCommand(scmText));
            // Both null (no row) and DBNull (a null cell) collapse to an empty string, so callers
            // cannot tell them apart.
            if (objResult != null)
            {
                if (objResult != DBNull.Value)
                {
                    return objResult.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Whether id is a key of the table: looked up in data when it is loaded with its key,
        /// otherwise counted in the database under wheresql.
        /// </summary>
        internal bool IsValidID(DataTable data, string tablename, string wheresql, string id)
        {
            // Fast path: when the caller's table already has a primary key, the check is made in
            // memory and wheresql is not applied.
            if (data != null && data.PrimaryKey.Length > 0)
                return data.Rows.Find(id) != null;
            Database db = AppContext.DbMain;
            // The filter is wrapped in parentheses so an OR inside it cannot widen the key match.
            // For example, table T with key CODE and wheresql "A=1 OR B=2" gives "SELECT COUNT(*)
            // FROM T WHERE CODE = @ID AND (A=1 OR B=2)" on a provider whose prefix is @.
            DbCommand cmd = db.GetSqlStringCommand("SELECT COUNT(*) FROM " + tablename + " WHERE " + GetKeyColumn(tablename) + " = " + db.BuildParameterName("ID")
                + (string.IsNullOrEmpty(wheresql) ? string.Empty : " AND (" + wheresql + ")"));
            // The id is always bound as a string parameter, whatever the key column's type.
            db.AddInParameter(cmd, "ID", DbType.String, id);
            return Convert.ToInt32(db.ExecuteScalar(cmd)) > 0;
        }

        /// <summary>
        /// Reads the cached flag through Convert.ToBoolean. An unknown table gives false, which
        /// makes GenerateNewId return an empty string.
        /// </summary>
        protected bool IdAuto(string tablename)
        {
            object[] obj = (object[])TableMessage[tablename.ToUpper()];
            if (obj != null)
            {
                return Convert.ToBoolean(obj[IntConstants.GetIndex(11268)]);
            }
            else
            {
                return false;
            }
        }

        #region 获取表的自增键值
        /// <summary>
        /// 获取表的自增键值
        /// </summary>
        /// <param name="tablename">表名</param>
        internal string GenerateNewId(string tablename)
        {
            // An empty result means the table does not take generated IDs, and callers must supply
            // the key themselves.
            if (IdAuto(tablename) == false)
            {
                return string.Empty;
            }
            string ID = string.Empty;
            string SID;
            int SIDlen;
            // Each pass adds one segment followed by the table's prefix, so two positions with
            // segments "A" and "B" and prefix "-" give "A-B-". The upper bound calls GetIdWidth
            // again on every pass.
            for (int t = IntConstants.GetIndex(11276); t <= GetIdWidth(tablename) - IntConstants.GetIndex(11292); t += IntConstants.GetIndex(11288))
            {
                // 取得第T位的血缘
                string Blood = AppContext.IdManager.GetSegmentValue(tablename, AppContext.UserInfo.OrganizationID, t);
                if (string.Empty == Blood)
                {
                    // A position with no segment value stops generation with an exception whose
                    // message argument is the table's localized name.
                    throw new GARRERIAException(PackedStringTable.ReadPackedString(7564), new object[] { AppContext.TableManager.GetTableMessage(tablename) });
                }
                ID = ID + Blood + GetIdPrefix(tablename);
            }
            // The next counter value goes through Convert.ToInt32 before becoming text, so a
            // non-numeric value throws and any leading padding it had is lost.
            SID = Convert.ToInt32(ParameterValues.CalculateNextId(tablename, AppContext)).ToString();


            // 求出可变信息的长度
            SIDlen = AppContext.IdManager.GetTotalLength(tablename, GetIdWidth(tablename)) - SID.Length;
            if (SIDlen > IntConstants.GetIndex(11296))
            {
                // Each pass prepends one copy of the padding string, so the counter is left-padded
                // toward the total length. A counter longer than the total is kept as is.
                for (int i = IntConstants.GetIndex(11300); i < SIDlen; i = i + IntConstants.GetIndex(11304))
                {
                    SID = PackedStringTable.ReadPackedString(3086) + SID;
                }
            }

            // The result is the segment-and-prefix part followed by the padded counter.
            return ID + SID;
        }
        #endregion

        #region 取得血缘规则长度
        /// <summary>
        /// 取得血缘规则长度
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        internal int GetIdWidth(string tablename)
        {
            // The width controls how many segment positions GenerateNewId walks. An unknown table
            // returns a fixed default.
            object[] objs = (object[])TableMessage[tablename.ToUpper()];
            if (objs != null)
            {
                return Convert.ToInt32(objs[IntConstants.GetIndex(11316)]);
            }
            else
            {
                return IntConstants.GetIndex(11320);
            }
        }
        #endregion

        #region 取得所设规则的总长度
        /// <summary>
        /// 取得所设规则的总长度
        /// </summary>
        /// <param name="tablename">数据表名</param>
        /// <returns>规则的总长度</returns>
        internal int GetIdLength(string tablename)
        {
            // Reads the same cache as GetIdWidth but from a different slot, with its own default
            // for unknown tables.
            object[] objs = (object[])TableMessage[tablename.ToUpper()];
            if (objs != null)
            {
                return Convert.ToInt32(objs[IntConstants.GetIndex(11308)]);
            }
            else
            {
                return IntConstants.GetIndex(11312);
            }
        }
        #endregion

        internal string GetIdPrefix(string tablename)
        {
            object[] objs = (object[])TableMessage[tablename.ToUpper()];
            if (objs != null)
            {
                // GenerateNewId inserts this text after every segment, not just once.
                return objs[IntConstants.GetIndex(11324)].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        internal string GetTableMessage(string tablename)
        {
            // Same lookup as GetMessage but with a different key prefix. GenerateNewId uses it for
            // its error text.
            return AppContext.ResourceManager.GetLocalizedText(PackedStringTable.ReadPackedString(17964) + tablename, tablename);
        }

        #region 数据表查询部分
        /// <summary>
        /// 读取数据表全部数据
        /// </summary>
        /// <param name="data">目的数据集</param>
        /// <param name="tablename">数据表名称</param>
        /// <returns></returns>
        internal DataTable LoadOrganizationTable(DataSet data, string tablename)
        {
            // An existing table in the DataSet is cleared rather than replaced, so its schema and
            // any references to it stay valid while LoadDataSet refills it.
            DataTable Tb = data.Tables[tablename];
            if (Tb != null)
            {
                Tb.Clear();
            }
            // The WHERE part comes from the ID manager for the current user's organization, so
            // only rows in that scope are loaded.
            string sqlcmd = string.Concat(PackedStringTable.ReadPackedString(1365), tablename, PackedStringTable.ReadPackedString(17985), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcmd);
            AppContext.DbMain.LoadDataSet(cmd, data, tablename);
            Tb = data.Tables[tablename];
            // The key is set after loading so Rows.Find works on the result. Duplicate or null key
            // values make this assignment throw.
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            // Marks the loaded rows as unchanged, so a later update does not treat them as new
            // inserts.
            Tb.AcceptChanges();
            return Tb;
        }


        /// <summary>
        /// 根据条件查询数据表
        /// </summary>
        /// <param name="data">目的数据集</param>
        /// <param name="tablename">数据表名称</param>
        /// <param name="wheresql">表查询条件</param>
        /// <returns></returns>
        internal DataTable LoadTableByFilter(DataSet data, string tablename, string wheresql)
        {
            DataTable Tb = data.Tables[tablename];
            if (Tb != null)
            {
                Tb.Clear();
            }
            // wheresql goes in before the organization scope, joined by a fixed fragment, so it
            // must be a complete condition on its own.
            string sqlcmd = string.Concat(PackedStringTable.ReadPackedString(1365), tablename, PackedStringTable.ReadPackedString(17985), wheresql, PackedStringTable.ReadPackedString(18000), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcmd);
            AppContext.DbMain.LoadDataSet(cmd, data, tablename);
            Tb = data.Tables[tablename];
            Tb.AcceptChanges();
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;

        }

        /// <summary>
        /// Indexer form of LoadLocalizedTable, with the same arguments and result.
        /// </summary>
        internal DataTable this[DataSet data, string tablename, string selectcmd, string wheresql]
        {
            get { return LoadLocalizedTable(data, tablename, selectcmd, wheresql); }
        }

        /// <summary>
        /// 从数据表里查询
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tablename"></param>
        /// <param name="selectcmd"></param>
        /// <param name="wheresql"></param>
        /// <returns></returns>
        internal DataTable LoadLocalizedTable(DataSet data, string tablename, string selectcmd, string wheresql)
        {
            string str = selectcmd;
            // Only one language can match, so at most one replacement is applied to the select
            // list. EN and LAOS use the same replacement, and other languages leave selectcmd
            // unchanged.
            if (Language.EN == AppContext.Language)
            {
                str = str.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18036));
            }
            if (Language.JP == AppContext.Language)
            {
                str = str.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18101));
            }
            if (Language.KR == AppContext.Language)
            {
                str = str.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18164));
            }
            if (Language.LAOS == AppContext.Language)
            {
                str = str.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18036));
            }

            DataTable Tb = data.Tables[tablename];
            if (Tb != null)
            {
                Tb.Clear();
            }
            // The statement is the select list, then the table, then wheresql, then the
            // organization scope, each joined by a fixed fragment.
            string sqlcmd = string.Concat(PackedStringTable.ReadPackedString(18227), str, PackedStringTable.ReadPackedString(18242), tablename, PackedStringTable.ReadPackedString(17985), wheresql, PackedStringTable.ReadPackedString(18000), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcmd);
            AppContext.DbMain.LoadDataSet(cmd, data, tablename);

            Tb = data.Tables[tablename];
            // Here rows are accepted before the key is set, the reverse of LoadOrganizationTable;
            // either order leaves unchanged rows with a key.
            Tb.AcceptChanges();
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;
        }

        /// <summary>
        /// 从数据表里查询
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tablename"></param>
        /// <param name="selectcmd"></param>
        /// <param name="wheresql"></param>
        /// <returns></returns>
        internal DataTable LoadTableByQuery(DataSet data, string tablename, string selectcmd, string wheresql)
        {
            // Same as LoadLocalizedTable, except the select list is used exactly as passed, with
            // no language substitution.
            DataTable Tb;
            // 要执行的脚本
            string sqlcmd = selectcmd;

            Tb = data.Tables[tablename];
            if (Tb != null)
            {
                Tb.Clear();
            }


            string xsqlcmd = string.Concat(PackedStringTable.ReadPackedString(18227), sqlcmd, PackedStringTable.ReadPackedString(18242), tablename, PackedStringTable.ReadPackedString(17985), wheresql, PackedStringTable.ReadPackedString(18000), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(xsqlcmd);
            AppContext.DbMain.LoadDataSet(cmd, data, tablename);

            Tb = data.Tables[tablename];
            Tb.AcceptChanges();
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;
        }

        /// <summary>
        /// 执行指定脚本查询数据表
        /// </summary>
        /// <param name="data">目的数据集</param>
        /// <param name="tablename">数据表名称</param>
        /// <param name="selectcmd"></param>
        /// <param name="wheresql"></param>
        /// <param name="sqlcommand">要执行的脚本</param>
        /// <returns></returns>
        internal DataTable LoadTableByCommand(DataSet data, string tablename, string selectcmd, string wheresql, string sqlcommand)
        {
            // Runs sqlcommand exactly as given, with no organization scope added, and then keys
            // the result like the other loaders.
            DataTable Tb = data.Tables[tablename];
            if (Tb != null)
            {
                Tb.Clear();
            }
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcommand);
            AppContext.DbMain.LoadDataSet(cmd, data, tablename);
            Tb = data.Tables[tablename];
            Tb.AcceptChanges();
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;

        }

        /// <summary>
        /// Returns a new standalone DataTable that no DataSet owns; the empty table created first
        /// is replaced by the loader's result.
        /// </summary>
        internal DataTable LoadTableDefinition(string tablename)
        {
            string sqlcmd = string.Concat(PackedStringTable.ReadPackedString(1365), tablename, PackedStringTable.ReadPackedString(17985), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DataTable Tb = new DataTable();
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcmd);
            Tb = AppContext.DbMain.LoadDataTable(cmd, tablename);
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;

        }

        /// <summary>
        /// Uses the same filter-plus-scope statement as LoadTableByFilter, but returns a standalone
        /// table instead of filling a DataSet.
        /// </summary>
        internal DataTable LoadTableWithFilter(string tablename, string wheresql)
        {


            string sqlcmd = string.Concat(PackedStringTable.ReadPackedString(1365), tablename, PackedStringTable.ReadPackedString(17985), wheresql, PackedStringTable.ReadPackedString(18000), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DataTable Tb = new DataTable();
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sqlcmd);
            Tb = AppContext.DbMain.LoadDataTable(cmd, tablename);
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;

        }

        /// <summary>
        /// Same language substitution and statement as LoadLocalizedTable, but returns a standalone
        /// table.
        /// </summary>
        internal DataTable LoadLocalizedTableDefinition(string tablename, string selectcmd, string wheresql)
        {
            string scmText = selectcmd;
            if (Language.EN == AppContext.Language)
            {
                scmText = scmText.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18036));
            }
            if (Language.JP == AppContext.Language)
            {
                scmText = scmText.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18101));
            }
            if (Language.KR == AppContext.Language)
            {
                scmText = scmText.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18164));
            }
            if (Language.LAOS == AppContext.Language)
            {
                scmText = scmText.Replace(PackedStringTable.ReadPackedString(18011), PackedStringTable.ReadPackedString(18036));
            }

            string strscmText = string.Concat(PackedStringTable.ReadPackedString(18227), scmText, PackedStringTable.ReadPackedString(18242), tablename, PackedStringTable.ReadPackedString(17985), wheresql, PackedStringTable.ReadPackedString(18000), AppContext.IdManager.GetStringValue(tablename, AppContext.UserInfo.OrganizationID));
            DataTable Tb = new DataTable();
            DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(strscmText);
            Tb = AppContext.DbMain.LoadDataTable(cmd, tablename);
            Tb.PrimaryKey = new DataColumn[] { Tb.Columns[GetKeyColumn(tablename)] };
            return Tb;
        }
        #endregion

        #region 创建表信息
        /// <summary>
        /// Rebuilds the cache from scratch. A repeated call refreshes it, but a table name that
        /// appears twice makes Hashtable.Add throw and leaves the cache partly filled.
        /// </summary>
        internal void LoadTableDefinitions()
        {
            Database db;
            // Prefers the context's main database and falls back to the constructor's database
            // field.
            if (AppContext != null)
            {
                db = AppContext.DbMain;
            }
            else
            {
                db = database;
            }

            // Cleared first so entries for tables no longer returned by the query do not survive a
            // reload.
            TableMessage.Clear();

            // 取得所有表信息
            if (DatabaseFactory.GARRERIADatabase.SYSCache == db.WorkingMode || db.IsDev == true)
            {
                // The chosen database is read directly when it runs in the SYSCache working mode
                // or is flagged as dev. Otherwise the context's SysCacheVista database is used,
                // and with no context the cache stays empty, so every lookup returns its default.
                using (IDataReader result = db.ExecuteReader(db.GetSqlStringCommand(PackedStringTable.ReadPackedString(18255))))
                {
                    while (result.Read())
                    {
                        // Each entry holds eight values in a fixed order that the getters index
                        // through IntConstants.GetIndex, so reordering them breaks every lookup.
                        // Convert.ToInt32 and ToInt16 throw on DBNull, which ends loading at that
                        // row.
                        TableMessage.Add(((IDataRecord)result)[PackedStringTable.ReadPackedString(1843)].ToString().Trim(),
                                 new object[] { ((IDataRecord)result)[PackedStringTable.ReadPackedString(18469)].ToString().Trim(),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18486)].ToString().Trim(),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18507)]),
                                                Convert.ToInt16(((IDataRecord)result)[PackedStringTable.ReadPackedString(18526)]),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18541)].ToString().Trim(),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18556)]),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18575)]),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18592)].ToString().Trim()
                                                });
                    }
                }
            }
            else if (AppContext != null)
            {
                // Same query and same entry layout as the branch above, read through the context's
                // SysCacheVista database instead.
                using (IDataReader result = AppContext.SysCacheVista.ExecuteReader(AppContext.SysCacheVista.GetSqlStringCommand(PackedStringTable.ReadPackedString(18255))))
                {
                    while (result.Read())
                    {
                        TableMessage.Add(((IDataRecord)result)[PackedStringTable.ReadPackedString(1843)].ToString().Trim(),
                                 new object[] { ((IDataRecord)result)[PackedStringTable.ReadPackedString(18469)].ToString().Trim(),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18486)].ToString().Trim(),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18507)]),
                                                Convert.ToInt16(((IDataRecord)result)[PackedStringTable.ReadPackedString(18526)]),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18541)].ToString().Trim(),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18556)]),
                                                Convert.ToInt32(((IDataRecord)result)[PackedStringTable.ReadPackedString(18575)]),
                                                ((IDataRecord)result)[PackedStringTable.ReadPackedString(18592)].ToString().Trim()
                                                });
                    }
                }
            }
        }
        #endregion
    }
}
