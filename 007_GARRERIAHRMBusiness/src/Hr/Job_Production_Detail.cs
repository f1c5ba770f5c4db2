/*
 * Loads and describes rows of the HR_JOB_PRODUCTION_DETAIL table (per-employee production job
 * lines with quantities, rates, money and overtime) into the DataSet owned by the ObjectBase base
 * class. Callers set public filter fields or the *_Order properties first, then call one of the
 * Load* methods; each builds a SQL string, clears the current DataTable, fills DataSet under
 * TableName and points DataTable at the result. Most loaders start from the shared SELECT made by
 * SQL_Data and Field_Date, which adds a selection flag, an id alias, time-of-day columns and a
 * localized status label. Several then call LoadOtherDm to attach lookup tables once per DataSet.
 * The IsLoad_FILE_JPD flag must be settled before LoadFields and the loaders run, because it
 * changes both the field list and the selected columns.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;


namespace GARRERIA.HRMBusiness.Hr
{
    /// <summary>
    /// Data object bound to HR_JOB_PRODUCTION_DETAIL; the field list comes from LoadFields and rows
    /// come from whichever Load* method was called last.
    /// </summary>
    public class Job_Production_Detail : ObjectBase
    {
        /// <summary>
        /// Selection flag kept on the object; the queries separately return a per-row is_select
        /// column fixed at 0.
        /// </summary>
        public Boolean is_select = false;
        /// <summary>
        /// When non-empty, LoadData restricts rows to this PR_KEY; an empty value adds no
        /// condition.
        /// </summary>
        public String pr_key = string.Empty;
        /// <summary>
        /// Parent key: LoadData filters on it when non-empty, and the parameterless
        /// LoadDataByFR_KEY always filters on it.
        /// </summary>
        public String fr_key = string.Empty;
        /// <summary>
        /// When non-empty, LoadData parses it with Guid.Parse, so it must be a valid GUID string or
        /// that call throws before any query runs.
        /// </summary>
        public String pr_key_parent = "";
        /// <summary>
        /// Used by LoadData (to skip rows with other employees' draft transactions),
        /// LoadAssignedJobsByEmployee and LoadDataDetail.
        /// </summary>
        public String employee_id = "";
        /// <summary>
        /// The date range in LoadData applies only when both day_start and day_end differ from
        /// DateTime.MinValue; setting just one has no effect.
        /// </summary>
        public DateTime day_start = DateTime.MinValue;
        public DateTime day_end = DateTime.MinValue;
        /// <summary>
        /// LoadDataDetail adds its TASK_FROM_DATE condition only when this is not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime tran_date = DateTime.MinValue;
        /// <summary>
        /// Backing fields for the *_Order properties, read only by
        /// LoadProductionDetailsByOrderFilter; null or empty means "no filter" there.
        /// </summary>
        DateTime? _TRAN_DATE_ORDER = null;
        string _SHIFT_ID_ORDER = null;
        String _EMPLOYEE_ID_ORDER = null;
        /// <summary>
        /// Controls whether FILE_JPD is part of the field list and the selected columns; it must be
        /// set before LoadFields runs, which the constructor taking isLoad_FILE_JPD does.
        /// </summary>
        public Boolean IsLoad_FILE_JPD = false;
        /// <summary>
        /// Transaction date for the order filter; only its date part is sent, and in the non-group
        /// branch both it and Employee_Id_Order are needed for any row to come back.
        /// </summary>
        public DateTime? Tran_Date_Order
        {
            get { return _TRAN_DATE_ORDER; }
            set { _TRAN_DATE_ORDER = value; }
        }

        /// <summary>
        /// Shift filter; in the group branch it filters the main query, elsewhere it switches the
        /// pending lookup to a single-row scalar query.
        /// </summary>
        public String Shift_Id_Order
        {
            get { return _SHIFT_ID_ORDER; }
            set { _SHIFT_ID_ORDER = value; }
        }

        /// <summary>
        /// Employee whose plan rows the non-group branch of LoadProductionDetailsByOrderFilter
        /// looks up; without it that branch returns no rows.
        /// </summary>
        public String Employee_Id_Order
        {
            get { return _EMPLOYEE_ID_ORDER; }
            set { _EMPLOYEE_ID_ORDER = value; }
        }

        /// <summary>
        /// Loads with the default filters right away and leaves IsLoad_FILE_JPD false, so FILE_JPD
        /// is excluded.
        /// </summary>
        public Job_Production_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_JOB_PRODUCTION_DETAIL")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khai báo 1 DM rỗng nếu ko load data:
        /// VD: Danhmuc dm = new Danhmuc(ftsmain,true);
        /// </summary>
        public Job_Production_Detail(GARRERIAMain ftsmain, Boolean isempty, Boolean isLoad_FILE_JPD = false)
            : base(ftsmain, "HR_JOB_PRODUCTION_DETAIL")
        {
            // Assigned before LoadData and LoadFields so both see the flag; if isempty is true no
            // query runs and only the field list is built.
            IsLoad_FILE_JPD = isLoad_FILE_JPD;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet table instead of querying, so only the field metadata is set
        /// up.
        /// </summary>
        public Job_Production_Detail(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "HR_JOB_PRODUCTION_DETAIL")
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, registering every column with its
        /// DbType through the shared FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            // DAY_START and DAY_END are the only entries registered with the last argument set to
            // true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_TIME", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPECIFICATION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIECE_RATE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIECE_RATE_EXCESS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ACTUAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_LAST_EVALUATED_ORDER", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXCESS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONEY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOWANCES", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NIGHT_WORK_MONEY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_PER_HOUR", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_PER_HOUR_EXCESS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_HOUR", DbType.Decimal, false));

            // FILE_JPD is registered only when the flag is on, matching the placeholder column
            // Field_Date and LoadDelegatedDetailsByFR_KEY add to the query.
            if (IsLoad_FILE_JPD)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_JPD", DbType.String, false));
            }

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EACH_TIME_TOGO", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCESS_QUANTITY1", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCESS_QUANTITY2", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCESS_QUANTITY3", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_QUANTITY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_QUANTITY_REAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_TIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TARGET_TIME_REAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THREAD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_MONEY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_TIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNITS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEDUCTIONS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKSHIP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHANGE_OVERTIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_OVERTIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_UPDATE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_UPDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_UPDATE_NOTE", DbType.String, false));

            // PR_KEY is always placed in the comma-separated exclusion list; FILE_JPD joins it
            // when the flag is off, giving "PR_KEY,FILE_JPD".
            ExcludedFieldList = "PR_KEY";
            if (!IsLoad_FILE_JPD)
                ExcludedFieldList = ExcludedFieldList + ",FILE_JPD";
        }

        /// <summary>
        /// Builds the shared SELECT head: PR_KEY aliased as id, a constant 0 is_select, the column
        /// list from Field_Date, and a CASE turning STATUS codes into localized labels.
        /// </summary>
        private string SQL_Data()
        {
            // The pieces are joined with no separator, so each literal carries its own quotes and
            // spaces; a STATUS value matching none of the WHEN codes gives a NULL STATUS_NAME, as
            // a CASE with no ELSE does. The localized text is placed inside N'...' so it is read
            // as a Unicode literal.
            string[] infirlds = new string[] {
                "SELECT HR_JOB_PRODUCTION_DETAIL.PR_KEY as id, 0 as is_select,",
                Field_Date(),
                "\n,CASE HR_JOB_PRODUCTION_DETAIL.STATUS WHEN '",
                Hr_Job_Status.DRAFT,
                "' THEN N'",
                GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_DRAFT", "Draft"),
                "' WHEN '",
                Hr_Job_Status.PENDING,
                "' THEN N'",
                GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_PENDING", "Pending"),
                "' WHEN '",
                Hr_Job_Status.ACCEPTED,
                "' THEN N'",
                GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_ACCEPTED", "Accepted"),
                "' WHEN '",
                Hr_Job_Status.REJECTED,
                "' THEN N'",
                GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_REJECTED", "Rejected"),
                "' WHEN '",
                Hr_Job_Status.COMPLETED,
                "' THEN N'",
                GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_COMPLETED", "Completed"),
                "' END AS STATUS_NAME "
            };

            // The result ends at STATUS_NAME with no FROM clause; every caller appends its own
            // FROM, joins and WHERE.
            return string.Concat(infirlds);
        }
        /// <summary>
        /// Returns the explicit column list used by SQL_Data, plus start_time and end_time rebuilt
        /// as times of day.
        /// </summary>
        private string Field_Date()
        {
            // START_TIME and END_TIME are formatted as HH:mm and cast back onto one fixed calendar
            // day written in the query, so only the time of day survives: a stored 07:45:30 comes
            // back as 07:45 on that day, with the seconds dropped.
            string sql = "\n" +
                "HR_JOB_PRODUCTION_DETAIL.PR_KEY,HR_JOB_PRODUCTION_DETAIL.FR_KEY,HR_JOB_PRODUCTION_DETAIL.DAY_START,HR_JOB_PRODUCTION_DETAIL.DAY_END" +
                ",HR_JOB_PRODUCTION_DETAIL.NOTE,HR_JOB_PRODUCTION_DETAIL.FORM_NUMBER,HR_JOB_PRODUCTION_DETAIL.EFFECTIVE_DATE" +
                ",HR_JOB_PRODUCTION_DETAIL.SPECIFICATION,HR_JOB_PRODUCTION_DETAIL.SERIES,HR_JOB_PRODUCTION_DETAIL.PIECE_RATE" +
                ",HR_JOB_PRODUCTION_DETAIL.PIECE_RATE_EXCESS,HR_JOB_PRODUCTION_DETAIL.QUANTITY,HR_JOB_PRODUCTION_DETAIL.QUANTITY_ACTUAL" +
                ",HR_JOB_PRODUCTION_DETAIL.QUANTITY_LAST_EVALUATED_ORDER,HR_JOB_PRODUCTION_DETAIL.QUANTITY_EXCESS,HR_JOB_PRODUCTION_DETAIL.MONEY" +
                ",HR_JOB_PRODUCTION_DETAIL.ALLOWANCES,HR_JOB_PRODUCTION_DETAIL.NIGHT_WORK_MONEY,HR_JOB_PRODUCTION_DETAIL.OVERTIME_PER_HOUR" +
                ",HR_JOB_PRODUCTION_DETAIL.OVERTIME_PER_HOUR_EXCESS,HR_JOB_PRODUCTION_DETAIL.OVERTIME_HOUR,HR_JOB_PRODUCTION_DETAIL.EACH_TIME_TOGO" +
                ",HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID,HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_NAME,HR_JOB_PRODUCTION_DETAIL.EXCESS_QUANTITY1" +
                ",HR_JOB_PRODUCTION_DETAIL.EXCESS_QUANTITY2,HR_JOB_PRODUCTION_DETAIL.EXCESS_QUANTITY3,HR_JOB_PRODUCTION_DETAIL.TARGET_QUANTITY" +
                ",HR_JOB_PRODUCTION_DETAIL.TARGET_QUANTITY_REAL,HR_JOB_PRODUCTION_DETAIL.TARGET_TIME,HR_JOB_PRODUCTION_DETAIL.TARGET_TIME_REAL" +
                ",HR_JOB_PRODUCTION_DETAIL.THREAD_ID,HR_JOB_PRODUCTION_DETAIL.TIME_REAL,HR_JOB_PRODUCTION_DETAIL.TOTAL_MONEY" +
                ",HR_JOB_PRODUCTION_DETAIL.TOTAL_TIME,HR_JOB_PRODUCTION_DETAIL.UNITS,HR_JOB_PRODUCTION_DETAIL.DEDUCTIONS" +
                ",HR_JOB_PRODUCTION_DETAIL.LINE_ID,HR_JOB_PRODUCTION_DETAIL.WORKSHIP_ID,HR_JOB_PRODUCTION_DETAIL.DEPARTMENT_ID" +
                ",HR_JOB_PRODUCTION_DETAIL.CHANGE_OVERTIME,HR_JOB_PRODUCTION_DETAIL.NEW_OVERTIME,HR_JOB_PRODUCTION_DETAIL.OVERTIME_UPDATE_ID" +
                ",HR_JOB_PRODUCTION_DETAIL.OVERTIME_UPDATE,HR_JOB_PRODUCTION_DETAIL.OVERTIME_UPDATE_NOTE\n" +
                ",cast('02/02/1900 '+cast(format(HR_JOB_PRODUCTION_DETAIL.START_TIME, 'HH:mm') as varchar) as datetime) as start_time\n" +
                ",cast('02/02/1900 '+cast(format(HR_JOB_PRODUCTION_DETAIL.END_TIME, 'HH:mm') as varchar) as datetime) as end_time ";
            // With the flag on, FILE_JPD is selected as an empty varbinary so the column exists in
            // the result without reading any stored content.
            if (IsLoad_FILE_JPD)
            {
                sql += ",CAST('' AS VARBINARY(MAX)) AS FILE_JPD ";
            }
            return sql;
        }
        
        /// <summary>
        /// Main loader: combines SQL_Data with an employee-name join and optional filters, each
        /// added only when its field is set, then fills the DataSet.
        /// </summary>
        public override void LoadData()
        {
            String sql = SQL_Data();

            // WHERE 1=1 lets every optional condition start with AND; PR_KEY and FR_KEY conditions
            // appear only for non-empty values.
            sql = sql + "\n " +
                " ,isnull(HR_EMPLOYEE.EMPLOYEE_NAME, '') as employee_name"
                + " FROM HR_JOB_PRODUCTION_DETAIL "
                + " LEFT JOIN HR_EMPLOYEE ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE.EMPLOYEE_ID"
                + " WHERE 1=1 "
                + ((string.IsNullOrEmpty(pr_key)) ? "" : " AND HR_JOB_PRODUCTION_DETAIL.PR_KEY=@pr_key")
                + ((string.IsNullOrEmpty(fr_key)) ? "" : " AND HR_JOB_PRODUCTION_DETAIL.FR_KEY=@fr_key");
            // Hides detail rows that have a draft transaction belonging to a different employee;
            // rows with the current employee's own draft, or with no draft, remain.
            if (!string.IsNullOrWhiteSpace(employee_id))
            {
                sql = sql + " AND NOT EXISTS (SELECT 1 FROM (SELECT PR_KEY FROM HR_JOB_PRODUCTION_DETAIL_TRANSACTION WHERE STATUS='" + Job_Tran_Status.DRAFT + "' AND EMPLOYEE_ID!=@EMPLOYEE_ID) TEMP WHERE TEMP.PR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)";
            }
            // pr_key_parent is another FR_KEY condition, parsed to a Guid when the parameter is
            // added below.
            if (!string.IsNullOrEmpty(pr_key_parent))
            {
                sql += " AND HR_JOB_PRODUCTION_DETAIL.FR_KEY=@pr_key_parent";
            }
            // Both bounds are strict: a row whose DAY_START equals day_start, or whose DAY_END
            // equals day_end, is left out.
            if (day_start != DateTime.MinValue && day_end != DateTime.MinValue)
            {
                sql += " AND HR_JOB_PRODUCTION_DETAIL.DAY_START > @DAY_START AND HR_JOB_PRODUCTION_DETAIL.DAY_END < @DAY_END";
            }

            // Outside web mode, rows that are themselves in draft status and have no FR_KEY are
            // excluded.
            if (!GARRERIAMain.IsWeb)
            {
                sql += " AND NOT EXISTS (SELECT 1 FROM HR_JOB_PRODUCTION_DETAIL TEMP WHERE TEMP.STATUS = '" + Job_Tran_Status.DRAFT + "' AND TEMP.FR_KEY IS NULL AND TEMP.PR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)";
            }

            // Clearing before the fill keeps rows from an earlier load from mixing with the new
            // result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbcomand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // EMPLOYEE_ID, pr_key and fr_key are always bound, even when their conditions were not
            // added to the SQL text.
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "EMPLOYEE_ID", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "pr_key", DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "fr_key", DbType.String, fr_key);
            if (!string.IsNullOrEmpty(pr_key_parent))
            {
                // Added only under the same condition that put @pr_key_parent in the SQL, so the
                // parameter and the text stay in step.
                GARRERIAMain.DbMain.AddInParameter(dbcomand, "pr_key_parent", DbType.Guid, Guid.Parse(pr_key_parent));
            }
            if (day_start != DateTime.MinValue && day_end != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcomand, "DAY_START", DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(dbcomand, "DAY_END", DbType.DateTime, day_end);
            }
            // The DataSet fills the table named TableName, and DataTable is then reset to that
            // table so later code sees the new rows.
            GARRERIAMain.DbMain.LoadDataSet(dbcomand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads every detail row under the fr_key field, without the employee join, and attaches
        /// lookups; the name comes from the stored EMPLOYEE_NAME column.
        /// </summary>
        public void LoadDataByFR_KEY()
        {
            string formatStr = SQL_Data();
            // WITH(NOLOCK) reads without waiting on row locks, so uncommitted changes by other
            // sessions may show up in the result.
            formatStr = formatStr + " FROM HR_JOB_PRODUCTION_DETAIL WITH(NOLOCK) WHERE HR_JOB_PRODUCTION_DETAIL.FR_KEY=@FR_KEY";

            DbCommand dbcomand = GARRERIAMain.DbMain.GetSqlStringCommand(formatStr);
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "FR_KEY", DbType.Guid, fr_key);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Attaches the lookup tables after the fill; LoadOtherDm adds each only when the
            // DataSet lacks it.
            LoadOtherDm();
        }

        /// <summary>
        /// Overload taking the parent key directly; SELECT * returns raw table columns, so id,
        /// is_select, STATUS_NAME and the rebuilt times are absent, and no lookups are attached.
        /// </summary>
        public void LoadDataByFR_KEY(Guid frKey)
        {
            string sql = "SELECT * "
            + "FROM HR_JOB_PRODUCTION_DETAIL HR WITH(NOLOCK) WHERE FR_KEY=@FR_KEY";

            DbCommand dbcomand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "FR_KEY", DbType.Guid, frKey);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads rows under frKey that have no ACCEPTED transaction under the same FR_KEY, with the
        /// employee name from HR_EMPLOYEE or an empty string when there is no match.
        /// </summary>
        public void LoadDelegatedDetailsByFR_KEY(string frKey)
        {
            string strFields = "HR_JOB_PRODUCTION_DETAIL.*,"
                + " isnull(HR_EMPLOYEE.EMPLOYEE_NAME,'') AS EMPLOYEE_NAME, "
                + "0 AS is_select ";
            if (IsLoad_FILE_JPD)
            {
                strFields = strFields + " ,CAST('' AS VARBINARY(MAX)) AS FILE_JPD ";
            }
            // The exclusion subquery checks both the PR_KEY and the FR_KEY of the transaction, so
            // an acceptance recorded under another parent does not hide a row here.
            string strSql = string.Concat("SELECT ", strFields,
                " FROM HR_JOB_PRODUCTION_DETAIL WITH(NOLOCK) "
                + "LEFT JOIN HR_EMPLOYEE WITH(NOLOCK) ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=HR_EMPLOYEE.EMPLOYEE_ID "
                + "WHERE HR_JOB_PRODUCTION_DETAIL.FR_KEY=@FR_KEY"
                + " AND HR_JOB_PRODUCTION_DETAIL.PR_KEY NOT IN (SELECT PR_KEY "
                + "FROM HR_JOB_PRODUCTION_DETAIL_TRANSACTION WITH (NOLOCK) "
                + "WHERE (FR_KEY = @FR_KEY) AND (STATUS = 'ACCEPTED'))");

            DbCommand dbcomand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcomand, "FR_KEY", DbType.Guid, frKey);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // After the fill the FILE_JPD column is guaranteed to exist when the flag is on; if
            // the fill did not produce one it is added as byte[], so later code can assign file
            // bytes to it.
            if (IsLoad_FILE_JPD)
            {
                if (!DataTable.Columns.Contains("FILE_JPD"))
                {
                    DataColumn colFile_JPD = DataTable.Columns.Add("FILE_JPD", typeof(byte[]));
                }
            }
        }

        /// <summary>
        /// Loads the rows assigned to employee_id that have no draft transaction, then attaches
        /// lookups.
        /// </summary>
        public void LoadAssignedJobsByEmployee()
        {
            string sql = SQL_Data();
            // The NOT EXISTS matches transactions by PR_KEY only, so any draft transaction on a
            // row hides it, whoever owns that draft.
            sql = sql + " ,isnull(HR_EMPLOYEE.EMPLOYEE_NAME,'') AS EMPLOYEE_NAME"
                + " FROM HR_JOB_PRODUCTION_DETAIL"
                + " LEFT JOIN HR_EMPLOYEE ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=HR_EMPLOYEE.EMPLOYEE_ID"
                + " WHERE NOT EXISTS (SELECT 1 FROM HR_JOB_PRODUCTION_DETAIL_TRANSACTION TEMP WHERE TEMP.STATUS='" + Hr_Job_Status.DRAFT
                + "' AND TEMP.PR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)"
                + " AND HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=@EMPLOYEE_ID";

            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "EMPLOYEE_ID", DbType.String, employee_id);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Unlike the other loaders, this one does not attach lookup tables.
        /// </summary>
        public void LoadDataDetail()
        {
            // Joining JOB_PLAN_DETAIL_EXCESS on TASK_KEY = FR_KEY adds TASK_FROM_DATE and
            // TASK_TO_DATE; a detail row with several matching plan rows appears once per plan
            // row.
            string sql = SQL_Data();
            // Starts the WHERE with 1=1 so the optional employee and date conditions can each be
            // added with AND.
            sql += ",isnull(HR_EMPLOYEE.EMPLOYEE_NAME,'') AS EMPLOYEE_NAME, JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE, JOB_PLAN_DETAIL_EXCESS.TASK_TO_DATE"
            + " FROM HR_JOB_PRODUCTION_DETAIL"
            + " LEFT JOIN HR_EMPLOYEE ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=HR_EMPLOYEE.EMPLOYEE_ID"
            + " LEFT JOIN JOB_PLAN_DETAIL_EXCESS ON HR_JOB_PRODUCTION_DETAIL.FR_KEY = JOB_PLAN_DETAIL_EXCESS.TASK_KEY"
            + " WHERE 1=1";
            if (!string.IsNullOrEmpty(employee_id))
            {
                sql += " AND HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=@EMPLOYEE_ID";
            }
            // Keeps rows whose plan starts before tran_date, plus rows with no plan at all
            // (TASK_FROM_DATE NULL from the left join); a plan starting on tran_date itself is
            // excluded.
            if(tran_date != DateTime.MinValue)
            {
                sql += " AND (JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE < @TRAN_DATE OR JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE IS NULL)";
            }
            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, "EMPLOYEE_ID", DbType.String, employee_id);
            if (tran_date != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcom, "TRAN_DATE", DbType.Date, tran_date);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads one row by the base class's IdField, building the parameter name through
        /// BuildParameterName so the placeholder matches the bound name.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // No employee join here, so the employee name is the stored EMPLOYEE_NAME column.
            string sql = SQL_Data() + " FROM HR_JOB_PRODUCTION_DETAIL WHERE " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// WHERE 1=0 returns no rows but still gives the full column schema, so a new row can be
        /// edited against the right columns; lookups are attached as usual.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = SQL_Data()
                + " FROM HR_JOB_PRODUCTION_DETAIL WHERE 1=0";
            DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet, each guarded by Tables.IndexOf so repeated
        /// calls never add a second copy or reload one already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            // DM_COMMON is loaded here only when NoDanhmuc is false; the later unguarded check
            // still loads it when NoDanhmuc is true, so the flag decides only when it is loaded,
            // not whether.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_COMMON") < 0) { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMON", "RESTRICTION", "DATA_TYPE"); }
            }

            //Add Types of target
            if (DataSet.Tables.IndexOf("TYPES_OF_TARGET") < 0)
            {
                DataTable dtTypesOfTarget = new DataTable("TYPES_OF_TARGET");
                DataColumn colId = dtTypesOfTarget.Columns.Add("ID", typeof(String));
                DataColumn colName = dtTypesOfTarget.Columns.Add("NAME", typeof(String));
                // TYPES_OF_TARGET, JOB_STATUS and PRODUCTION_ORDER_STATUS are built in memory as
                // ID/NAME tables from the lists returned by the Hr_* helpers, with no query.
                foreach (var item in Hr_Job_DataType.GetJobDataTypeList(GARRERIAMain))
                {
                    DataRow row = dtTypesOfTarget.NewRow();
                    row["ID"] = item.Id;
                    row["NAME"] = item.Name;
                    dtTypesOfTarget.Rows.Add(row);
                }
                DataSet.Tables.Add(dtTypesOfTarget);
            }

            //Add job status
            if (DataSet.Tables.IndexOf("JOB_STATUS") < 0)
            {
                DataTable dtTypesOfunit = new DataTable("JOB_STATUS");
                DataColumn colId = dtTypesOfunit.Columns.Add("ID", typeof(String));
                DataColumn colName = dtTypesOfunit.Columns.Add("NAME", typeof(String));
                foreach (var item in Hr_Job_Status.GetJobStatusList(GARRERIAMain))
                {
                    DataRow row = dtTypesOfunit.NewRow();
                    row["ID"] = item.Id;
                    row["NAME"] = item.Name;
                    dtTypesOfunit.Rows.Add(row);
                }
                DataSet.Tables.Add(dtTypesOfunit);
            }
            if (DataSet.Tables.IndexOf("PRODUCTION_ORDER_STATUS") < 0)
            {
                DataTable dtTypesOfunit = new DataTable("PRODUCTION_ORDER_STATUS");
                DataColumn colId = dtTypesOfunit.Columns.Add("ID", typeof(String));
                DataColumn colName = dtTypesOfunit.Columns.Add("NAME", typeof(String));
                foreach (var item in Hr_Production_Order_Status.GetProductionOrderStatusList(GARRERIAMain))
                {
                    DataRow row = dtTypesOfunit.NewRow();
                    row["ID"] = item.Id;
                    row["NAME"] = item.Name;
                    dtTypesOfunit.Rows.Add(row);
                }
                DataSet.Tables.Add(dtTypesOfunit);
            }

            // HR_EMPLOYEE gets EMPLOYEE_ID as its primary key after loading, which lets
            // DataTable.Rows.Find look up an employee by ID.
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                DataTable dthr_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID");
                // Setting the key fails if the loaded table holds duplicate or null EMPLOYEE_ID
                // values.
                DataSet.Tables["HR_EMPLOYEE"].PrimaryKey = new DataColumn[] {
                    DataSet.Tables["HR_EMPLOYEE"].Columns["EMPLOYEE_ID"]
                };
            }

            if (DataSet.Tables.IndexOf("HR_DEPARTMENT") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_DEPARTMENT", "DEPARTMENT_ID");
            }

            // Runs regardless of NoDanhmuc, so DM_COMMON ends up in the DataSet either way unless
            // it is already there.
            if (DataSet.Tables.IndexOf("DM_COMMON") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMON", "RESTRICTION", "DATA_TYPE");
            }

            if (DataSet.Tables.IndexOf("HR_LINE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_LINE", "LINE_ID", "LINE_NAME");
            }
            if (DataSet.Tables.IndexOf("HR_WORKSHIPS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_WORKSHIPS", "WORKSHIP_ID", "WORKSHIP_NAME");
            }
        }

        /// <summary>
        /// Sets the permission function the base class reads for this object.
        /// </summary>
        public override void SetRole()
        {
            // MIRORIA_NOT_PERMISSION is assigned unconditionally here, whatever the user.
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Loads detail rows for an order screen; users whose group ID renders as "2" get a
        /// date/shift filtered list, everyone else gets only rows tied to the plan rows found for
        /// Employee_Id_Order on Tran_Date_Order.
        /// </summary>
        public void LoadProductionDetailsByOrderFilter()
        {
            String strData;
            // The group ID is compared as its string form, so only a value whose ToString() is
            // exactly "2" takes this branch.
            if (GARRERIAMain.UserInfo.UserGroupID.ToString() == "2")
            {
                strData = "";
                #region Where
                // Only the date part of Tran_Date_Order is bound, so DAY_START must be before
                // midnight at the start of that day.
                if (Tran_Date_Order != null)
                {
                    strData = strData + " AND HR_JOB_PRODUCTION_DETAIL.DAY_START < @TRAN_DATE_ORDER";
                }
                if (!string.IsNullOrEmpty(Shift_Id_Order))
                {
                    strData = strData + " AND JOB_PLAN_DETAIL_EXCESS.SHIFT_ID = @Shift_ID_Order ";
                }
                #endregion
                // Uses HR_JOB_PRODUCTION_DETAIL.* rather than Field_Date, so START_TIME and
                // END_TIME come back as stored, and two NOT EXISTS clauses drop rows with a draft
                // transaction or a draft plan row whose FR_KEY is this detail's PR_KEY; results
                // are sorted by DAY_START.
                String formatStr =
                    "SELECT HR_JOB_PRODUCTION_DETAIL.PR_KEY as id, 0 as is_select, HR_JOB_PRODUCTION_DETAIL.*"
                    + "\n,isnull(HR_EMPLOYEE.EMPLOYEE_NAME,'') AS EMPLOYEE_NAME"
                    + "\n,CASE HR_JOB_PRODUCTION_DETAIL.STATUS WHEN '" + Hr_Job_Status.DRAFT
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_DRAFT", "Draft")
                    + "'\n WHEN '" + Hr_Job_Status.PENDING
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_PENDING", "Pending")
                    + "'\n WHEN '" + Hr_Job_Status.ACCEPTED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_ACCEPTED", "Accepted")
                    + "'\n WHEN '" + Hr_Job_Status.REJECTED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_REJECTED", "Rejected")
                    + "'\n WHEN '" + Hr_Job_Status.COMPLETED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_COMPLETED", "Completed")
                    + "' END AS STATUS_NAME"
                    + "\nFROM HR_JOB_PRODUCTION_DETAIL WITH(NOLOCK)"
                    + "\nLEFT JOIN HR_EMPLOYEE ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=HR_EMPLOYEE.EMPLOYEE_ID"
                    + "\nLEFT JOIN JOB_PLAN_DETAIL_EXCESS ON JOB_PLAN_DETAIL_EXCESS.TASK_KEY = HR_JOB_PRODUCTION_DETAIL.FR_KEY"
                    + "\nWHERE NOT EXISTS (SELECT 1 FROM HR_JOB_PRODUCTION_DETAIL_TRANSACTION TEMP WITH(NOLOCK) WHERE TEMP.STATUS = '" + Hr_Job_Status.DRAFT
                    + "' AND TEMP.PR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)"
                    + "\nAND NOT EXISTS (SELECT 1 FROM JOB_PLAN_DETAIL_EXCESS PLAN_TEMP WITH(NOLOCK) WHERE PLAN_TEMP.STATUS = '" + Hr_Job_Status.DRAFT
                    + "' AND PLAN_TEMP.FR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)"
                    + strData
                    + "\nORDER BY HR_JOB_PRODUCTION_DETAIL.DAY_START";

                DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(formatStr);
                #region Filter
                // Parameters are added under the same conditions that put their placeholders in
                // strData, keeping the SQL text and the bound parameters matched.
                if (Tran_Date_Order != null)
                {
                    DateTime tran_date = Tran_Date_Order.Value.Date;
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "TRAN_DATE_ORDER", DbType.Date, tran_date);
                }
                if (!string.IsNullOrEmpty(Shift_Id_Order))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbcom, "Shift_ID_Order", DbType.String, Shift_Id_Order);
                }
                #endregion

                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            else
            {
                // Non-group branch: first collects the matching plan keys into pendingType, then
                // filters the main query to those keys, or to nothing.
                strData = "";
                String pendingType = "";
                // Without both Tran_Date_Order and Employee_Id_Order the lookup never runs,
                // pendingType stays empty and the query below gets AND 0=1.
                if (Tran_Date_Order != null)
                {
                    if (!string.IsNullOrEmpty(Employee_Id_Order))
                    {
                        string sqlPending = "";
                        // The NOT(...) test drops plan rows where the date is after both
                        // TASK_FROM_DATE and TASK_TO_DATE, or before both; with a range from day 3
                        // to day 5, days 3, 4 and 5 are kept and day 6 is dropped.
                        if (!string.IsNullOrEmpty(Shift_Id_Order))
                        {
                            // With a shift given, only one key is fetched with TOP 1; the query
                            // has no ORDER BY, so if several plan rows qualify, which one is
                            // chosen is not set by the query.
                            sqlPending = @"SELECT TOP 1 JOB_PLAN_DETAIL_EXCESS.PR_KEY
                            FROM JOB_PLAN_DETAIL_EXCESS INNER JOIN HR_JOB_PRODUCTION_DETAIL ON JOB_PLAN_DETAIL_EXCESS.TASK_KEY = HR_JOB_PRODUCTION_DETAIL.FR_KEY
                            WHERE JOB_PLAN_DETAIL_EXCESS.EMPLOYEE_ID = @Employee_ID
                            AND (JOB_PLAN_DETAIL_EXCESS.SHIFT_ID = @shift_id_order)
                            AND (NOT(((@tran_date_order > JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE) AND (@tran_date_order > JOB_PLAN_DETAIL_EXCESS.TASK_TO_DATE))
                            OR ((@tran_date_order < JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE) AND (@tran_date_order < JOB_PLAN_DETAIL_EXCESS.TASK_TO_DATE))))";
                        }
                        else
                        {
                            sqlPending = @"SELECT JOB_PLAN_DETAIL_EXCESS.PR_KEY
                            FROM JOB_PLAN_DETAIL_EXCESS INNER JOIN HR_JOB_PRODUCTION_DETAIL ON JOB_PLAN_DETAIL_EXCESS.TASK_KEY = HR_JOB_PRODUCTION_DETAIL.FR_KEY
                            WHERE JOB_PLAN_DETAIL_EXCESS.EMPLOYEE_ID = @Employee_ID
                            AND (NOT(((@tran_date_order > JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE) AND (@tran_date_order > JOB_PLAN_DETAIL_EXCESS.TASK_TO_DATE))
                            OR ((@tran_date_order < JOB_PLAN_DETAIL_EXCESS.TASK_FROM_DATE) AND (@tran_date_order < JOB_PLAN_DETAIL_EXCESS.TASK_TO_DATE))))";
                        }

                        DbCommand dbcom1 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlPending);
                        DateTime dt = Tran_Date_Order.Value.Date;
                        GARRERIAMain.DbMain.AddInParameter(dbcom1, "Employee_ID", DbType.String, Employee_Id_Order);
                        GARRERIAMain.DbMain.AddInParameter(dbcom1, "tran_date_order", DbType.Date, dt);

                        if (!string.IsNullOrEmpty(Shift_Id_Order))
                        {
                            GARRERIAMain.DbMain.AddInParameter(dbcom1, "shift_id_order", DbType.String, Shift_Id_Order);
                        }
                        // The shift check decides both which SQL was built and whether a single
                        // scalar or a list of rows is read back.
                        if (!string.IsNullOrEmpty(Shift_Id_Order))
                        {
                            object pr_key = GARRERIAMain.DbMain.ExecuteScalar(dbcom1);
                            if (pr_key != null && pr_key != DBNull.Value)
                            {
                                // The key is wrapped in single quotes with any embedded quote
                                // doubled, so it can be placed straight into the IN list below.
                                pendingType = "'" + pr_key.ToString().Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            // Without a shift, every qualifying key is loaded into a temporary
                            // DataSet table named NEW and turned into a quoted list.
                            DataSet ds = new DataSet();
                            GARRERIAMain.DbMain.LoadDataSet(dbcom1, ds, "NEW");
                            if (ds.Tables["NEW"].Rows.Count > 0)
                            {
                                List<string> listIdPemdingType = new List<string>();
                                foreach (DataRow row in ds.Tables["NEW"].Rows)
                                {
                                    // Null and DBNull keys are skipped; the lookup by "pr_key"
                                    // matches the PR_KEY column because DataRow column names are
                                    // case-insensitive.
                                    if (row["pr_key"] != null)
                                    {
                                        if (row["pr_key"] != DBNull.Value)
                                        {
                                            listIdPemdingType.Add("'" + row["pr_key"].ToString().Replace("'", "''") + "'");
                                        }
                                    }
                                }
                                if (listIdPemdingType.Count > 0)
                                {
                                    pendingType = string.Join(", ", listIdPemdingType);
                                }
                            }
                        }
                    }
                }
                // Two keys A and B give " AND JOB_PLAN_DETAIL_EXCESS.PR_KEY IN ('A', 'B')"; the
                // keys go into the SQL text as literals, so no parameters are bound on the main
                // command.
                if (!string.IsNullOrEmpty(pendingType))
                {
                    strData = strData + " AND JOB_PLAN_DETAIL_EXCESS.PR_KEY IN (" + pendingType + ")";
                }
                else
                {
                    // AND 0=1 yields zero rows while still returning the column schema, so the
                    // table and lookups are rebuilt with an empty grid.
                    strData = strData + " AND 0=1";
                }
                // Same SELECT, joins and draft exclusions as the group branch; only strData
                // differs, limiting rows to the chosen plan keys, ordered by DAY_START.
                String strSql =
                    "SELECT HR_JOB_PRODUCTION_DETAIL.PR_KEY as id, 0 as is_select, HR_JOB_PRODUCTION_DETAIL.*"
                    + "\n,isnull(HR_EMPLOYEE.EMPLOYEE_NAME,'') AS EMPLOYEE_NAME"
                    + "\n,CASE HR_JOB_PRODUCTION_DETAIL.STATUS WHEN '" + Hr_Job_Status.DRAFT
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_DRAFT", "Draft")
                    + "'\n WHEN '" + Hr_Job_Status.PENDING
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_PENDING", "Pending")
                    + "'\n WHEN '" + Hr_Job_Status.ACCEPTED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_ACCEPTED", "Accepted")
                    + "'\n WHEN '" + Hr_Job_Status.REJECTED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_REJECTED", "Rejected")
                    + "'\n WHEN '" + Hr_Job_Status.COMPLETED
                    + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("JOB_STATUS_COMPLETED", "Completed")
                    + "' END AS STATUS_NAME"
                    + "\nFROM HR_JOB_PRODUCTION_DETAIL WITH(NOLOCK)"
                    + "\nLEFT JOIN HR_EMPLOYEE ON HR_JOB_PRODUCTION_DETAIL.EMPLOYEE_ID=HR_EMPLOYEE.EMPLOYEE_ID"
                    + "\nLEFT JOIN JOB_PLAN_DETAIL_EXCESS ON JOB_PLAN_DETAIL_EXCESS.TASK_KEY = HR_JOB_PRODUCTION_DETAIL.FR_KEY"
                    + "\nWHERE NOT EXISTS (SELECT 1 FROM HR_JOB_PRODUCTION_DETAIL_TRANSACTION TEMP WITH(NOLOCK) WHERE TEMP.STATUS = '" + Hr_Job_Status.DRAFT
                    + "' AND TEMP.PR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)"
                    + "\nAND NOT EXISTS (SELECT 1 FROM JOB_PLAN_DETAIL_EXCESS PLAN_TEMP WITH(NOLOCK) WHERE PLAN_TEMP.STATUS = '" + Hr_Job_Status.DRAFT
                    + "' AND PLAN_TEMP.FR_KEY=HR_JOB_PRODUCTION_DETAIL.PR_KEY)"
                    + strData
                    + "\nORDER BY HR_JOB_PRODUCTION_DETAIL.DAY_START";
                DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
        }
    }
}
