/*
 * Builds a per-employee meal summary table and the raw meal registration lists behind it, using
 * Oracle SQL through the base class's DbMain, DataSet and DataTable. The public filter fields
 * (date, end date, organization, employee list, meal dates and meal times) are set first and then
 * read by the Load methods. LoadData takes the meal names from OFM_MEAL_TIME and turns each into a
 * group of columns (NAME, NAME_COUNTS, NAME_NAME, NAME_NOTES) on every employee row, then totals
 * prices and balance. GetSqlSelectFieldMealTime builds the same column groups in SQL and records
 * the names in lstcolumn, which LoadFields then turns into field entries.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Time : ObjectBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so a constructor's LoadData call
        /// always sees the current time and empty filters.
        /// </summary>
        public DateTime MEAL_DATE = DateTime.Now;
        public DateTime MEAL_END = DateTime.Now;
        /// <summary>
        /// When not empty, LoadData keeps only employees whose ORG_LEVEL1 equals this value.
        /// </summary>
        public string PR_ORGANIZATION = string.Empty;
        /// <summary>
        /// Comma-separated employee keys; spaces are stripped in SQL before matching, so "12, 34"
        /// and "12,34" select the same rows.
        /// </summary>
        public string LIST_EMPLOYEE = string.Empty;
        /// <summary>
        /// Bound as one string inside an IN list, so it matches only a MEAL_DATE whose 'YYYY-MM-DD'
        /// text equals the whole value.
        /// </summary>
        public string LIST_MEAL_DATE = string.Empty;
        public string LIST_MEAL_TIME = string.Empty;
        /// <summary>
        /// Only its emptiness matters: when non-empty, LoadData excludes a fixed pair of ORG_LEVEL1
        /// keys.
        /// </summary>
        public string EXCLUSION_OG = string.Empty;
        /// <summary>
        /// Uppercased meal names with no duplicates, filled only by GetSqlSelectFieldMealTime and
        /// read by LoadFields.
        /// </summary>
        private List<string> lstcolumn = new List<string>();
        /// <summary>
        /// Loads data first and registers fields afterwards, so meal columns reach FieldCollection
        /// only if lstcolumn was already filled.
        /// </summary>
        public Ofm_Meal_Time(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Meal_Time")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; only the field list is built.
        /// </summary>
        public Ofm_Meal_Time(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Meal_Time")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Ofm_Meal_Time(GARRERIAMain ftsmain, bool isempty, bool Nodanhmuc) : base(ftsmain, "Ofm_Meal_Time")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Registers a fixed set of columns, then four more per meal name in lstcolumn, and lists
        /// those meal columns as excluded.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_PK", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION2", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_CODE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_PK", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MEAL_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOP_MEAL_C", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NET_MEAL_C", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_TIME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTER_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOP_MEAL", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NET_MEAL", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PK_SEQ", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NET_MOUNT", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_PRICE", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BALANCE", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FREM_TIME_PK", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FREQUENTLY_TIME_CODE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FREQUENTLY_TIME_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG3", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG4", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG4_NAME", System.Data.DbType.String, false));
            // Collects the meal column names in the same pass that registers them, so the excluded
            // list always matches the added fields.
            string strSql = "";
            foreach (var item in this.lstcolumn)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, item, System.Data.DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, item + "_COUNTS", System.Data.DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, item + "_NAME", System.Data.DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, item + "_NOTES", System.Data.DbType.String, false));
                // For lstcolumn ["LUNCH"] strSql becomes
                // ";LUNCH;LUNCH_COUNTS;LUNCH_NAME;LUNCH_NOTES", each meal appending to the
                // previous text.
                string[] strs = new string[]
                {
                    strSql, ";", item, ";", item, "_COUNTS;", item, "_NAME;", item, "_NOTES"
                };
                strSql = string.Concat(strs);
            }
            // With the example above the result is
            // "MealCounts;LUNCH;LUNCH_COUNTS;LUNCH_NAME;LUNCH_NOTES"; the leading semicolon from
            // the loop separates the fixed name from the meal names.
            this.ExcludedFieldList = string.Concat("MealCounts", strSql);
        }

        /// <summary>
        /// Sets the function constant MIRORIA_NOT_PERMISSION for this object.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Returns a SELECT body without the SELECT keyword; isNet true yields constant placeholder
        /// meal columns, false yields per-employee counts joined from this table.
        /// </summary>
        private string GetSqlSelectFieldMealTime(bool isNet)
        {
            string strSql = "SELECT NAME FROM OFM_MEAL_TIME";
            // Meal names are read anew on every call, so a newly added meal shows up on the next
            // query.
            DataTable mealtimes = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), "MEAL_TIME");
            string mealnames = "";
            string sqlfield = "";
            foreach (DataRow node in mealtimes.Rows)
            {
                // Uppercased so column names and the UPPER(TYPE_TIME) comparison share one
                // spelling.
                string mealname = node["NAME"].ToString().ToUpper();
                string mealtop = string.Concat("M_", mealname);
                string netmeals = string.Concat("M_", mealname, "_COUNTS");
                // Single quotes are doubled only for the literal compared with TYPE_TIME; aliases
                // and column names use mealname as it is.
                string mealvalue = mealname.Replace("'", "''");
                // Keeps lstcolumn free of duplicates across repeated calls.
                if (this.lstcolumn.IndexOf(mealname) == -1)
                {
                    this.lstcolumn.Add(mealname);
                }
                if (isNet)
                {
                    // For "LUNCH" this adds ",0 AS LUNCH,0 AS LUNCH_COUNTS,'' AS LUNCH_NAME,'' AS
                    // LUNCH_NOTES", giving typed empty columns without any join.
                    mealnames = string.Concat(new string[]
                    {
                        mealnames,
                        ",0 AS ",
                        mealname,
                        ",0 AS ",
                        mealname,
                        "_COUNTS,'' AS ",
                        mealname,
                        "_NAME,'' AS ",
                        mealname,
                        "_NOTES"
                    });
                }
                else
                {
                    // Counts undeleted rows per employee for this meal type, aliased M_LUNCH for
                    // "LUNCH" and joined back on EMPLOYEE_PK.
                    sqlfield = string.Concat(new string[]
                    {
                        sqlfield,
                        " LEFT JOIN (SELECT EMPLOYEE_PK, COUNT(PK_SEQ) AS CNT FROM ",
                        this.TableName,
                        " WHERE IS_DELETED=0 AND UPPER(TYPE_TIME)='",
                        mealvalue,
                        "' GROUP BY EMPLOYEE_PK) ",
                        mealtop,
                        " ON ",
                        mealtop,
                        ".EMPLOYEE_PK=A.EMPLOYEE_PK"
                    });
                    // Sums TOP_MEAL for rows of this meal with TOP_MEAL above zero, aliased
                    // M_LUNCH_COUNTS.
                    sqlfield = string.Concat(new string[]
                    {
                        sqlfield,
                        " LEFT JOIN (SELECT EMPLOYEE_PK, SUM(TOP_MEAL) AS QTY FROM ",
                        this.TableName,
                        " WHERE IS_DELETED=0 AND UPPER(TYPE_TIME)='",
                        mealvalue,
                        "' AND TOP_MEAL>0 GROUP BY EMPLOYEE_PK) ",
                        netmeals,
                        " ON ",
                        netmeals,
                        ".EMPLOYEE_PK=A.EMPLOYEE_PK"
                    });
                    // NVL turns employees without a matching joined row into 0 instead of NULL,
                    // because LEFT JOIN keeps them with empty values.
                    mealnames = string.Concat(new string[]
                    {
                        mealnames,
                        ",NVL(",
                        mealtop,
                        ".CNT,0) AS ",
                        mealname,
                        ",NVL(",
                        netmeals,
                        ".QTY,0) AS ",
                        mealname,
                        "_COUNTS"
                    });
                }
            }
            // Joins are placed between the table alias A and the WHERE clause, so callers can
            // append further " AND ..." conditions.
            return string.Concat(new string[]
            {
                " A.*",
                mealnames,
                " FROM ",
                this.TableName,
                " A",
                sqlfield,
                " WHERE A.IS_DELETED=0"
            });
        }

        /// <summary>
        /// Fetches only the column layout: the placeholder query plus " AND 1=0" returns no rows
        /// but creates every meal column.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = string.Concat("SELECT", GetSqlSelectFieldMealTime(true));
            strSql = string.Concat(strSql, " AND 1=0");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Clearing the previous rows before LoadDataSet keeps old rows from mixing with new
            // ones in the same named table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are added after the main table so they share its DataSet.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // NoDanhmuc true skips every lookup table.
            if (this.NoDanhmuc == false)
            {
                // Each lookup is loaded only when its table is missing, so repeated calls on the
                // same DataSet do not load it again.
                if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE", "EMPLOYEE_PK", "CODE");
                }
                if (this.DataSet.Tables.IndexOf("CD_frequently_time") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CD_frequently_time", "FRE_TIME_PK", "CODE");
                }
                if (this.DataSet.Tables.IndexOf("Muc_Khau_Tru") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Muc_Khau_Tru", "REASON_ID", "CODE");
                }
                if (this.DataSet.Tables.IndexOf("MEAL_TIME") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MEAL_TIME", "MEAL_TIME_PK", "CODE");
                }
            }
        }

        /// <summary>
        /// Builds a single-row query of scalar subqueries against comm_org_komu; orgId is inserted
        /// after the last column, so ", :ORGIDS" adds one more selected expression.
        /// </summary>
        private string GetOrgId(string orgId = "")
        {
            return string.Concat(@"SELECT
                        (SELECT CODE FROM comm_org_komu WHERE pk_seq = :ORGID_VALUE) AS ORGID_VALUE,
                        (SELECT CODE FROM comm_org_komu WHERE pk_seq = :ORGID_SECOND) AS ORGID_SECOND,
                        (SELECT CODE FROM comm_org_komu WHERE pk_seq = :ORGID_THIRD) AS ORGID_THIRD,
                        (SELECT CODE FROM comm_org_komu WHERE pk_seq IN(:ORGID_CSKP1,:ORGID_CSKP2,:ORGID_CSKP3,:ORGID_CSKP4,:ORGID_CSKP5,:ORGID_CSKP6)) AS ORGID_CSKP", orgId, @"
                        FROM dual");
        }

        /// <summary>
        /// Loads employees, fills their meal columns and totals from the table sorted by employee
        /// and meal, then appends one row for each employee found in a second such table.
        /// </summary>
        public override void LoadData()
        {
            // Each name here becomes the meal column name that the loops below write into.
            string strSql = "SELECT NAME FROM OFM_MEAL_TIME";
            DataTable mealtimes = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql), "MEAL_TIME");
            strSql = @"SELECT 
                    B.NAME AS ORGANIZATION2, 
                    A.PK_SEQ AS EMPLOYEE_PK,
                    A.GENDER,
                    A.CODE,A.CODE EMPLOYEE_CODE,
                    A.FULL_NAME,
                    A.BIRTH_DATE,A.WORKING_STATUS,A.RELIEVE_DATE,A.RESIGN_REASON,A.ORG_LEVEL2,
                    A.ORG_LEVEL1 AS ORGANIZATION_PK,
                    A.ORG3,A.ORG4,
                    NVL1(A.LEVELED_DATE,SYSDATE) LEVELED_DATE  
                    FROM HR_EMPLOYEE A ,COMM_ORG_KOMU B 
                    WHERE A.IS_DELETED=0 AND A.ORG_LEVEL1=B.PK_SEQ";
            // The filter is added only when a value is set; the ORG_LEVEL1 parameter itself is
            // bound in every case.
            if (this.PR_ORGANIZATION != string.Empty)
                strSql = string.Concat(strSql, @" AND A.ORG_LEVEL1 = :ORG_LEVEL1");
            if (this.EXCLUSION_OG != string.Empty)
                strSql = string.Concat(strSql, @" AND A.ORG_LEVEL1 NOT IN (91322476,92155847)");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG_LEVEL1", DbType.String, this.PR_ORGANIZATION);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EXCLUSION_OG", DbType.String, this.EXCLUSION_OG);
            // Clears rows from a previous load before LoadDataSet fills the same named table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            string mealname = string.Empty;
            // Called with an empty string, so the query has only its base columns.
            strSql = GetOrgId("");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
            DataTable config = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Ofm_Meal_Time");
            DataRow row = null;
            DataView viewemp = config.DefaultView;
            // FindRows below needs this sort; the key order (employee key, then meal name) must
            // match the order of the values passed to it.
            viewemp.Sort = "EMPLOYEE_PK asc, TYPE_TIME asc";
            decimal totalmonth = 0, counts = 0, netmeals = 0, netmounts = 0, total = 0;
            string org;
            string notes;
            foreach (DataRow emp in this.DataTable.Rows)
            {
                // Totals are reset for each employee so sums never carry over between rows.
                totalmonth = 0; counts = 0; netmeals = 0; netmounts = 0; total = 0;
                org = "";
                foreach (DataRow request in mealtimes.Rows)
                {
                    // Deleted meal rows are skipped, since reading a deleted row's fields throws.
                    if (request.RowState != DataRowState.Deleted)
                    {
                        mealname = request["NAME"].ToString().ToUpper();
                        // Only the first match is used; further rows for the same employee and
                        // meal are ignored.
                        DataRowView found = viewemp.FindRows(new object[] { emp["EMPLOYEE_PK"].ToString(), mealname }).FirstOrDefault();
                        row = found == null ? null : found.Row;
                        if (row != null)
                        {
                            // Meal columns are written only when the table has them; the identity
                            // and price totals below are still updated either way.
                            if (this.DataTable.Columns.Contains(mealname))
                            {
                                // Notes hold three lines: the frequently-time code, the register
                                // month as MM/yyyy, and FREM_TIME_PK.
                                notes = string.Concat(row["FREQUENTLY_TIME_CODE"].ToString(), "\r\n", Convert.ToDateTime(row["REGISTER_DATE"]).ToString("MM/yyyy"), "\r\n", row["FREM_TIME_PK"].ToString());
                                emp[mealname] = row["TOP_MEAL_C"];
                                emp[string.Concat(mealname, "_COUNTS")] = row["NET_MEAL_C"];
                                emp[string.Concat(mealname, "_NAME")] = row["MEAL_NAME"];
                                emp[string.Concat(mealname, "_NOTES")] = notes;
                                // Convert.ToInt16 throws on DBNull or on values outside
                                // -32768..32767.
                                totalmonth += Convert.ToInt16(row["TOP_MEAL_C"]);
                                counts += Convert.ToInt16(row["NET_MEAL_C"]);
                            }
                            emp["EMPLOYEE_CODE"] = row["EMPLOYEE_CODE"];
                            emp["EMPLOYEE_NAME"] = row["EMPLOYEE_NAME"];
                            emp["ORGANIZATION_PK"] = row["ORGANIZATION_PK"];
                            emp["ORGANIZATION_NAME"] = row["ORGANIZATION_NAME"];
                            // netmeals collects NET_MOUNT and netmounts collects TOTAL; the names
                            // cross over, so map them by the assignments below.
                            netmeals += Convert.ToDecimal(row["NET_MOUNT"]);
                            netmounts += Convert.ToDecimal(row["TOTAL"]);
                            // TOTAL_PRICE and EXTRA_PRICE both count toward the charge, e.g. 300
                            // plus 20 adds 320.
                            total = total + Convert.ToDecimal(row["TOTAL_PRICE"]) + Convert.ToDecimal(row["EXTRA_PRICE"]);
                            // Job statuses of all matched meals are joined with ';', e.g. "A" then
                            // "B" gives "A;B".
                            if (org == string.Empty)
                            {
                                org = row["JOB_STATUS"].ToString();
                            }
                            else
                            {
                                org = string.Concat(org, ";", row["JOB_STATUS"].ToString());
                            }
                        }
                        else
                        {
                            // An unmatched meal gets zero counts and an empty name; its _NOTES
                            // value is left as it was.
                            emp[mealname] = 0;
                            emp[string.Concat(mealname, "_COUNTS")] = 0;
                            emp[string.Concat(mealname, "_NAME")] = "";
                        }
                    }
                }
                emp["MEAL_DATE"] = MEAL_DATE;
                emp["TOP_MEAL"] = totalmonth;
                emp["NET_MEAL"] = counts;
                emp["NET_MOUNT"] = netmeals;
                emp["TOTAL"] = netmounts;
                emp["TOTAL_PRICE"] = total;
                // Balance is TOTAL minus the charge, e.g. 500 - 320 = 180.
                emp["BALANCE"] = netmounts - total;
                emp["JOB_STATUS"] = org;
            }

            // The same query with ", :ORGIDS" appended supplies rows that become new employee
            // rows.
            strSql = GetOrgId(", :ORGIDS");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
            DataTable mealP = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Ofm_Meal_Time");
            DataView viewP = mealP.DefaultView;
            viewP.Sort = "EMPLOYEE_PK asc, TYPE_TIME asc";
            // Field<string> requires EMPLOYEE_PK to hold text; each distinct key becomes one new
            // row.
            List<string> lstMeal = mealP.AsEnumerable().Select(r => r.Field<string>("EMPLOYEE_PK")).Distinct().ToList();
            // No rows from this query leaves the table exactly as the first pass built it.
            if (mealP.Rows.Count > 0)
            {
                foreach (var empP in lstMeal)
                {
                    // The first row for the employee supplies the identity columns; the per-meal
                    // rows come from viewP.
                    row = mealP.Select(string.Concat("EMPLOYEE_PK='", empP, "'")).FirstOrDefault();
                    totalmonth = 0; counts = 0; netmeals = 0; netmounts = 0; total = 0;
                    org = "";
                    // New rows are appended whether or not the first pass already holds a row with
                    // the same EMPLOYEE_PK.
                    DataRow emp = this.DataTable.NewRow();
                    emp["EMPLOYEE_PK"] = empP;
                    emp["EMPLOYEE_CODE"] = row["EMPLOYEE_CODE"];
                    emp["EMPLOYEE_NAME"] = row["EMPLOYEE_NAME"];
                    emp["ORGANIZATION_PK"] = row["ORGANIZATION_PK"];
                    emp["ORGANIZATION_NAME"] = row["ORGANIZATION_NAME"];
                    foreach (DataRow request in mealtimes.Rows)
                    {
                        if (request.RowState != DataRowState.Deleted)
                        {
                            mealname = request["NAME"].ToString().ToUpper();
                            DataRowView found = viewP.FindRows(new object[] { empP, mealname }).FirstOrDefault();
                            DataRow mealrow = found == null ? null : found.Row;
                            // The column check wraps both branches here, so unlike the first pass
                            // nothing, not even a total, changes for a meal without a column.
                            if (this.DataTable.Columns.Contains(mealname))
                            {
                                if (mealrow != null)
                                {
                                    // Same three-line note as in the first pass, but the last line
                                    // is FREM_TIME_NAME.
                                    notes = string.Concat(mealrow["FREQUENTLY_TIME_CODE"].ToString(), "\r\n", Convert.ToDateTime(mealrow["REGISTER_DATE"]).ToString("MM/yyyy"), "\r\n", mealrow["FREM_TIME_NAME"]?.ToString());
                                    emp[mealname] = mealrow["TOP_MEAL_C"];
                                    emp[string.Concat(mealname, "_COUNTS")] = mealrow["NET_MEAL_C"];
                                    emp[string.Concat(mealname, "_NAME")] = mealrow["MEAL_NAME"];
                                    emp[string.Concat(mealname, "_NOTES")] = notes;
                                    totalmonth += Convert.ToInt16(mealrow["TOP_MEAL_C"]);
                                    counts += Convert.ToInt16(mealrow["NET_MEAL_C"]);
                                    netmeals += Convert.ToDecimal(mealrow["NET_MOUNT"]);
                                    netmounts += Convert.ToDecimal(mealrow["TOTAL"]);
                                    total = total + Convert.ToDecimal(mealrow["TOTAL_PRICE"]) + Convert.ToDecimal(mealrow["EXTRA_PRICE"]);
                                    if (org == string.Empty)
                                    {
                                        org = mealrow["JOB_STATUS"].ToString();
                                    }
                                    else
                                    {
                                        org = string.Concat(org, ";", mealrow["JOB_STATUS"].ToString());
                                    }
                                }
                                else
                                {
                                    emp[mealname] = 0;
                                    emp[string.Concat(mealname, "_COUNTS")] = 0;
                                    emp[string.Concat(mealname, "_NAME")] = "";
                                }
                            }
                        }
                    }
                    // The totals are computed the same way as for existing rows, so both kinds of
                    // row sum the same way.
                    emp["MEAL_DATE"] = MEAL_DATE;
                    emp["TOP_MEAL"] = totalmonth;
                    emp["NET_MEAL"] = counts;
                    emp["NET_MOUNT"] = netmeals;
                    emp["TOTAL"] = netmounts;
                    emp["TOTAL_PRICE"] = total;
                    emp["BALANCE"] = netmounts - total;
                    emp["JOB_STATUS"] = org;
                    // The row counts only once added; NewRow alone leaves it detached.
                    this.DataTable.Rows.Add(emp);
                }
            }
        }

        /// <summary>
        /// Loads undeleted registrations whose MEAL_DATE falls on the same calendar day as
        /// MEAL_DATE; comparing the TO_CHAR day text ignores the time of day.
        /// </summary>
        public void LoadDataByConfig()
        {
            string strSql = string.Concat(new string[]
            {
                "SELECT * ",
                " FROM OFM_MEAL_REGISTER WHERE IS_DELETED=0 ",
                " AND TO_CHAR(MEAL_DATE,'YYYY-MM-DD')=TO_CHAR(:MEAL_DATE,'YYYY-MM-DD')"
            });
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
            // Clearing the rows first makes the load a replacement, not an append.
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads registrations with meal time and frequently-time names, filtered by the optional
        /// list fields and a date range.
        /// </summary>
        public void LoadDataByImport()
        {
            string strSql = "";
            strSql = @"SELECT * FROM (";
            // The inner joins drop registrations without a matching CD_MEAL_TIME or undeleted
            // CD_FREQUENTLY_TIME row; TOP_MEAL counts that employee's timesheet rows on the meal
            // day.
            strSql = strSql + @"SELECT R.*, A.NAME AS TIME_NAME 
                       , B.CODE AS FREQUENTLY_TIME_CODE
                       , B.NAME AS FREQUENTLY_TIME_NAME
                       ,(SELECT COUNT(A.PK_SEQ) FROM SALARY_TIMESHEET A WHERE A.EMP_OR_ORG_PK = R.EMPLOYEE_PK AND A.IS_DELETED=0 AND TO_CHAR(A.WORK_DATE,'YYYY-MM-DD') = TO_CHAR(R.MEAL_DATE,'YYYY-MM-DD')) AS TOP_MEAL
                       FROM OFM_MEAL_REGISTER R
                       INNER JOIN CD_MEAL_TIME A ON A.PK_SEQ=R.FREM_TIME_PK
                       INNER JOIN CD_FREQUENTLY_TIME B ON R.FREQUENTLY_TIME_CODE=B.PK_SEQ
                       WHERE R.IS_DELETED = 0 AND B.IS_DELETED=0";

            // Wrapping both sides in commas makes "12,34" match key 34 but not 3 or 234.
            if (!string.IsNullOrEmpty(this.LIST_EMPLOYEE))
                strSql = strSql + @" AND INSTR(',' || REPLACE(:LIST_EMPLOYEE,' ','') || ',', ',' || R.EMPLOYEE_PK || ',') > 0";

            // A bind variable is one value, so the IN list matches only a TYPE_TIME equal to the
            // whole LIST_MEAL_TIME string.
            if (!string.IsNullOrEmpty(this.LIST_MEAL_TIME))
                strSql = strSql + @" AND R.TYPE_TIME IN (:TYPE_TIME)";

            if (!string.IsNullOrEmpty(this.LIST_MEAL_DATE))
                strSql = strSql + @" AND TO_CHAR(R.MEAL_DATE,'YYYY-MM-DD') IN (:LIST_MEAL_DATE)";

            // The range filter applies only when both MEAL_DATE and MEAL_END are on or after a
            // fixed cutoff.
            if (this.MEAL_DATE >= new DateTime(2022, 02, 17) && this.MEAL_END >= new DateTime(2022, 02, 17))
            {
                strSql = strSql + @" AND TO_CHAR(R.MEAL_DATE,'YYYY-MM-DD') >= TO_CHAR(:MEAL_DATE,'YYYY-MM-DD') AND TO_CHAR(R.MEAL_DATE,'YYYY-MM-DD') <= TO_CHAR(:TO_DATE,'YYYY-MM-DD')";
            }

            // The outer SELECT lets the filter refer to the computed TOP_MEAL alias.
            strSql = strSql + @") X WHERE X.TOP_MEAL>=0";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "LIST_EMPLOYEE", DbType.String, this.LIST_EMPLOYEE);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "LIST_MEAL_DATE", DbType.String, this.LIST_MEAL_DATE);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TYPE_TIME", DbType.String, this.LIST_MEAL_TIME);
            // The condition must stay identical to the one above, since these parameters are bound
            // only when the range text was added.
            if (this.MEAL_DATE >= new DateTime(2022, 02, 17) && this.MEAL_END >= new DateTime(2022, 02, 17))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TO_DATE", DbType.DateTime, this.MEAL_END);
            }
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the current user's undeleted registrations for the month of MEAL_DATE or the month
        /// of MEAL_END.
        /// </summary>
        public void LoadDataByEmployee()
        {
            string strSql = @"SELECT 
                                              * 
                                            FROM 
                                              OFM_MEAL_REGISTER 
                                            WHERE 
                                              IS_DELETED = 0 
                                              AND EMPLOYEE_PK=:EMPLOYEE_ID 
                                              AND (
                                                TO_CHAR(MEAL_DATE, 'YYYYMM')= TO_CHAR(
                                                  :MEAL_DATE, 'YYYYMM'
                                                )
                                                OR TO_CHAR(MEAL_DATE, 'YYYYMM') = TO_CHAR(:MEAL_DATE2, 'YYYYMM')
                                              )";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The employee comes from the logged-in user's UserInfo, not from LIST_EMPLOYEE.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Convert.ToString(((GARRERIAMain)this.GARRERIAMain).UserInfo.EmployeeId));
            // First of MEAL_DATE's month plus one month minus one day gives its last day, e.g. the
            // 15th of month 3 becomes the last day of month 3, so only year and month reach the
            // YYYYMM comparison.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, new DateTime(this.MEAL_DATE.Year, this.MEAL_DATE.Month, 1).AddMonths(1).AddDays(-1d));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE2", DbType.DateTime, this.MEAL_END);
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads undeleted registrations in MEAL_DATE's month for the employees listed in
        /// LIST_EMPLOYEE, matched by the same comma-wrapped INSTR test as LoadDataByImport.
        /// </summary>
        public void LoadDataByDate()
        {
            string strSql = @"SELECT
                                              * 
                                            FROM 
                                              OFM_MEAL_REGISTER 
                                            WHERE 
                                              IS_DELETED = 0 
                                              AND TO_CHAR(MEAL_DATE, 'YYYY-MM')= TO_CHAR(
                                                  :MEAL_DATE, 'YYYY-MM'
                                                )
                                              AND  INSTR(',' || REPLACE(:EMPLOYEE_PK,' ','') || ',', ',' || EMPLOYEE_PK || ',') > 0";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_DATE", DbType.DateTime, this.MEAL_DATE);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_PK", DbType.String, this.LIST_EMPLOYEE);
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();
            // The rows land in the DataSet table named TableName; DataTable is not reassigned
            // here, so it still points to whatever table it held before.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
        }
    }
}
