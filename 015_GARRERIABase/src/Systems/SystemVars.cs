/*
 * Keeps an in-memory cache of system variables read from the system_var table and keyed by trimmed
 * system_var_id. Each value is a three-slot array whose second slot holds the raw text and whose
 * third slot holds the type name that decides how readers convert it. Loading either clears and
 * rebuilds the cache (LoadSystemVars, LoadSystemVarTable) or inserts and overwrites entries
 * (UpdateCache). When a main control is present, seven more entries of type "." are derived from
 * the parameter_values organization hierarchy for the user's organization. GetSystemVar can
 * instead read a fixed set of ids live from the user's parameter_values row when id "21" was true
 * at construction, and it rewrites a few alias ids before using the cache. The setters change the
 * cached text first and then write system_var, and a missing id is reported through the main
 * control's message manager and yields null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Most lookups, every setter except SetCachedValue, and ReloadCache reach mainControl. Only
	/// LoadSystemVars and UpdateCache fall back to db when mainControl is null, so an instance
	/// built from a Database needs GARRERIAMain assigned before it is used beyond loading.
	/// </summary>
	public class SystemVars
	{
		public const string DECIMAL_EXCHANGE_RATE = "DECIMAL_EXCHANGE_RATE";
		public const string FORCE_WH_UNIT_CONVERSION = "FORCE_WH_UNIT_CONVERSION";
		/// <summary>
		/// Null when the Database constructor is used, until GARRERIAMain is assigned. While it is
		/// null, loading skips the organization-derived entries.
		/// </summary>
		private GARRERIAMainBase mainControl;
		/// <summary>
		/// Set only by the Database constructor and read only when mainControl is null.
		/// </summary>
		private Database db;
        /// <summary>
        /// Maps a trimmed system_var_id to object[3]. Slot 0 is always null. Slot 1 is the value:
        /// text for system_var rows, or a raw parameter_values cell for organization-derived
        /// entries. Slot 2 is the type name, such as System.Integer, System.Double,
        /// System.DateTime, System.Boolean, or "." for plain text.
        /// </summary>
        private Hashtable hashtable;
        /// <summary>
        /// Read once from id "21" at construction. ReloadCache and UpdateCache do not refresh it,
        /// so a changed "21" takes effect only in a new instance.
        /// </summary>
        private bool useOrganizationValues;

        /// <summary>
        /// The cache must be loaded before "21" is read. The (bool) cast needs "21" stored with
        /// type System.Boolean: an Integer entry yields an int and a missing or unknown-typed entry
        /// yields null, and the cast throws in both cases.
        /// </summary>
        internal SystemVars(GARRERIAMainBase mainControl)
		{
			this.mainControl = mainControl;

            this.hashtable = new Hashtable();

            // Because mainControl is already set, this load also adds the organization-derived
            // entries, so a later GARRERIAMain assignment finds them present and recomputes
            // nothing.
            this.LoadSystemVars();

            this.useOrganizationValues = (bool)this.GetCachedSystemVar("21");
        }

        /// <summary>
        /// Builds the cache without a main control, so the organization-derived entries are
        /// skipped. They are added later, when GARRERIAMain is assigned. Until then, a missing id or
        /// a System.Double or System.DateTime entry reaches mainControl while it is null.
        /// </summary>
        public SystemVars(Database database)
        {
            this.db = database;

            this.hashtable = new Hashtable();

            this.LoadSystemVars();

            this.useOrganizationValues = (bool)this.GetCachedSystemVar("21");
        }

        /// <summary>
        /// Write-only. On an instance built from a Database, the first assignment adds the
        /// organization-derived entries for the new control's user. If they are already cached, the
        /// setter only swaps the control, and the entries keep the values computed earlier.
        /// </summary>
        public GARRERIAMainBase GARRERIAMain
        {
            set
            {
                mainControl = value;

                GetOrganizationInfo();
            }
        }
        #region // 取得最上層機構
        /// <summary>
        /// Walks up the parent_id chain and returns the organization_id of the first ancestor whose
        /// parent_id is blank or whose ceo_yn is Y or y. The starting row itself is never returned.
        /// Example: C has parent B, B has parent A, and A's parent_id is blank. C finds B, B fails
        /// both tests, the recursion on B finds A, and A is returned. Returns empty when the start
        /// row or a parent row is not found, so starting at a root gives empty unless some row is
        /// keyed by an empty string. Rows.Find needs the primary key, which every caller sets to
        /// parameter_name.
        /// </summary>
        private string GetOrganizationByID(DataTable table, string organizationID)
        {
            DataRow row = table.Rows.Find(organizationID);

            if (row != null)
            {
                string parent_id = row["parent_id"].ToString();

                DataRow parentRow = table.Rows.Find(parent_id);

                if (parentRow != null)
                {
                    if (parentRow["parent_id"].ToString().Trim() == string.Empty ||
                        parentRow["ceo_yn"].ToString().Trim() == "Y" ||
                        parentRow["ceo_yn"].ToString().Trim() == "y")
                    {
                        return parentRow["organization_id"].ToString();
                    }
                    else
                    {
                        // Each step recurses one level, so the chain has to end at a qualifying
                        // row or a missing parent.
                        return GetOrganizationByID(table, parent_id);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first row, checking the organization's own row and then each ancestor, whose
        /// 10101 column is not blank. Returns null when the chain runs out of rows. Example: for
        /// C→B→A where only B has 10101 set, C is checked and skipped, and B is returned.
        /// </summary>
        private DataRow GetParentRowByID(DataTable table, string organizationID)
        {
            DataRow row = table.Rows.Find(organizationID);

            if (row != null)
            {
                if (row["10101"].ToString().Trim() != string.Empty)
                {
                    return row;
                }

                string parent_id = row["parent_id"].ToString();

                return GetParentRowByID(table, parent_id);
            }

            return null;
        }
        #endregion

        #region // 取得系統變數值

        /// <summary>
        /// 取得機構的系統變數值
        /// </summary>
        /// <param name="sysVarID">系統變數代號</param>
        private object GetSystemVarrChild(string sysVarID)
        {
            // Reloads the whole parameter_values table on every call. Each organization-routed
            // lookup therefore costs one query and sees current database values rather than cached
            // ones.
            DataTable table = this.mainControl.DbMain.LoadDataTable(this.mainControl.DbMain.GetSqlStringCommand("select * from parameter_values"), "parameter_values");
            DataTable table1 = table;
            // Keys the table by parameter_name, so that Find below, and GetOrganizationByID for id
            // 1040120108030001, match organization ids against that column. table1 is the same
            // object as table.
            table1.PrimaryKey = new DataColumn[] { table.Columns["parameter_name"] };

            // When the user's organization has no row, or the id has no case below, the method
            // falls through to string.Empty rather than null. In that case the caller gets no
            // missing-variable message.
            DataRow row = table.Rows.Find(this.mainControl.UserInfo.OrganizationID);

            // 如果有找到機構
            if (row != null)
            {
                if (sysVarID != null)
                {
                    switch (sysVarID)
                    {
                        // Each case returns the raw cell, which may be DBNull, without the type
                        // conversion the cache path applies. Ids 106010102 and 103050101 read
                        // columns with names different from the id.
                        case "106010102":
                            return row["organization_id"];

                        case "103050101":
                            return row["103010101"];

                        case "205060618":
                            return row["205060618"];

                        case "1040120108030001":
                            // A row without a parent falls back to cached 106010101. Otherwise the
                            // top organization above the user's row is returned, which is
                            // string.Empty when no qualifying ancestor is found.
                            if (row["parent_id"].ToString().Trim() == string.Empty)
                            {
                                return this.GetCachedSystemVar("106010101");
                            }
                            return GetOrganizationByID(table, this.mainControl.UserInfo.OrganizationID);

                        case "2040":
                            return row["2040"];

                        case "2060":
                            return row["2060"];

                        case "2050":
                            // Joins 2040, 10090 and 105020217, adding a space only before the
                            // non-blank later parts. Example: 2040 "Main", 10090 blank and
                            // 105020217 "B1" give "Main B1". Here the 2040 part is not trimmed,
                            // while GetCombinedValue trims it.
                            string str = row["10090"].ToString().Trim();
                            str = str != string.Empty ? " " + str : string.Empty;
                            string newValue = row["105020217"].ToString().Trim();
                            newValue = newValue != string.Empty ? " " + newValue : string.Empty;
                            return row["2040"]?.ToString() + str + newValue;

                        case "10101":
                            return row["10101"];

                        case "105020217":
                            return row["105020217"];

                        case "10090":
                            return row["10090"];

                        case "20420":
                            return row["20420"];

                        case "103010101":
                            return row["103010101"];

                        case "1":
                            return row["1"];

                        case "2":
                            return row["2"];

                        case "1014010":
                            return row["1014010"];

                        case "1014010102030":
                            return row["1014010102030"];

                        case "102010":
                            return row["102010"];

                        case "105020207":
                            return row["105020207"];
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the cache from system_var only. The seven organization-derived entries are
        /// cleared and not re-added, so lookups of them report missing until GARRERIAMain is
        /// assigned again or UpdateCache runs.
        /// </summary>
        internal void ReloadCache()
        {
            this.LoadSystemVarTable();
        }

        #endregion
        #region // 取得系統變數值

        /// <summary>
        /// Reads go through GetSystemVar, with its organization routing and alias rewriting. Writes
        /// convert the value with Convert.ToString and persist it through SetSystemVarString, which
        /// ignores ids that are not cached and applies no aliases. Reading and writing one id can
        /// therefore touch different sources.
        /// </summary>
        internal object this[string sysVarID]
        {
            get { return GetSystemVar(sysVarID); }
            set { SetSystemVarString(sysVarID, Convert.ToString(value)); }
        }

        /// <summary>A numeric system variable (of mainControl's variables); 0 when it is empty or not a number.</summary>
        internal decimal GetFixDecimal(string sysVarID, GARRERIAMainBase mainControl)
        {
            // Reads through the passed control's SystemVars, not this instance, and parses the
            // result's ToString with the invariant culture and NumberStyles.Any. Example:
            // "1,234.50" gives 1234.50, while null, blank or "abc" give 0.
            object sysVarValue = mainControl.SystemVars.GetSystemVar(sysVarID);
            decimal result;
            return sysVarValue != null && decimal.TryParse(sysVarValue.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : 0M;
        }

        /// <summary>
        /// 系統變數內容
        /// </summary>
        /// <param name="sysVarID">系統變數代號</param>
        internal object GetSystemVar(string sysVarID)
        {
            // Order matters: organization routing is tried first, then alias ids are rewritten,
            // then 2050 is built, and only then is the cache read. With routing on and a non-empty
            // organization id, the listed ids are answered from parameter_values instead of the
            // cache.
            if (this.useOrganizationValues)
            {
                // An empty organization id falls through to the cache path even when routing is
                // on.
                if ((this.mainControl.UserInfo.OrganizationID != string.Empty) &&
                    (sysVarID == "1040120108030001" || sysVarID == "106010102" || sysVarID == "2040" ||
                     sysVarID == "2050" || sysVarID == "105020217" || sysVarID == "10090" ||
                     sysVarID == "103010101" || sysVarID == "103050101" || sysVarID == "2" ||
                     sysVarID == "10101" || sysVarID == "1" || sysVarID == "20420" ||
                     sysVarID == "1014010" || sysVarID == "1014010102030" || sysVarID == "2060" ||
                     sysVarID == "102010" || sysVarID == "205060618" || sysVarID == "105020207"))
                {
                    return this.GetSystemVarrChild(sysVarID);
                }
            }
            // Alias rewrites: 1040120108030001, 1000 and 105080601 are read from the cache entries
            // 106010101, 106010102 and 10101. These run after routing, so with routing on,
            // 1040120108030001 is resolved by GetSystemVarrChild instead.
            if (sysVarID == "1040120108030001")
            {
                sysVarID = "106010101";
            }
            if (sysVarID == "1000")
            {
                sysVarID = "106010102";
            }
            if (sysVarID == "105080601")
            {
                sysVarID = "10101";
            }
            // 2050 is not looked up in the cache; it is rebuilt from three other variables on each
            // call.
            if (sysVarID == "2050")
            {
                return this.GetCombinedValue();
            }
            // The decoding below duplicates GetCachedSystemVar, so a new type name must be handled
            // in both. "." gives trimmed text and System.Integer gives Convert.ToInt32.
            // System.Double gives a decimal and System.DateTime a DateTime, both parsed with the
            // main control's culture. System.Boolean is true only for Y in either case, and any
            // other type gives null without a message.
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                string str = objArray[2].ToString().Trim();
                if (str == ".")
                {
                    return objArray[1].ToString().Trim();
                }
                if (str != "System.Integer")
                {
                    if (str == "System.Double")
                    {
                        return Convert.ToDecimal(objArray[1].ToString(), this.mainControl.GARRERIACultureInfo);
                    }
                    if (str == "System.DateTime")
                    {
                        return Convert.ToDateTime(objArray[1].ToString(), this.mainControl.GARRERIACultureInfo);
                    }
                    if (str != "System.Boolean")
                    {
                        return null;
                    }
                    // Anything but Y or y, including N, blank or "true", decodes as false.
                    if (string.Compare(objArray[1].ToString(), "Y", true) == 0)
                    {
                        return true;
                    }
                    return false;
                }
                return Convert.ToInt32(objArray[1].ToString());
            }

            // A missing id is reported rather than thrown. In web mode the report goes through
            // OnSettingChanged, otherwise through an error message box. Both use the localized
            // 4008 text followed by the id, and the caller receives null.
            if (mainControl.IsWeb)
            {
                this.mainControl.OnSettingChanged(this.mainControl.MsgManager.Localize("4008") + sysVarID);
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.mainControl.MsgManager.Localize("4008") + sysVarID);
            }
            return null;
        }

        /// <summary>
        /// 系統變數內容 => 直接取快取值
        /// </summary>
        /// <param name="sysVarID">系統變數代號</param>
        internal object GetCachedSystemVar(string sysVarID)
        {
            // Reads the cache directly, with no organization routing, alias rewriting or 2050
            // combination. Entries typed ".", System.Integer or System.Boolean are converted
            // without touching mainControl, which lets the Database constructor read "21" before a
            // main control exists.
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                string str = objArray[2].ToString().Trim();
                if (str == ".")
                {
                    return objArray[1].ToString().Trim();
                }
                if (str != "System.Integer")
                {
                    if (str == "System.Double")
                    {
                        return Convert.ToDecimal(objArray[1].ToString(), this.mainControl.GARRERIACultureInfo);
                    }
                    if (str == "System.DateTime")
                    {
                        return Convert.ToDateTime(objArray[1].ToString(), this.mainControl.GARRERIACultureInfo);
                    }
                    if (str != "System.Boolean")
                    {
                        return null;
                    }
                    if (string.Compare(objArray[1].ToString(), "Y", true) == 0)
                    {
                        return true;
                    }
                    return false;
                }
                // Convert.ToInt32 uses the current culture and throws on blank or non-numeric
                // text.
                return Convert.ToInt32(objArray[1].ToString());
            }

            if (mainControl.IsWeb)
            {
                this.mainControl.OnSettingChanged(this.mainControl.MsgManager.Localize("4008") + sysVarID);
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.mainControl.MsgManager.Localize("4008") + sysVarID);
            }
            return null;
        }

        /// <summary>
        /// 系統變數內容設定
        /// </summary>
        /// <param name="sysVarID">系統變數代號</param>
        /// <param name="strValue">設定值</param>
        internal void SetSystemVarString(string sysVarID, string strValue)
        {
            // Does nothing, and writes nothing to the database, when the id is not already cached;
            // there is no insert path. The cached text changes before the UPDATE runs, so if the
            // UPDATE throws, the new value stays in memory only.
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                objArray[1] = strValue;
                // Both values are bound as parameters through the main control's
                // InsertParameterToken, and the value is always stored as a string.
                string strSQL = "update system_var set system_var_value = " + this.mainControl.InsertParameterToken("value") +
                                " where system_var_id = " + this.mainControl.InsertParameterToken("parameter_name");
                DbCommand SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "value", DbType.String, strValue);
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, sysVarID);
                int updatedRowCount = this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);

                // For these eight ids, the value is also copied to the first parameter_values row
                // with a blank parent_id. The query uses isnull, which is SQL Server syntax. Which
                // row is first depends on the database's row order, as the query has no ORDER BY.
                // Nothing more is written when no such row exists, and the cached
                // organization-derived entries are not recomputed here.
                if (sysVarID == "106010102" || sysVarID == "2040" || sysVarID == "105020217" || sysVarID == "10090" ||
                    sysVarID == "103010101" || sysVarID == "2" || sysVarID == "10101" || sysVarID == "1")
                {
                    DataTable table = this.mainControl.DbMain.LoadDataTable(this.mainControl.DbMain.GetSqlStringCommand("select * from parameter_values where isnull(parent_id, '') = ''"), "parameter_values");
                    if (table.Rows.Count > 0 && sysVarID != null)
                    {
                        switch (sysVarID)
                        {
                            // 106010102 is written to two columns of that row, 104010103 and
                            // organization_id, each by its own UPDATE keyed on the row's
                            // parameter_name.
                            case "106010102":
                                strSQL = "update parameter_values set 104010103 = " + this.mainControl.InsertParameterToken("104010103") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "104010103", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);

                                strSQL = "update parameter_values set organization_id = " + this.mainControl.InsertParameterToken("organization_id") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "organization_id", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "103010101":
                                strSQL = "update parameter_values set 103010101 = " + this.mainControl.InsertParameterToken("103010101") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "103010101", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "2040":
                                strSQL = "update parameter_values set 2040 = " + this.mainControl.InsertParameterToken("2040") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "2040", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "105020217":
                                strSQL = "update parameter_values set 105020217 = " + this.mainControl.InsertParameterToken("105020217") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "105020217", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "10090":
                                strSQL = "update parameter_values set 10090 = " + this.mainControl.InsertParameterToken("10090") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "10090", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "2":
                                strSQL = "update parameter_values set 2 = " + this.mainControl.InsertParameterToken("2") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "2", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "10101":
                                strSQL = "update parameter_values set 10101 = " + this.mainControl.InsertParameterToken("10101") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "10101", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;

                            case "1":
                                strSQL = "update parameter_values set 1 = " + this.mainControl.InsertParameterToken("1") +
                                         " where parameter_name = " + this.mainControl.InsertParameterToken("parameter_name");
                                SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "1", DbType.String, strValue);
                                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, table.Rows[0]["parameter_name"]);
                                this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 系統變數快取內容設定
        /// </summary>
        /// <param name="sysVarID">系統變數代號</param>
        /// <param name="strValue">設定值</param>
        internal void SetCachedValue(string sysVarID, string strValue)
        {
            // Changes only the in-memory text, with no database write, and ignores ids that are
            // not cached. A later GetSystemVar converts the text by the entry's stored type, so
            // the text must fit that type, such as Y for System.Boolean. UpdateCache overwrites
            // the value with the stored one.
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                objArray[1] = strValue;
            }
        }

        /// <summary>
        /// Stores Y or N, the form GetSystemVar decodes for System.Boolean, in both the cache and
        /// system_var. Ids that are not cached are ignored.
        /// </summary>
        internal void SetSystemVarBool(string sysVarID, bool strValue)
        {
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                objArray[1] = strValue ? "Y" : "N";
                string strSQL = "update system_var set system_var_value = " + this.mainControl.InsertParameterToken("value") +
                                " where system_var_id = " + this.mainControl.InsertParameterToken("parameter_name");
                DbCommand SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "value", DbType.String, strValue ? "Y" : "N");
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, sysVarID);
                int updatedRowCount = this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
            }
        }

        /// <summary>
        /// Same pattern with the number's text, which Convert.ToInt32 reads back for a
        /// System.Integer entry.
        /// </summary>
        internal void SetSystemVarInt(string sysVarID, int strValue)
        {
            object[] objArray = (object[])this.hashtable[sysVarID];
            if (objArray != null)
            {
                objArray[1] = strValue.ToString();
                string strSQL = "update system_var set system_var_value = " + this.mainControl.InsertParameterToken("value") +
                                " where system_var_id = " + this.mainControl.InsertParameterToken("parameter_name");
                DbCommand SQLStringCommand = this.mainControl.DbMain.GetSqlStringCommand(strSQL);
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "value", DbType.String, strValue.ToString());
                this.mainControl.DbMain.AddInParameter(SQLStringCommand, "parameter_name", DbType.String, sysVarID);
                int updatedRowCount = this.mainControl.DbMain.ExecuteNonQuery(SQLStringCommand);
            }
        }
        #endregion

        #region // 讀取系統變數值
        /// <summary>
        /// 讀取系統變數表
        /// </summary>
        private void LoadSystemVarTable()
        {
            // Needs a main control, since it reads DbMain directly. Unlike LoadSystemVars, it has
            // no IsDev check and adds no organization-derived entries. Add throws if two
            // system_var ids are equal after trimming, which leaves the cache partly filled.
            this.hashtable.Clear();

            // 區分那些資料庫
            if ((int)this.mainControl.DbMain.WorkingMode == AppMode.FTConnectionMode.InHouse.GetHashCode())
            {
                using (IDataReader dataReader = this.mainControl.DbMain.ExecuteReader(this.mainControl.DbMain.GetSqlStringCommand("select * from system_var")))
                {
                    while (dataReader.Read())
                    {
                        this.hashtable.Add(dataReader["system_var_id"].ToString().Trim(), new object[3]
                        {
                            null,
                            dataReader["system_var_value"].ToString().Trim(),
                            dataReader["var_value_type"].ToString().Trim()
                        });
                    }
                }
            }
            else
            {
                foreach (DataRow row in this.mainControl.DbMain.LoadDataTable(this.mainControl.DbMain.GetSqlStringCommand("select * from system_var"), "system_var").Rows)
                {
                    this.hashtable.Add(row["system_var_id"].ToString().Trim(),
                        new object[3]
                        {
                            null,
                            row["system_var_value"].ToString().Trim(),
                            row["var_value_type"].ToString().Trim()
                        });
                }
            }
        }

        /// <summary>
        /// 讀取系統變數值
        /// </summary>
        private void LoadSystemVars()
        {
            // Uses the main control's database when there is one, otherwise the database passed to
            // the Database constructor.
            Database database;

            if (this.mainControl != null)
            {
                database = this.mainControl.DbMain;
            }
            else
            {
                database = this.db;
            }

            hashtable.Clear();

            // 區分那些資料庫
            if ((int)database.WorkingMode == AppMode.FTConnectionMode.InHouse.GetHashCode() ||
                database.IsDev == true)
            {
                using (IDataReader dataReader = database.ExecuteReader(database.GetSqlStringCommand("select * from system_var")))
                {
                    while (dataReader.Read())
                    {
                        hashtable.Add(dataReader["system_var_id"].ToString().Trim(), new object[3]
                        {
                            null,
                            dataReader["system_var_value"].ToString().Trim(),
                            dataReader["var_value_type"].ToString().Trim()
                        });
                    }
                }
            }
            else
            {
                foreach (DataRow row in database.LoadDataTable(database.GetSqlStringCommand("select * from system_var"), "system_var").Rows)
                {
                    hashtable.Add(row["system_var_id"].ToString().Trim(),
                        new object[3]
                        {
                            null,
                            row["system_var_value"].ToString().Trim(),
                            row["var_value_type"].ToString().Trim()
                        });
                }
            }

            // The organization-derived entries need the user's organization, so they are added
            // only when a main control exists; otherwise GetOrganizationInfo adds them later.
            // Hashtable.Add throws if system_var already holds any of these seven ids.
            if (mainControl != null)
            {
                DataTable orgDate = database.LoadDataTable(database.GetSqlStringCommand("select * from parameter_values"), "parameter_values");
                DataTable orgTable1 = orgDate;
                orgTable1.PrimaryKey = new DataColumn[] { orgDate.Columns["parameter_name"] };

                // The top organization above the user's row, upper-cased, or blank when none
                // qualifies.
                hashtable.Add("1040124052030001", new object[3]
                     {
                          null,
                          GetOrganizationByID(orgDate, this.mainControl.UserInfo.OrganizationID).ToUpper(),
                          "."
                     });

                // 讀取參數檔內容
                DataRow parentRow = GetParentRowByID(orgDate, this.mainControl.UserInfo.OrganizationID);

                // With a parent row, five entries copy its cells and a sixth holds the combined
                // value. Cells may be DBNull, which the "." decoding reads back as blank text.
                // Without a parent row the same six ids get empty strings, so the keys exist
                // either way.
                if (parentRow != null)
                {
                    hashtable.Add("1040121010050000", new object[3] { null, parentRow["organization_id"], "." });
                    hashtable.Add("1040121010070001", new object[3] { null, parentRow["10101"], "." });
                    hashtable.Add("10000", new object[3] { null, parentRow["103010101"], "." });
                    hashtable.Add("11300", new object[3] { null, parentRow["2"], "." });
                    hashtable.Add("106020207", new object[3] { null, parentRow["1"], "." });
                    // Built like 2050: 2040, then 10090 and 105020217, each with a leading space
                    // when not blank.
                    hashtable.Add("105030803", new object[3] { null, GetCombinedValue(parentRow), "." });
                    return;
                }

                hashtable.Add("1040121010050000", new object[3] { null, string.Empty, "." });
                hashtable.Add("1040121010070001", new object[3] { null, string.Empty, "." });
                hashtable.Add("10000", new object[3] { null, string.Empty, "." });
                hashtable.Add("11300", new object[3] { null, string.Empty, "." });
                hashtable.Add("106020207", new object[3] { null, string.Empty, "." });
                hashtable.Add("105030803", new object[3] { null, string.Empty, "." });
            }
        }

        /// <summary>
        /// 讀取機構相關的系統變數值
        /// </summary>
        private void GetOrganizationInfo()
        {
            // The presence of 1040124052030001 stands for all seven entries, as they are always
            // added together. When it is present, nothing is recomputed, even if the user's
            // organization has changed.
            if (mainControl != null)
            {
                if ((object[])hashtable["1040124052030001"] == null)
                {
                    // Uses DbMain, not db, and keys the table by parameter_name just as
                    // LoadSystemVars does.
                    DataTable orgDate = this.mainControl.DbMain.LoadDataTable(this.mainControl.DbMain.GetSqlStringCommand("select * from parameter_values"), "parameter_values");
                    DataTable orgTable1 = orgDate;
                    orgTable1.PrimaryKey = new DataColumn[] { orgDate.Columns["parameter_name"] };

                    hashtable.Add("1040124052030001", new object[3]
                         {
                              null,
                              GetOrganizationByID(orgDate, this.mainControl.UserInfo.OrganizationID).ToUpper(),
                              "."
                         });

                    DataRow parentRow = GetParentRowByID(orgDate, this.mainControl.UserInfo.OrganizationID);

                    if (parentRow != null)
                    {
                        hashtable.Add("1040121010050000", new object[3] { null, parentRow["organization_id"], "." });
                        hashtable.Add("1040121010070001", new object[3] { null, parentRow["10101"], "." });
                        hashtable.Add("10000", new object[3] { null, parentRow["103010101"], "." });
                        hashtable.Add("11300", new object[3] { null, parentRow["2"], "." });
                        hashtable.Add("106020207", new object[3] { null, parentRow["1"], "." });
                        hashtable.Add("105030803", new object[3] { null, GetCombinedValue(parentRow), "." });
                        return;
                    }

                    hashtable.Add("1040121010050000", new object[3] { null, string.Empty, "." });
                    hashtable.Add("1040121010070001", new object[3] { null, string.Empty, "." });
                    hashtable.Add("10000", new object[3] { null, string.Empty, "." });
                    hashtable.Add("11300", new object[3] { null, string.Empty, "." });
                    hashtable.Add("106020207", new object[3] { null, string.Empty, "." });
                    hashtable.Add("105030803", new object[3] { null, string.Empty, "." });
                }
            }
        }
        #endregion

        #region // 更新系統變數值
        /// <summary>
        /// 更新系統變數值
        /// </summary>
        internal void UpdateCache()
        {
            // Refreshes the cache in place instead of clearing it. Every system_var row is
            // inserted or overwritten, but ids no longer in system_var stay cached with their old
            // values.
            Database database;

            if (this.mainControl != null)
            {
                database = this.mainControl.DbMain;
            }
            else
            {
                database = this.db;
            }

            // 區分那些資料庫
            if ((int)database.WorkingMode == AppMode.FTConnectionMode.InHouse.GetHashCode() ||
                database.IsDev == true)
            {
                using (IDataReader dataReader = database.ExecuteReader(database.GetSqlStringCommand("select * from system_var")))
                {
                    while (dataReader.Read())
                    {
                        // Replacing the whole array also discards any in-memory value set by
                        // SetCachedValue in favour of the stored one.
                        if (hashtable.ContainsKey(dataReader["system_var_id"].ToString().Trim()))
                        {
                            hashtable[dataReader["system_var_id"].ToString().Trim()] = new object[3]
                            {
                                null,
                                dataReader["system_var_value"].ToString().Trim(),
                                dataReader["var_value_type"].ToString().Trim()
                            };
                        }
                        else
                        {
                            hashtable.Add(dataReader["system_var_id"].ToString().Trim(), new object[3]
                            {
                                null,
                                dataReader["system_var_value"].ToString().Trim(),
                                dataReader["var_value_type"].ToString().Trim()
                            });
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow row in database.LoadDataTable(database.GetSqlStringCommand
                    ("select * from system_var"), "system_var").Rows)
                {
                    if (hashtable.ContainsKey(row["system_var_id"].ToString().Trim()))
                    {
                        hashtable[row["system_var_id"].ToString().Trim()] = new object[3]
                        {
                            null,
                            row["system_var_value"].ToString().Trim(),
                            row["var_value_type"].ToString().Trim()
                        };
                    }
                    else
                    {
                        hashtable.Add(row["system_var_id"].ToString().Trim(),
                        new object[3]
                         {
                            null,
                            row["system_var_value"].ToString().Trim(),
                            row["var_value_type"].ToString().Trim()
                         });
                    }
                }
            }

            // With a main control, the seven organization-derived entries are recomputed from the
            // current parameter_values. A changed hierarchy or user organization is picked up
            // here, which GetOrganizationInfo does not do once the entries exist.
            if (mainControl != null)
            {
                DataTable orgDate = database.LoadDataTable(database.GetSqlStringCommand("select * from parameter_values"), "parameter_values");
                DataTable orgTable1 = orgDate;
                orgTable1.PrimaryKey = new DataColumn[] { orgDate.Columns["parameter_name"] };

                if (hashtable.ContainsKey("1040124052030001"))
                {
                    hashtable["1040124052030001"] = new object[3]
                        {
                            null,
                            GetOrganizationByID(orgDate, this.mainControl.UserInfo.OrganizationID).ToUpper(),
                            "."
                        };
                }
                else
                {
                    hashtable.Add("1040124052030001", new object[3]
                         {
                              null,
                              GetOrganizationByID(orgDate, this.mainControl.UserInfo.OrganizationID).ToUpper(),
                              "."
                         });
                }

                // 讀取參數檔內容
                DataRow parentRow = GetParentRowByID(orgDate, this.mainControl.UserInfo.OrganizationID);

                // Each key is inserted or overwritten, and both exits come after 105030803, so all
                // seven keys are present afterwards.
                if (parentRow != null)
                {
                    if (hashtable.ContainsKey("1040121010050000"))
                    {
                        hashtable["1040121010050000"] = new object[3] { null, parentRow["organization_id"], "." };
                    }
                    else
                    {
                        hashtable.Add("1040121010050000", new object[3] { null, parentRow["organization_id"], "." });
                    }

                    if (hashtable.ContainsKey("1040121010070001"))
                    {
                        hashtable["1040121010070001"] = new object[3] { null, parentRow["10101"], "." };
                    }
                    else
                    {
                        hashtable.Add("1040121010070001", new object[3] { null, parentRow["10101"], "." });
                    }

                    if (hashtable.ContainsKey("10000"))
                    {
                        hashtable["10000"] = new object[3] { null, parentRow["103010101"], "." };
                    }
                    else
                    {
                        hashtable.Add("10000", new object[3] { null, parentRow["103010101"], "." });
                    }

                    if (hashtable.ContainsKey("11300"))
                    {
                        hashtable["11300"] = new object[3] { null, parentRow["2"], "." };
                    }
                    else
                    {
                        hashtable.Add("11300", new object[3] { null, parentRow["2"], "." });
                    }

                    if (hashtable.ContainsKey("106020207"))
                    {
                        hashtable["106020207"] = new object[3] { null, parentRow["1"], "." };
                    }
                    else
                    {
                        hashtable.Add("106020207", new object[3] { null, parentRow["1"], "." });
                    }

                    if (hashtable.ContainsKey("105030803"))
                    {
                        hashtable["105030803"] = new object[3] { null, GetCombinedValue(parentRow), "." };
                        return;
                    }

                    hashtable.Add("105030803", new object[3] { null, GetCombinedValue(parentRow), "." });
                    return;
                }

                // When no ancestor has 10101 set, the six entries are reset to empty strings.
                if (hashtable.ContainsKey("1040121010050000"))
                {
                    hashtable["1040121010050000"] = new object[3] { null, string.Empty, "." };
                }
                else
                {
                    hashtable.Add("1040121010050000", new object[3] { null, string.Empty, "." });
                }

                if (hashtable.ContainsKey("1040121010070001"))
                {
                    hashtable["1040121010070001"] = new object[3] { null, string.Empty, "." };
                }
                else
                {
                    hashtable.Add("1040121010070001", new object[3] { null, string.Empty, "." });
                }

                if (hashtable.ContainsKey("10000"))
                {
                    hashtable["10000"] = new object[3] { null, string.Empty, "." };
                }
                else
                {
                    hashtable.Add("10000", new object[3] { null, string.Empty, "." });
                }

                if (hashtable.ContainsKey("11300"))
                {
                    hashtable["11300"] = new object[3] { null, string.Empty, "." };
                }
                else
                {
                    hashtable.Add("11300", new object[3] { null, string.Empty, "." });
                }

                if (hashtable.ContainsKey("106020207"))
                {
                    hashtable["106020207"] = new object[3] { null, string.Empty, "." };
                }
                else
                {
                    hashtable.Add("106020207", new object[3] { null, string.Empty, "." });
                }

                if (hashtable.ContainsKey("105030803"))
                {
                    hashtable["105030803"] = new object[3] { null, string.Empty, "." };
                    return;
                }

                hashtable.Add("105030803", new object[3] { null, string.Empty, "." });
            }
        }
        #endregion

        #region // 組合值
        /// <summary>
        /// Reached only from GetSystemVar when routing did not apply to 2050. The same routing test
        /// then fails for its three parts, so all three come from the cache. A missing part makes
        /// GetSystemVar report it and return null, and ToString then throws. Example: 2040 "Main",
        /// 10090 blank and 105020217 "B1" give "Main B1".
        /// </summary>
        private string GetCombinedValue()
        {
            string str0 = GetSystemVar("10090").ToString().Trim();
            str0 = str0 != string.Empty ? " " + str0 : string.Empty;
            string str1 = GetSystemVar("105020217").ToString().Trim();
            str1 = str1 != string.Empty ? " " + str1 : string.Empty;
            return GetSystemVar("2040").ToString().Trim() + str0 + str1;
        }

        /// <summary>
        /// Same joining rule applied to a parameter_values row. DBNull cells become blank, so
        /// "Main", DBNull and "B1" give "Main B1".
        /// </summary>
        private string GetCombinedValue(DataRow parentRow)
        {
            string str0 = parentRow["10090"].ToString().Trim();
            str0 = str0 != string.Empty ? " " + str0 : string.Empty;
            string str1 = parentRow["105020217"].ToString().Trim();
            str1 = str1 != string.Empty ? " " + str1 : string.Empty;
            return parentRow["2040"].ToString().Trim() + str0 + str1;
        }
        #endregion
    }
}
