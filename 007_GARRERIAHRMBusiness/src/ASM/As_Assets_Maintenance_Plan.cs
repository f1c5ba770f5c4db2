/*
 * Loads, generates and saves asset maintenance plan rows in the assets_maintence_plan table.
 * Yearly plans are built in memory from catalog dates, maintenance types and the previous year's
 * log. Monthly plans are copied from catalog rows not yet planned in a range. Log rows are derived
 * from plan rows, and stored procedures offer server-side variants. The is_month flag and the
 * StartDate and EndDate window are shared state. LoadData reads them to pick its query, and
 * LoadOtherDm reads the window once per DataSet. Most generators save through UpdateData and then
 * call LoadData, so set that state before generating.
 */
namespace GARRERIA.HRMBusiness.ASM
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.Hrm_Job;
    using GARRERIA.HRMBusiness.JobOfferManagement;

    public partial class As_Assets_Maintenance_Plan : ObjectBase
    {
        // Fields
        public bool pis_month;
        private object sConstantName;
        /// <summary>
        /// Both dates start at construction time. LoadData and the catalog-status lookup read them,
        /// so callers should set a real window before loading.
        /// </summary>
        private DateTime mEndDate = DateTime.Now;
        private DateTime mStartDate = DateTime.Now;

        // Methods
        public As_Assets_Maintenance_Plan(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, As_Assets_Maintenance_Plan.TABLE_NAME)
        {
            // Field metadata is built before the optional load. With isempty true, no LoadData
            // runs and DataTable is left for a later Load call to fill.
            this.LoadFields();
            if (!isempty)
            {
                // This runs before any caller can set is_month or the dates. The first load
                // therefore takes the yearly branch with both dates at construction time.
                this.LoadData();
            }
        }

        /// <summary>
        /// Same table-name variant as the next constructor, except that it always loads data after
        /// building the field list.
        /// </summary>
        public As_Assets_Maintenance_Plan(GARRERIAMain ftsmain, string tableName) : base(ftsmain, tableName)
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Binds to an explicit table name instead of the class default. Loading is still skipped
        /// when isempty is true.
        /// </summary>
        public As_Assets_Maintenance_Plan(GARRERIAMain ftsmain, string tableName, bool isempty) : base(ftsmain, tableName)
        {
            this.LoadFields();
            if (!isempty)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Wraps a table that already sits in the supplied DataSet. Only the field list is built
        /// here, and no query is run.
        /// </summary>
        public As_Assets_Maintenance_Plan(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, As_Assets_Maintenance_Plan.TABLE_NAME)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, pairing every column with the DbType
        /// the base uses for it. Column names come partly from literals and partly from constants
        /// on this class and As_Assets_Maintain_Log.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // pr_key is the only column registered with the final flag set to true.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "pr_key", DbType.Int64, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.ASSETS_NO, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "assets_catalog_id", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.NOTE, DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "title", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ASSETS_NAME, DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "temps_id", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ASSET_CATALOG_ID, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "catalog_name", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ORG_ID, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "org_name", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "by", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.EMPLOYEE_ID, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "tran_id", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_PLAN_STATUS, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "is_month", DbType.Boolean, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.MONTH, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.PERIODS, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.START_DATE, DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.END_DATE, DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE, DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE, DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE, DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "create_date", DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.FREQUENCY, DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "orgid", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ASSET_MAINTAIN_PLAN_TYPE, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.RECURRING, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "update_date", DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_CHECKER_ID, DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "pr_key_month", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "by_id", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "status", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "year_month", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "frequency", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "year", DbType.Int32, false));
            // pr_key is also the single entry in ExcludedFieldList, which keeps it apart from the
            // other columns listed above.
            base.ExcludedFieldList = "pr_key";
        }

        /// <summary>
        /// Regenerates the yearly plan for Year, either for all assets or for one asset when
        /// asset_no is non-empty. It loads catalog rows, current maintenance types and the previous
        /// year's log. It clears existing plan rows, walks each asset's schedule forward by its
        /// frequency in months, and adds one draft row per date inside the year. The rows are
        /// saved, then the object is reloaded. The ds argument must hold a table named
        /// As_Maintenance_Plan.TABLE_NAME with at least one row, because its first row supplies the
        /// header values.
        /// </summary>
        public void CreateMaintenancePlanYear(int Year, string asset_no, DataSet ds)
        {
            try
            {
                // Year bounds come from the helpers for month 1 and month 12. dayStart is where
                // emitting starts, and dayEnd is where the schedule walk stops.
                DateTime dayStart = Functions.DayStartOfMonth(1, Year);
                DateTime dayEnd = Functions.DayEndOfMonth(12, Year);
                DbCommand dbCommandWrapper = null;
                // Catalog rows are kept only when their pre_maintenance_date is on or before the
                // year end. Assets first serviced after the year therefore produce no rows.
                string selectCatalog = "SELECT a.*, t1.is_month, t2.by_year FROM assets_catalog a LEFT JOIN assets_register t ON t.assets_no = a.assets_no LEFT JOIN asset_catalog_maintain t1 ON t1.assets_catalog_id = t.assets_asset_catalog_id LEFT JOIN asset_catalog_maintain t2 ON t2.assets_catalog_id = a.assets_asset_catalog_id WHERE a.pre_maintenance_date <= ";
                string sqlCommand = Functions.BuildString(new string[] { selectCatalog, base.GARRERIAMain.DbMain.BuildParameterName("year_end") });
                // asset_no must not be null, because Length is read directly. An empty string
                // selects every asset.
                if (asset_no.Length > 0)
                {
                    sqlCommand = Functions.BuildString(new string[] { selectCatalog, base.GARRERIAMain.DbMain.BuildParameterName("year_end"), " AND a.assets_no = ", base.GARRERIAMain.DbMain.BuildParameterName("assets_no") });
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_end", DbType.DateTime, dayEnd);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_no", DbType.AnsiString, asset_no);
                }
                else
                {
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_end", DbType.DateTime, dayEnd);
                }
                DataTable table = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, As_Assets_Catalog.TABLE_NAME);
                // Deletions are only marked in memory here. They reach the database through the
                // UpdateData call inside the row-count check below. When the catalog query returns
                // no rows, the closing LoadData clears the table instead.
                if (this.DataTable != null)
                {
                    // For a single asset, rows whose status equals the literal in the filter are
                    // kept. Quotes in asset_no are doubled because the value is pasted into the
                    // filter text.
                    if (asset_no.Length > 0)
                        base.DeleteAllWithFilter(Functions.BuildString(new string[] { "status <> 'Ho' and assets_no = '", asset_no.Replace("'", "''"), "'" }));
                    else
                        base.DeleteAll();
                }
                // Selects maintenance types that are not monthly and whose from_date..end_date
                // interval contains the first day of the year.
                sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintenance_type WHERE (is_month IS NULL OR is_month = 'false' OR is_month = 0) AND from_date <= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start"), " AND end_date >= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start") });
                if (asset_no.Length > 0)
                {
                    sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintenance_type t WHERE (t.is_month IS NULL OR t.is_month = 'false' OR t.is_month = 0) AND t.from_date <= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start"), " AND t.end_date >= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start"), " AND t.assets_no = ", base.GARRERIAMain.DbMain.BuildParameterName("assets_no") });
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_start", DbType.DateTime, dayStart);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_no", DbType.AnsiString, asset_no);
                }
                else
                {
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_start", DbType.DateTime, dayStart);
                }
                DataTable table2 = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, As_Assets_Maintenance_Type.TABLE_NAME);
                // The assets_no key lets Rows.Find look up each asset's type in the loop. If the
                // query returns two types for one asset, setting the key throws and the method
                // fails.
                table2.PrimaryKey = new DataColumn[] { table2.Columns[As_Assets_Maintenance_Plan.Field.ASSETS_NO] };
                // The query reads log rows from the previous year; both bounds are shifted back
                // with AddYears(-1). Rows are newest first, so the first row seen for an asset is
                // its latest log.
                sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintenance_log a WHERE a.from_date >= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start"), " AND a.from_date <= ", base.GARRERIAMain.DbMain.BuildParameterName("year_end"), " ORDER BY a.from_date DESC" });
                if (asset_no.Length > 0)
                {
                    sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintenance_log a WHERE a.from_date >= ", base.GARRERIAMain.DbMain.BuildParameterName("year_start"), " AND a.from_date <= ", base.GARRERIAMain.DbMain.BuildParameterName("year_end"), " AND a.assets_no = ", base.GARRERIAMain.DbMain.BuildParameterName("assets_no"), " ORDER BY a.from_date DESC" });
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_start", DbType.DateTime, dayStart.AddYears(-1));
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_end", DbType.DateTime, dayEnd.AddYears(-1));
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_no", DbType.AnsiString, asset_no);
                }
                else
                {
                    dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_start", DbType.DateTime, dayStart.AddYears(-1));
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "year_end", DbType.DateTime, dayEnd.AddYears(-1));
                }
                DataTable table3 = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, As_Assets_Maintenance_Log.TABLE_NAME);
                // HashSet.Add returns false for an asset already seen, and that later, older row
                // is removed. The i-- keeps the index on the row that slid into the freed slot.
                // For example, logs A(Dec), A(Jun), B(Mar) become A(Dec), B(Mar).
                HashSet<string> seenAssets = new HashSet<string>();
                for (int i = 0; i < table3.Rows.Count; i++)
                {
                    if (!seenAssets.Add(table3.Rows[i][As_Assets_Maintenance_Plan.Field.ASSETS_NO].ToString()))
                        table3.Rows.RemoveAt(i--);
                }
                // Once duplicates are gone, each assets_no appears once, so the key can be set and
                // used by Find.
                table3.PrimaryKey = new DataColumn[] { table3.Columns[As_Assets_Maintenance_Plan.Field.ASSETS_NO] };
                DataRow row = null;
                DataRow row2 = null;
                string assets_no = string.Empty;
                DataRow row3 = null;
                // today and tomorrow hold the current occurrence and the one after it. time and
                // time1 are scratch dates for catching up from the last log.
                DateTime today = DateTime.Today;
                int frequencyMonths = 0;
                DateTime tomorrow = DateTime.Today;
                DateTime time = DateTime.Today;
                DateTime time1 = DateTime.Today;
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow row4 in table.Rows)
                    {
                        if (row4.RowState != DataRowState.Deleted)
                        {
                            assets_no = row4[As_Assets_Maintenance_Plan.Field.ASSETS_NO].ToString();
                            // The schedule starts from the catalog's pre_maintenance_date.
                            // Convert.ToInt32 throws on a null frequency, which aborts the whole
                            // method through the catch below.
                            today = Convert.ToDateTime(row4[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]);
                            frequencyMonths = Convert.ToInt32(row4["frequency"]);
                            tomorrow = today.AddMonths(frequencyMonths);
                            // When the asset was logged last year, that log's from_date replaces
                            // the catalog date as the anchor for the schedule.
                            row2 = table3.Rows.Find(assets_no);
                            if (row2 != null)
                            {
                                time = Convert.ToDateTime(row2["from_date"]);
                                time1 = time.AddMonths(frequencyMonths);
                                // Steps from the log date by the frequency until reaching the
                                // year. For example, a log on 2023-02-10 with frequency 1 steps
                                // through 2023-03-10 and onward, stopping at 2024-01-10 for Year
                                // 2024. A frequency of zero or less never moves the date forward,
                                // so this loop and the one below rely on a positive frequency.
                                while (time1 < dayStart)
                                {
                                    time = time1;
                                    time1 = time.AddMonths(frequencyMonths);
                                }
                                today = time1;
                                tomorrow = today.AddMonths(frequencyMonths);
                            }
                            row3 = table2.Rows.Find(assets_no);
                            // Walks every occurrence up to dayEnd, and only dates on or after
                            // dayStart produce rows. For example, anchor 2023-11-20 with frequency
                            // 6 skips 2023-11-20, then emits 2024-05-20 (next 2024-11-20) and
                            // 2024-11-20 (next 2025-05-20), and stops. AddMonths clamps month
                            // ends, so 2024-01-31 plus 1 gives 2024-02-29, and later steps keep
                            // day 29.
                            while (today <= dayEnd)
                            {
                                if (today >= dayStart)
                                {
                                    row = this.AddNew();
                                    // Header values such as employee, month, periods, year_month
                                    // and year are taken from the first row of the caller's plan
                                    // table. A missing table or an empty table throws here.
                                    DataRow row5 = ds.Tables[As_Maintenance_Plan.TABLE_NAME].Rows[0];
                                    row[As_Assets_Maintain_Log.Field.EMPLOYEE_ID] = row5[As_Assets_Maintain_Log.Field.EMPLOYEE_ID];
                                    row[As_Assets_Maintenance_Plan.Field.MONTH] = row5[As_Assets_Maintenance_Plan.Field.MONTH];
                                    row[As_Assets_Maintenance_Plan.Field.PERIODS] = row5[As_Assets_Maintenance_Plan.Field.PERIODS];
                                    row["year_month"] = row5["year_month"];
                                    row["status"] = 0;
                                    row["tran_id"] = Dm_Job_Tran.ASM_MAINTAIN_PLAN;
                                    row[As_Assets_Maintenance_Plan.Field.ASSETS_NO] = assets_no;
                                    row["by"] = Asset_Maintain_Type.BY_YEAR;
                                    row["by_id"] = base.GARRERIAMain.UserInfo.EmployeeId;
                                    row[As_Assets_Maintenance_Plan.Field.NOTE] = "";
                                    row["year"] = row5["year"];
                                    // When a maintenance type exists, its frequency and recurring
                                    // values are copied. Any conversion error is swallowed, which
                                    // leaves those two columns unset on the row.
                                    if (row3 != null)
                                    {
                                        try
                                        {
                                            row[As_Assets_Maintain_Log.Field.FREQUENCY] = Convert.ToDecimal(row3["frequency"]);
                                            row[As_Assets_Maintain_Log.Field.RECURRING] = row3[As_Assets_Maintain_Log.Field.RECURRING];
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // Without a type row, the monthly default frequency
                                        // constant is used, and the recurring value is taken from
                                        // the catalog row.
                                        row[As_Assets_Maintain_Log.Field.FREQUENCY] = Asset_Maintain_Type.BY_MONTH_NUMBER;
                                        row[As_Assets_Maintain_Log.Field.RECURRING] = row4[As_Assets_Maintain_Log.Field.RECURRING].ToString();
                                    }
                                    // The occurrence date fills both the previous-maintenance and
                                    // plan-date columns, and the following occurrence becomes the
                                    // next date.
                                    row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE] = today;
                                    row[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE] = today;
                                    row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = tomorrow;
                                    row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_PLAN_STATUS] = Job_Tran_Status.DRAFT;
                                    row["create_date"] = DateTime.Today;
                                    row["orgid"] = row4["orgid"].ToString();
                                    row["update_date"] = DateTime.Today;
                                    row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_CHECKER_ID] = "";
                                    row["pr_key_month"] = "";
                                    // The plan-type column receives the catalog row's assets_no,
                                    // as the code stands.
                                    row[As_Assets_Maintain_Log.Field.ASSET_MAINTAIN_PLAN_TYPE] = row4[As_Assets_Maintenance_Plan.Field.ASSETS_NO].ToString();
                                    row[As_Assets_Maintain_Log.Field.ASSETS_NAME] = row4[As_Assets_Maintain_Log.Field.ASSETS_NAME].ToString();
                                    row[As_Assets_Maintain_Log.Field.ASSET_CATALOG_ID] = row4[As_Assets_Maintain_Log.Field.ASSET_CATALOG_ID].ToString();
                                    row[As_Assets_Maintain_Log.Field.ORG_ID] = row4[As_Assets_Maintain_Log.Field.ORG_ID].ToString();
                                    row.EndEdit();
                                }
                                today = tomorrow;
                                tomorrow = tomorrow.AddMonths(frequencyMonths);
                            }
                        }
                    }
                    // A single UpdateData writes both the deletions marked above and every row
                    // added in the loop.
                    this.UpdateData();
                }
            }
            catch (Exception exception)
            {
                // Any failure propagates to the caller. The closing LoadData is then skipped, and
                // rows added or deleted in memory stay as they were.
                throw exception;
            }
            // Reloads this object with its current is_month, StartDate, EndDate and Condittion, so
            // the caller sees the saved result.
            this.LoadData();
        }

        /// <summary>
        /// Creates one approved monthly plan row for every catalog asset that has no monthly plan
        /// with pre_maintenance_date inside StartDate..EndDate. Running it twice over the same
        /// range adds nothing the second time for assets already planned.
        /// </summary>
        public void CreateNewMaintenancePlanMonth(DateTime StartDate, DateTime EndDate)
        {
            try
            {
                DbCommand dbCommandWrapper = null;
                string sqlCommand = @"SELECT * FROM assets_catalog WHERE assets_no NOT IN
                                          (
                                           SELECT t1.assets_no
                                           FROM assets_maintence_plan t1
                                           WHERE t1.is_month = 1 AND t1.pre_maintenance_date BETWEEN @startDate AND @endDate
                                          )";
                dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@startDate", DbType.DateTime, StartDate);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@endDate", DbType.DateTime, EndDate);
                DataTable table = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, As_Assets_Catalog.TABLE_NAME);

                DataRow row = null;
                // A second plan object is used only as the target for the new rows. Constructing
                // it with isempty false runs its own LoadData and lookup loading with default
                // settings before any row is added.
                As_Assets_Maintenance_Plan plan = new As_Assets_Maintenance_Plan(base.GARRERIAMain, false);
                foreach (DataRow row2 in table.Rows)
                {
                    if (row2.RowState != DataRowState.Deleted)
                    {
                        row = plan.AddNew();
                        row[As_Assets_Maintenance_Plan.Field.ASSETS_NO] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_NO];
                        row["tran_id"] = Dm_Job_Tran.ASM_MAINTAIN_PLAN;
                        row["by"] = Asset_Maintain_Type.BY_MONTH;
                        row["is_month"] = true;
                        row[As_Assets_Maintenance_Plan.Field.NOTE] = "";
                        row[As_Assets_Maintain_Log.Field.FREQUENCY] = Asset_Maintain_Type.BY_MONTH_NUMBER;
                        // Equals compares the boxed column values, so two nulls count as equal and
                        // take the else branch. If the plan date is null while the previous date
                        // is not, Convert.ToDateTime below throws.
                        if (!row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE].Equals(row2[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE]))
                        {
                            // When the dates differ, the catalog's plan date is used as both the
                            // previous and plan dates.
                            row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE];
                            row[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE];
                            DateTime day = Convert.ToDateTime(row2[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE]);
                            DateTime time4 = Convert.ToDateTime(row2[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE]);
                            // The next date keeps its own year and month but takes the day of the
                            // plan date, clamped to the month length. For example, plan 2024-01-31
                            // with next 2024-02-15 gives 2024-02-29.
                            time4 = new DateTime(time4.Year, time4.Month, Math.Min(day.Day, DateTime.DaysInMonth(time4.Year, time4.Month)));
                            row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = time4;
                        }
                        else
                        {
                            // When the dates match, all three dates are copied unchanged from the
                            // catalog row.
                            row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE];
                            row[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE] = row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE];
                            row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE];
                        }
                        row[As_Assets_Maintenance_Plan.Field.MONTH] = string.Empty;
                        row[As_Assets_Maintenance_Plan.Field.PERIODS] = string.Empty;
                        // Monthly rows are created as approved, whereas CreateMaintenancePlanYear
                        // creates its rows as drafts.
                        row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_PLAN_STATUS] = Job_Tran_Status.APPROVED;
                        row[As_Assets_Maintain_Log.Field.EMPLOYEE_ID] = base.GARRERIAMain.UserInfo.EmployeeId;
                        row["create_date"] = DateTime.Today;
                        row["orgid"] = row2["orgid"].ToString();
                        row["update_date"] = DateTime.Today;
                        row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_CHECKER_ID] = "";
                        row["pr_key_month"] = "";
                        row[As_Assets_Maintain_Log.Field.ASSET_MAINTAIN_PLAN_TYPE] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_NO].ToString();
                        row[As_Assets_Maintain_Log.Field.RECURRING] = row2[As_Assets_Maintain_Log.Field.RECURRING].ToString();
                        row[As_Assets_Maintain_Log.Field.ASSETS_NAME] = row2[As_Assets_Maintain_Log.Field.ASSETS_NAME].ToString();
                        row[As_Assets_Maintain_Log.Field.ASSET_CATALOG_ID] = row2[As_Assets_Maintain_Log.Field.ASSET_CATALOG_ID].ToString();
                        row[As_Assets_Maintain_Log.Field.ORG_ID] = row2[As_Assets_Maintain_Log.Field.ORG_ID].ToString();
                        row.EndEdit();
                    }
                }
                // The rows are saved through the helper object. This object's own table is then
                // refreshed by LoadData after the try block.
                plan.UpdateData();
            }
            catch (Exception)
            {
                throw;
            }
            this.LoadData();
        }

        /// <summary>
        /// Turns plan rows whose status is one of the two literals in the query, with from_date in
        /// dayStart..dayEnd, into new maintenance log rows. Where needed, it pushes each log's next
        /// date out by the asset's recurring frequency. The DataSet must already contain the assets
        /// register lookup, normally loaded by LoadOtherDm, and DataTable must be non-null.
        /// </summary>
        public void CreateNewLog(DateTime dayStart, DateTime dayEnd)
        {
            // Keys are set only when missing, so repeated calls leave them alone. The register key
            // on assets_no is what makes Rows.Find below work, and duplicate asset numbers would
            // make it throw.
            if (base.DataSet.Tables[As_Assets_Register.TABLE_NAME].PrimaryKey.Length == 0)
            {
                base.DataSet.Tables[As_Assets_Register.TABLE_NAME].PrimaryKey = new DataColumn[] { base.DataSet.Tables[As_Assets_Register.TABLE_NAME].Columns[As_Assets_Maintenance_Plan.Field.ASSETS_NO] };
            }
            if (this.DataTable.PrimaryKey.Length == 0)
            {
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["pr_key"] };
            }
            string sqlCommand = "select * from assets_maintence_plan where (status = 'Bozo' or status = 'Hoàn thành') and (from_date between @dayStart and @dayEnd) ORDER BY assets_no, from_date";
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@dayStart", DbType.DateTime, dayStart);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@dayEnd", DbType.DateTime, dayEnd);
            // Source rows go into a standalone table and are only read. The log rows are built in
            // a separate log object.
            DataTable table = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, "Assets_Log");

            // The log object loads its own data on construction, and the new rows are added to it.
            As_Assets_Maintenance_Log log = new As_Assets_Maintenance_Log(base.GARRERIAMain, false);
            DataRow rowMaintain;
            // Server time is read once, so every log row from this call carries the same
            // update_date.
            DateTime currDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(base.GARRERIAMain);
            try
            {
                foreach (DataRow row2 in table.Rows)
                {
                    DataRow row = log.AddNew();
                    row[As_Assets_Maintenance_Plan.Field.ASSETS_NO] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_NO];
                    row[As_Assets_Maintenance_Plan.Field.NOTE] = row2[As_Assets_Maintenance_Plan.Field.NOTE];
                    row[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE] = row2[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE];
                    // The next date is only recalculated when the plan date is later than the
                    // previous maintenance date. Otherwise both dates are copied as they are.
                    if (Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.ASSETS_MAINTAIN_PLAN_DATE]) > Convert.ToDateTime(row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]))
                    {
                            row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE];
                            row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE];
                            DateTime end_date = Convert.ToDateTime(row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]);
                            // The asset's recurring unit and frequency come from the register
                            // lookup. With no register row, an empty recurring value or an unknown
                            // unit, the copied dates are kept.
                            rowMaintain = DataSet.Tables[As_Assets_Register.TABLE_NAME].Rows.Find(row2[As_Assets_Maintenance_Plan.Field.ASSETS_NO]);
                            if (rowMaintain != null)
                            {
                                if (!rowMaintain["recurring"].ToString().Trim().Equals(string.Empty))
                                {
                                    if (!Maintain_Type.BY_DAY.Equals(rowMaintain["recurring"].ToString().Trim()))
                                    {
                                        if (Maintain_Type.BY_MONTH.Equals(rowMaintain["recurring"].ToString().Trim()))
                                        {
                                            DateTime begin = Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE]);
                                            DateTime finish = Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]);
                                            // Whole calendar months between the previous and next
                                            // dates are compared with the frequency. For example,
                                            // previous 2024-03-10 and next 2024-04-10 give 1; with
                                            // frequency 3, the next date becomes 2024-06-10.
                                            if (((begin.Year - finish.Year) * 12) + (begin.Month - finish.Month) < Convert.ToInt32(rowMaintain["frequency"]))
                                            {
                                                row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = end_date.AddMonths(Convert.ToInt32(rowMaintain["frequency"]));
                                            }
                                        }
                                        else if (Maintain_Type.BY_YEAR.Equals(rowMaintain["recurring"].ToString().Trim()))
                                        {
                                            DateTime time5 = new DateTime(1, 1, 1);
                                            DateTime time6 = Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE]);
                                            DateTime time7 = Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]);
                                            TimeSpan span = time6.Subtract(time7);
                                            // The span is added to 0001-01-01, and the year minus
                                            // 1 gives elapsed whole years. For example, 400 days
                                            // lands on 0002-02-05, which counts as 1 year; with
                                            // frequency 2, the next date becomes the previous date
                                            // plus 2 years.
                                            if ((time5.Add(span).Year - 1) < Convert.ToInt32(rowMaintain["frequency"]))
                                            {
                                                row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = end_date.AddYears(Convert.ToInt32(rowMaintain["frequency"]));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TimeSpan span2 = Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE]).Subtract(Convert.ToDateTime(row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE]));
                                        // Daily recurrence compares total days. For example, a
                                        // 7-day gap with frequency 10 moves the next date to the
                                        // previous date plus 10 days.
                                        if (span2.TotalDays < Convert.ToInt32(rowMaintain["frequency"]))
                                        {
                                            row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = end_date.AddDays(Convert.ToInt32(rowMaintain["frequency"]));
                                        }
                                    }
                                }
                            }
                    }
                    else
                    {
                        row[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.NEXT_MAINTENANCE_DATE];
                        row[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE] = row2[As_Assets_Maintenance_Plan.Field.PRE_MAINTENANCE_DATE];
                    }
                    // Each log row gets a fresh Guid as its identifier.
                    row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_LOG_ID] = Guid.NewGuid();
                    row["delete_flg"] = 0;
                    // update_counter is copied from the plan row, while update_by, orgid and
                    // update_date come from the current user and the server time.
                    row["update_counter"] = row2["update_counter"];
                    row["update_by"] = base.GARRERIAMain.UserInfo.UserID;
                    row["orgid"] = base.GARRERIAMain.UserInfo.OrganizationID;
                    row["update_date"] = currDate;
                    row["deleted_by"] = string.Empty;
                    row[As_Assets_Maintain_Log.Field.EMPLOYEE_ID] = row2[As_Assets_Maintain_Log.Field.EMPLOYEE_ID];
                    row[As_Assets_Maintain_Log.Field.FREQUENCY] = row2[As_Assets_Maintain_Log.Field.FREQUENCY];
                    row[As_Assets_Maintain_Log.Field.RECURRING] = row2[As_Assets_Maintain_Log.Field.RECURRING];
                    // pr_key_month stores the source plan's pr_key, which is the link
                    // LoadDataLogByPr_key queries on.
                    row["pr_key_month"] = row2["pr_key"];
                    row[As_Assets_Maintain_Log.Field.ASSET_MAINTAIN_PLAN_TYPE] = row2[As_Assets_Maintain_Log.Field.ASSET_MAINTAIN_PLAN_TYPE];
                    // Every new log starts with the Wait maintenance result.
                    row[As_Assets_Maintain_Log.Field.ASSETS_MAINTAIN_RESULT] = Hr_Maintenance_Status.Wait;
                }
                // All log rows are saved in one UpdateData call. This method does not reload the
                // plan table afterwards.
                log.UpdateData();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Delegates monthly plan creation for all assets to the usp_sam_creatplanmonth procedure.
        /// Statuses, the liquidation status, the user and the network are passed as parameters.
        /// </summary>
        public void CreateNewPlanMonth(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                string sqlCommand = "usp_sam_creatplanmonth";
                DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommandWrapper.CommandType = CommandType.StoredProcedure;
                // An empty asset number is passed here, and the other two procedure methods follow
                // the same parameter pattern.
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@assets_no", DbType.AnsiString, "");
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_start", DbType.DateTime, dayStart);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_end", DbType.DateTime, dayEnd);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@status", DbType.AnsiString, Hr_Maintenance_Status.Finish);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@loai_tai_san", DbType.AnsiString, As_Rotation_Assets_Status_Manager.As_Status_Liquidation);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@newStatus", DbType.AnsiString, Job_Tran_Status.DRAFT);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@assets_status", DbType.AnsiString, Job_Tran_Status.APPROVED);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@employee_id", DbType.AnsiString, base.GARRERIAMain.UserInfo.UserID);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@network", DbType.AnsiString, base.GARRERIAMain.UserInfo.Local_network);
                // The output message is sized at 0x3e8, which is 1000 characters. The procedure
                // reports problems through this text rather than through the result.
                base.GARRERIAMain.DbMain.AddOutParameter(dbCommandWrapper, "@msgOut", DbType.AnsiString, 0x3e8);
                int affectedRows = base.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommandWrapper);
                // A DBNull output converts to an empty string and counts as success. Any other
                // text is thrown as an exception message, and the reload below is skipped.
                string str2 = dbCommandWrapper.Parameters["@msgOut"].Value.ToString();
                if (!str2.Equals(string.Empty))
                {
                    throw new Exception(str2);
                }
            }
            catch (Exception)
            {
                throw;
            }
            // LoadData only runs after the procedure succeeds, and uses this object's current
            // filter state.
            this.LoadData();
        }

        /// <summary>
        /// Same procedure pattern as the monthly variant, calling usp_sam_creatplanyear with the
        /// whole calendar year of Year.
        /// </summary>
        public void CreateNewPlanYear(int Year)
        {
            try
            {
                string sqlCommand = "usp_sam_creatplanyear";
                DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommandWrapper.CommandType = CommandType.StoredProcedure;
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@assets_no", DbType.AnsiString, "");
                // The range runs from January 1 to December 31 (0x1f is 31). A Year outside
                // 1..9999 makes the DateTime constructor throw before the procedure is called.
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_start", DbType.DateTime, new DateTime(Year, 1, 1));
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_end", DbType.DateTime, new DateTime(Year, 12, 0x1f));
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@status", DbType.AnsiString, Hr_Maintenance_Status.Finish);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@loai_tai_san", DbType.AnsiString, As_Rotation_Assets_Status_Manager.As_Status_Liquidation);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@newStatus", DbType.AnsiString, Job_Tran_Status.DRAFT);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@employee_id", DbType.AnsiString, base.GARRERIAMain.UserInfo.UserID);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@network", DbType.AnsiString, base.GARRERIAMain.UserInfo.Local_network);
                base.GARRERIAMain.DbMain.AddOutParameter(dbCommandWrapper, "@msgOut", DbType.AnsiString, 0x3e8);
                int affectedRows = base.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommandWrapper);
                string str2 = dbCommandWrapper.Parameters["@msgOut"].Value.ToString();
                if (!str2.Equals(string.Empty))
                {
                    throw new Exception(str2);
                }
            }
            catch (Exception)
            {
                throw;
            }
            this.LoadData();
        }

        /// <summary>
        /// Runs sp_sam_update_or_create_plan_year_assets_no for one asset and one calendar year,
        /// passing only the range, the draft status and the message output.
        /// </summary>
        public void UpdatePlanYear(int year, string AssetsNo)
        {
            try
            {
                string sqlCommand = "sp_sam_update_or_create_plan_year_assets_no";
                DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommandWrapper.CommandType = CommandType.StoredProcedure;
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@assets_no", DbType.AnsiString, AssetsNo);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_start", DbType.DateTime, new DateTime(year, 1, 1));
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@date_end", DbType.DateTime, new DateTime(year, 12, 0x1f));
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@newStatus", DbType.AnsiString, Job_Tran_Status.DRAFT);
                base.GARRERIAMain.DbMain.AddOutParameter(dbCommandWrapper, "@msgOut", DbType.AnsiString, 0x3e8);
                int affectedRows = base.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommandWrapper);
                string str2 = dbCommandWrapper.Parameters["@msgOut"].Value.ToString();
                // A non-empty @msgOut is raised as an exception, matching the other procedure
                // calls.
                if (!str2.Equals(string.Empty))
                {
                    throw new Exception(str2);
                }
            }
            catch (Exception)
            {
                throw;
            }
            this.LoadData();
        }

        /// <summary>
        /// Reloads DataTable according to is_month and the date window, appends Condittion, orders
        /// by pre_maintenance_date, and then makes sure the lookup tables exist.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = "";
            if (is_month)
            {
                // When both window dates lie after today, every monthly plan is loaded with no
                // date filter. Otherwise, monthly plans with a null pre_maintenance_date are
                // excluded.
                if ((StartDate > DateTime.Today) && (EndDate > DateTime.Today))
                {
                    sqlCommand = "SELECT * FROM assets_maintence_plan WHERE (is_month = 'true' or is_month = '1')";
                }
                else
                {
                    sqlCommand = "SELECT * FROM assets_maintence_plan WHERE (is_month = 'true' or is_month = '1') and pre_maintenance_date is not null";
                }
            }
            else
            {
                // Yearly plans are limited to pre_maintenance_date within StartDate..EndDate, both
                // ends inclusive.
                sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintence_plan WHERE (is_month = 'false' or is_month = '0') AND (pre_maintenance_date >= ",
                    base.GARRERIAMain.DbMain.BuildParameterName("StartDate"), " AND pre_maintenance_date <= ",
                    base.GARRERIAMain.DbMain.BuildParameterName("EndDate"), ")" });
            }
            // Condittion is pasted in as raw SQL after AND, so it must be a complete predicate and
            // must not be null. It comes before ORDER BY, so it cannot contain one.
            if (this.Condittion.Length > 0)
            {
                sqlCommand = Functions.BuildString(new string[] { sqlCommand, " AND ", this.Condittion });
            }
            sqlCommand = Functions.BuildString(new string[] { sqlCommand, " order by pre_maintenance_date asc" });
            if (this.DataTable != null)
            {
                // The current table is emptied before it is refilled from the query.
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The StartDate and EndDate parameters are attached for the yearly query and for the
            // second monthly query. This is the exact negation of the condition that selected the
            // first monthly query.
            if (!is_month || !(StartDate > DateTime.Today) || !(EndDate > DateTime.Today))
            {
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "EndDate", DbType.DateTime, EndDate);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "StartDate", DbType.DateTime, StartDate);
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            // The table reference is re-read from the DataSet after the load.
            this.DataTable = base.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// The always-false WHERE returns only the column schema. This gives an empty, correctly
        /// shaped table, plus the lookups, for entering new rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "SELECT * FROM assets_maintence_plan WHERE 1 = 0";
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads every plan row for one asset and catalog pair, ordered by start_date. Unlike
        /// LoadData, it does not call LoadOtherDm.
        /// </summary>
        public void LoadDataCus(string assets_no, string assets_catalog_id)
        {
            string sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintence_plan WHERE assets_no = ",
                base.GARRERIAMain.DbMain.BuildParameterName("assets_no"), " and assets_catalog_id = ",
                base.GARRERIAMain.DbMain.BuildParameterName("assets_catalog_id"), " order by start_date"
            });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_no", DbType.AnsiString, assets_no);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_catalog_id", DbType.AnsiString, assets_catalog_id);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Same filter as LoadDataCus, ordered first by the bracketed year column and then by
        /// start_date.
        /// </summary>
        public void LoadDataYearCus(string assets_no, string assets_catalog_id)
        {
            string sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintence_plan WHERE assets_no = ",
                base.GARRERIAMain.DbMain.BuildParameterName("assets_no"), " and assets_catalog_id = ",
                base.GARRERIAMain.DbMain.BuildParameterName("assets_catalog_id"), " ORDER BY [year], start_date"
            });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_no", DbType.AnsiString, assets_no);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "assets_catalog_id", DbType.AnsiString, assets_catalog_id);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the plans of one asset that start strictly after start_date and whose status
        /// differs from the literal in the query. Each row gets a RowNo from ROW_NUMBER ordered by
        /// asset and start_date.
        /// </summary>
        public void LoadDataByAssets_No_Log(string assets_no, DateTime start_date)
        {
            string sqlCommand = "select b.*" +
                @" from (select a1.*,  ROW_NUMBER() OVER (ORDER BY a1.assets_no, a1.start_date) AS RowNo" +
                    @" from assets_maintence_plan a1 where a1.assets_no = @assets_no and start_date > @start_date and status <> 'Draft') b";
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@assets_no", DbType.AnsiString, assets_no);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@start_date", DbType.DateTime, start_date);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Keeps plan rows whose from_date is on or after start_date and whose end_date is on or
        /// before endDate. The join adds no columns because only a1.* is selected.
        /// </summary>
        public void LoadDataByYear(DateTime start_date, DateTime endDate)
        {
            string sqlCommand = Functions.BuildString(new string[] { "SELECT a1.* FROM assets_maintence_plan a1 LEFT JOIN assets_register a on a1.assets_no = a.assets_no WHERE (a1.from_date >= ",
                base.GARRERIAMain.DbMain.BuildParameterName("StartDate"), " AND a1.end_date <= ",
                base.GARRERIAMain.DbMain.BuildParameterName("EndDate"), ")" });
            sqlCommand = Functions.BuildString(new string[] { sqlCommand, " order by assets_no, from_date" });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "StartDate", DbType.DateTime, start_date);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "EndDate", DbType.DateTime, endDate);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Fills this object's table with assets_maintenance_log rows linked to one plan through
        /// the pr_key_month value written by CreateNewLog.
        /// </summary>
        public void LoadDataLogByPr_key(string pr_key_month)
        {
            string sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_maintenance_log WHERE pr_key_month = ", base.GARRERIAMain.DbMain.BuildParameterName("pr_key_month") });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "pr_key_month", DbType.AnsiString, pr_key_month);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// The IdField name is inserted into the SQL text, while the value is bound as a parameter
        /// of IdFieldType. The rows come from assets_register, and LoadOtherDm runs afterwards.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlCommand = Functions.BuildString(new string[] { "SELECT * FROM assets_register WHERE ",
                this.IdField, " = ", base.GARRERIAMain.DbMain.BuildParameterName(this.IdField) });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, this.IdField, this.IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Only the year of start_date is used, and months are compared through the monthkey
        /// column. For example, 2024-03-05 to 2024-05-20 selects monthly rows with yearkey 2024 and
        /// monthkey 3 through 5.
        /// </summary>
        public void LoadPlanMonthCreatFirst(DateTime start_date, DateTime end_date)
        {
            string sqlCommand = "select * from assets_maintence_plan a1" +
                " where (yearkey = YEAR(@start_date) and monthkey >= MONTH(@start_date) and monthkey <= MONTH(@endDate)) and is_month = 1";
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@start_date", DbType.DateTime, start_date);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@endDate", DbType.DateTime, end_date);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// The BY_YEAR constant is concatenated into the text, and the year bounds come from the
        /// same helpers as CreateMaintenancePlanYear. Rows are matched by from_date.
        /// </summary>
        public void LoadPlanYearCreatFirst(int Year)
        {
            DateTime dayStart = Functions.DayStartOfMonth(1, Year);
            DateTime dayEnd = Functions.DayEndOfMonth(12, Year);
            string sqlCommand = Functions.BuildString(new string[] { "select * from assets_maintence_plan where [by] = '",
                Asset_Maintain_Type.BY_YEAR, "' and from_date >= @start_date and from_date <= @endDate"
            });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@start_date", DbType.DateTime, dayStart);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@endDate", DbType.DateTime, dayEnd);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Adds each lookup table only when the DataSet lacks it, so the lookups are loaded once
        /// per DataSet. Later changes to StartDate or EndDate do not refresh the catalog-status
        /// lookup here; RefreshDm does that.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf(As_Assets_Register.TABLE_NAME) < 0)
            {
                // The register view excludes assets whose asset_status equals the liquidation
                // status. CreateNewLog later keys this table by assets_no for Find.
                string sqlCommand = "SELECT * FROM View_Assets_Register WHERE asset_catalog_maintain_type = @maintain_type and asset_status<>@status ORDER BY assets_catalog_id";
                DbCommand dbCommandWrapper = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommandWrapper.CommandType = CommandType.Text;
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@maintain_type", DbType.AnsiString, "");
                base.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@status", DbType.AnsiString, As_Rotation_Assets_Status_Manager.As_Status_Liquidation);
                base.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, base.DataSet, As_Assets_Register.TABLE_NAME);
            }
            if (base.DataSet.Tables.IndexOf(As_Assets_Catalog.TABLE_NAME) < 0)
            {
                DataTable inputTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, As_Assets_Catalog.TABLE_NAME, As_Assets_Catalog.Field.ASSETS_CATALOG_ID, As_Assets_Catalog.Field.CATALOG_NAME);
            }
            if (base.DataSet.Tables.IndexOf(As_Assets_Status.TABLE_NAME) < 0)
            {
                DataTable table3 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, As_Assets_Status.TABLE_NAME, As_Assets_Status.Field.STATUS, As_Assets_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Asset_Maintain_Type.TABLE_NAME) < 0)
            {
                DataTable table4 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Asset_Maintain_Type.TABLE_NAME, Asset_Maintain_Type.Field.RECURRING, Asset_Maintain_Type.Field.RECURRING_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Maintenance_Status.TABLE_NAME) < 0)
            {
                DataTable table5 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Maintenance_Status.TABLE_NAME, Hr_Maintenance_Status.Field.STATUS, Hr_Maintenance_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf(As_Maintain_Log_Status.TABLE_NAME) < 0)
            {
                DataTable table6 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, As_Maintain_Log_Status.TABLE_NAME, As_Maintain_Log_Status.Field.STATUS, As_Maintain_Log_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf("Dm_Organization") < 0)
            {
                DataTable tableOrganization = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Organization", "organization_id", Hr_Maintenance_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf("Dm_Assets_Type") < 0)
            {
                DataTable tableAssetsType = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Assets_Type", "assets_type_id", Hr_Maintenance_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf("Dm_Department") < 0)
            {
                DataTable tableDepartment = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Department", "department_id", Hr_Maintenance_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf(As_Assets_Catalog_Status.TABLE_NAME) < 0)
            {
                // The catalog-status query pastes StartDate and EndDate in yyyy-MM-dd form. It
                // keeps rows whose from_date or to_date falls inside that window, so this lookup
                // reflects the window at the time of the first load.
                string[] strArray = new string[] {
                    "SELECT a.*, b.status AS asset_status_catalog, b.status_name FROM assets_catalog_status a LEFT JOIN rotation_assets_status b ON a.[status] = b.status WHERE (a.from_date BETWEEN '",
                    this.StartDate.ToString("yyyy-MM-dd"), "' AND '", this.EndDate.ToString("yyyy-MM-dd"),
                    "') OR (a.to_date BETWEEN '",
                    this.StartDate.ToString("yyyy-MM-dd"), "' AND '", this.EndDate.ToString("yyyy-MM-dd"),
                    "') ORDER BY code_id" };
                string str = GARRERIA.Base.Utilities.Functions.BuildString(strArray);
                DataTable table11 = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, As_Assets_Catalog_Status.TABLE_NAME, As_Rotation_Assets_Status_Manager.Field.STATUS, As_Assets_Status.Field.STATUS_NAME, str);
            }
            if (base.DataSet.Tables.IndexOf(Maintain_Type.TABLE_NAME) < 0)
            {
                // The recurring-type lookup is built in memory rather than queried. It has three
                // rows, one each for BY_DAY, BY_MONTH and BY_YEAR, each with a display text.
                DataTable table7 = new DataTable();
                table7.TableName = Maintain_Type.TABLE_NAME;
                DataColumn column = table7.Columns.Add(Maintain_Type.Field.RECURRING, System.Type.GetType("System.String"));
                DataColumn column2 = table7.Columns.Add(Maintain_Type.Field.RECURRING_NAME, System.Type.GetType("System.String"));
                DataRowCollection rows = table7.Rows;
                object[] values = new object[] { Maintain_Type.BY_DAY, "Theo ngày" };
                DataRow row = rows.Add(values);
                DataRowCollection rows2 = table7.Rows;
                object[] objArray2 = new object[] { Maintain_Type.BY_MONTH, "Theo tháng" };
                DataRow row2 = rows2.Add(objArray2);
                DataRowCollection rows3 = table7.Rows;
                object[] objArray3 = new object[] { Maintain_Type.BY_YEAR, "Theo năm" };
                DataRow row3 = rows3.Add(objArray3);
                // AcceptChanges marks the built rows as unchanged, so they do not appear as
                // pending inserts. The recurring column then becomes the primary key for lookups.
                table7.AcceptChanges();
                DataTable table8 = table7;
                DataColumn[] columns = new DataColumn[1];
                columns[0] = table7.Columns[Maintain_Type.Field.RECURRING];
                table8.PrimaryKey = columns;
                base.DataSet.Tables.Add(table7);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Maintenance_Status.TABLE_NAME) < 0)
            {
                DataTable table9 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Maintenance_Status.TABLE_NAME, Hr_Maintenance_Status.Field.STATUS, Hr_Maintenance_Status.Field.STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf("Assets_Maintenance_Plan_Status") < 0)
            {
                // The plan-status lookup is read directly from assets_maintenance_plan_status,
                // ordered by status.
                string sqlPlanStatus = "SELECT status, status_name FROM assets_maintenance_plan_status ORDER BY status";
                DataTable table10 = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Assets_Maintenance_Plan_Status", As_Assets_Status.Field.STATUS, As_Assets_Status.Field.STATUS_NAME, sqlPlanStatus);
            }
        }

        /// <summary>
        /// Re-runs the catalog-status query with the current StartDate and EndDate, so the lookup
        /// can follow a changed window without rebuilding the DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            string[] texts = new string[] {
                "SELECT a.*, b.status AS asset_status_catalog, b.status_name FROM assets_catalog_status a LEFT JOIN rotation_assets_status b ON a.[status] = b.status WHERE (a.from_date BETWEEN '",
                this.StartDate.ToString("yyyy-MM-dd"), "' AND '", this.EndDate.ToString("yyyy-MM-dd"),
                "') OR (a.to_date BETWEEN '",
                this.StartDate.ToString("yyyy-MM-dd"), "' AND '", this.EndDate.ToString("yyyy-MM-dd"),
                "') ORDER BY code_id" };
            string sqlCommand = GARRERIA.Base.Utilities.Functions.BuildString(texts);
            DataTable table = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, As_Assets_Catalog_Status.TABLE_NAME, "status", As_Assets_Status.Field.STATUS_NAME, sqlCommand);
        }

        /// <summary>
        /// Builds the plan email template from the row's pr_key and the transfer row, then passes
        /// both rows and the template id to the step email sender. Row must contain pr_key.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TempHtml.TemplateHtm htmPath = new TempHtml.Rpt_Email_Assets_Maintenance_Plan(base.GARRERIAMain,
                Row["pr_key"].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(base.GARRERIAMain, RowTransfer, Row, htmPath, TemplateId, null, null, false);
        }

        /// <summary>
        /// Ties this object to the permission entry used for maintenance plan CRUD checks.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_MAINTENANCE_PLAN;
        }

        // Properties
        public DateTime EndDate
        {
            get
            {
                return this.mEndDate;
            }
            set
            {
                this.mEndDate = value;
            }
        }

        /// <summary>
        /// Backed by the public pis_month field. LoadData switches between its monthly and yearly
        /// queries on this flag.
        /// </summary>
        public bool is_month
        {
            get
            {
                return this.pis_month;
            }
            set
            {
                this.pis_month = value;
            }
        }

        /// <summary>
        /// StartDate is read by LoadData, LoadOtherDm and RefreshDm, so set it before calling them.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.mStartDate;
            }
            set
            {
                this.mStartDate = value;
            }
        }
    }
}
