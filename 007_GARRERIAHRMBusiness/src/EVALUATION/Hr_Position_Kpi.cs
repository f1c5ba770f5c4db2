/*
 * Holds the position KPI rows for an evaluation module and loads them, along with the lookup
 * tables that go with them, into a shared DataSet. The constructors pick which loads run. LoadData
 * builds its query from the public filter fields, the system variables and whether the host is
 * web. CheckBusinessRules validates rows before saving. UpdateData writes a log entry for each
 * changed row and then hands the save to the base class. Edit_ParentPrKey and Check_Position_Id
 * work on tables that are already loaded, so they rely on LoadData, LoadOtherDm or RefreshDm
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.Utils.Extensions;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Position_Kpi : ObjectBase
    {
        #region -- Pro ---------------------
        /// <summary>
        /// Backing value for Position_id. In the non-web load it chooses the query: empty loads the
        /// default set, "ALL" loads every row, and any other value filters by position. AddNew also
        /// copies it into each new row.
        /// </summary>
        private string _Position_id = string.Empty;

        /// <summary>
        /// When non-empty on the web area path, a PR_KEY placeholder is put at the start of the
        /// condition and none of the other filters are appended.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Evaluation_Fg_Id = string.Empty;
        public string Setup_Version = string.Empty;
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;

        #endregion ----------Pro --------------
        #region -- Con ---------------------
        /// <summary>
        /// Loads data before fields, so LoadData runs while the field list still comes from the
        /// base constructor.
        /// </summary>
        public Hr_Position_Kpi(GARRERIAMain ftsmain)
            : base(ftsmain, TableNames.Hr_Position_Kpi_TABLE)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Position_Kpi(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableNames.Hr_Position_Kpi_TABLE)
        {
            // Passing true skips the query and leaves the object with only its field list. A
            // caller can fill it later through LoadData or LoadEmptyData.
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// NoDanhMuc goes to the base class. LoadOtherDm checks it and loads no lookup tables when
        /// it is set.
        /// </summary>
        public Hr_Position_Kpi(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
                    : base(ftsmain, TableNames.Hr_Position_Kpi_TABLE, NoDanhMuc)
        {
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already has, so nothing is queried and only the field list is
        /// built.
        /// </summary>
        public Hr_Position_Kpi(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TableNames.Hr_Position_Kpi_TABLE)
        {
            this.LoadFields();
        }

        public Hr_Position_Kpi(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, TableNames.Hr_Position_Kpi_TABLE)
        {
            this.LoadFields();
        }

        public Hr_Position_Kpi(GARRERIAMain ftsmain, string position_id)
            : base(ftsmain, TableNames.Hr_Position_Kpi_TABLE)
        {
            // Set before LoadData, so the first load is already filtered by this position (or
            // loads everything for "ALL").
            _Position_id = position_id;
            this.LoadData();
            this.LoadFields();
        }
        #endregion ----------Con --------------
        #region -- Get/Set ---------------------
        public string Position_id
        {
            get { return _Position_id; }
            set { _Position_id = value; }
        }
        #endregion ----------Get/Set --------------
        #region -- LoadFields ------------
        public override void LoadFields()
        {
            // The first 26 fields, ending with VALUE6, are registered with true. The creator,
            // status, sharing, data-source, parent-key, note and order fields are registered with
            // false.
            this.FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_POSITION_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_EVALUATION_FG_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_SETUP_VERSION, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_DAY_START, DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_DAY_END, DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_MM, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_NGOAI_NGU, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_TIN_HOC, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VUA_TRINH_DO, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_TEN_VI_TRI, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_LEVEL_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_YEU_CAU_HOC_THEM, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_LINE_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_WORK_PLACE, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_EVALUATION_PERIOD_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_WORK_SCALE, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_CHUC_DANH, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_GROUP_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_EVALUATION_TYPE_ID, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_LOC, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE1, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE2, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE3, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE4, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE5, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_VALUE6, DbType.AnsiString, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_CREATED_USER_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_CHECKED_USER_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_REVIEWED_USER_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_APPROVED_USER_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_STATUS, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_MODIFIED_USER_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_SHARE_TYPE_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_SHARE_DATA_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_DATA_SOURCE_ID, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_DATA_SOURCE_MASTER_KEY, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_DATA_SOURCE_CHILD_KEY, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_PARENT_PR_KEY, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_NOTE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_ORDER_INDEX, DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, FLD_ORDER_DATE, DbType.DateTime, false),
            };
            // An empty string leaves no field excluded.
            this.ExcludedFieldList = "";
        }
        #endregion -------------LoadFields ------------

        #region Other Method
        public override void SetRole()
        {
            // Which permission identifier applies depends on whether the newer security check is
            // switched on.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_POSITION_KPI;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_POSITION_KPI;
            }
        }
        #endregion
        #region -- Business Rules ---------------
        public override void CheckBusinessRules()
        {
            // The base rules run first, so their exceptions come before this class's own checks.
            base.CheckBusinessRules();
            int absolute_index = 0;
            int chkLoc = 0;
            try
            {
                // If the variable is missing or not numeric, the empty catch leaves chkLoc at 0,
                // and position is then the required key.
                chkLoc = Convert.ToInt32(this.GARRERIAMain.SystemVars[SystemVarNames.ENABLE_LOC_CHECK].ToString());

            }
            catch
            {
            }
            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (dr.RowState != DataRowState.Deleted)
                {
                    #region row

                    // Counts only rows that are not deleted, starting at 1. With rows [deleted,
                    // valid, blank STATUS], the exception reports index 2.
                    absolute_index += 1;
                    // POSITION_ID and LOC exclude each other: with the loc check off (0) only
                    // POSITION_ID is required, and with it on only LOC is required. The first row
                    // that fails throws, so later rows are not checked.
                    if (dr[FLD_POSITION_ID].ToString() == string.Empty && chkLoc == 0)
                        throw new GARRERIAException(null, "Should not empty;POSITION_ID"
                            , TableName, FLD_POSITION_ID, absolute_index);

                    if (dr[FLD_LOC].ToString() == string.Empty && chkLoc != 0)
                        throw new GARRERIAException(null, "Should not empty;LOC"
                            , TableName, FLD_LOC, absolute_index);

                    // STATUS is required whatever the loc setting.
                    if (dr[FLD_STATUS].ToString() == string.Empty)
                        throw new GARRERIAException(null, "Should not empty;STATUS"
                            , TableName, FLD_STATUS, absolute_index);
                    #endregion

                }
            }
        }

        #endregion

        #region -- Data Access Layer ------------
        public override void LoadOtherDm()
        {
            // Lookup tables load only when the NoDanhmuc flag is not set. Each one loads only if a
            // table with that name is not already in the DataSet, so repeated calls do not query
            // again.
            if (!this.NoDanhmuc)
            {
                string strSql;
                if (this.DataSet.Tables.IndexOf(TableNames.HR_POSITION_TABLE) < 0)
                {
                    // Starts empty, so the first position query runs with an empty id.
                    string Position_Idx = string.Empty;
                    strSql = SQLCollection.Hr_Position.Hr_position5(Position_Idx);
                    DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    if (this.DataSet.Tables[TableNames.HR_POSITION_TABLE] != null)
                    {
                        this.DataSet.Tables[TableNames.HR_POSITION_TABLE].Clear();
                    }
                    // After loading, the first returned row supplies the position id for the
                    // second query. If no rows come back, the id stays empty.
                    this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, TableNames.HR_POSITION_TABLE);
                    if (this.DataSet.Tables[TableNames.HR_POSITION_TABLE].Rows.Count > 0)
                    {
                        Position_Idx = this.DataSet.Tables[TableNames.HR_POSITION_TABLE].Rows[0][FLD_POSITION_ID].ToString();
                    }
                    // The second and third queries load into the same table name, so the position
                    // table collects the rows of all three queries.
                    strSql = SQLCollection.Hr_Position.Hr_position4(Position_Idx);
                    objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, TableNames.HR_POSITION_TABLE);
                    strSql = SQLCollection.Hr_Position.Hr_position3();
                    objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, TableNames.HR_POSITION_TABLE);
                }
                if (this.DataSet.Tables.IndexOf(TableNames.STA_COLOR_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.STA_COLOR_TABLE, Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_COLOR, Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_NORMAL);
                };
                if (this.DataSet.Tables.IndexOf(TableNames.HR_POSITION_KPI_SETUP_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TableNames.HR_POSITION_KPI_SETUP_TABLE, Hr_Position_Kpi_Setup_Id.Hr_Position_Kpi_SetupTable.FLD_NOTE);
                };
                if (this.DataSet.Tables.IndexOf(TableNames.SYS_USER_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.SYS_USER_TABLE, Sys_User.Sys_UserTable.FLD_USER_ID, Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_NORMAL);
                };
                if (this.DataSet.Tables.IndexOf(TableNames.HR_LINE_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.HR_LINE_TABLE, Sys_User.Sys_UserTable.FLD_USER_ID, Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_NORMAL);
                };
                if (this.DataSet.Tables.IndexOf(TableNames.HR_EVALUATION_PERIOD_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.HR_EVALUATION_PERIOD_TABLE, Sys_User.Sys_UserTable.FLD_USER_ID, Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_NORMAL);
                };
                // Presence is checked under the name held in FLD_EVALUATION_TYPE_ID. The table
                // built by Dm_Evaluation_Period is added only when no table with that name exists.
                if (this.DataSet.Tables.IndexOf(FLD_EVALUATION_TYPE_ID) < 0)
                {
                    DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(this.GARRERIAMain));
                };
                if (this.DataSet.Tables.IndexOf(TableNames.HR_POSITION_LEVEL_TABLE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableNames.HR_POSITION_LEVEL_TABLE, Sys_User.Sys_UserTable.FLD_USER_ID, Hr_Position_Level.Hr_Position_LevelTable.FLD_NAME, Hr_Position_Level.Hr_Position_LevelTable.FLD_NOTE);
                };
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the position and color lookups without checking whether
        /// they are already present. The non-web position-filtered load calls it.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt =
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.HR_POSITION_TABLE
                , Position_Id.Position_IdTable.FLD_POSITION_ID, Position_Id.Position_IdTable.FLD_POSITION_CHUC_DANH);
            DataTable dt1 =
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TableNames.STA_COLOR_TABLE
                , Hr_Evaluation_Period_Report.Hr_Evaluation_Period_ReportTable.FLD_COLOR);
        }
        public override void LoadData()
        {
            // The old rows are removed first, so the load replaces the contents instead of adding
            // to them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            string strSql = string.Empty;
            DbCommand objCommand = DbCommandContainer.objCommand;
            int chkLoc = 0;
            try
            {
                // Both switches fall back to 0 when the system variable is missing or not numeric,
                // because the empty catch blocks swallow the error.
                chkLoc = Convert.ToInt32(this.GARRERIAMain.SystemVars[SystemVarNames.ENABLE_LOC_CHECK].ToString());

            }
            catch
            {
            }
            int chkdefaultLoc = 0;
            try
            {
                chkdefaultLoc = Convert.ToInt32(this.GARRERIAMain.SystemVars[SystemVarNames.ENABLE_DEFAULT_LOC].ToString());

            }
            catch
            {
            }

            if (this.GARRERIAMain.IsWeb == true)
            {
                // The filtered web query is used only when the AreaCode app setting equals this
                // exact value. Any other web host uses the generic condition path below.
                if (ConfigurationManager.AppSettings["AreaCode"] != null
                    && ConfigurationManager.AppSettings["AreaCode"].ToString() == "CYLETO")
                {
                    // When Pr_Key is set, the PR_KEY placeholder is passed in as the leading
                    // condition and the branches below are skipped.
                    strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi1((Pr_Key != string.Empty) ? " @@PR_KEY and " : "", "PARENT_PR_KEY");
                    if (Pr_Key == string.Empty)
                    {
                        // With neither an evaluation group nor a position given, all three
                        // placeholders are appended, and no ordering or date clause is added.
                        if (Evaluation_Fg_Id == string.Empty && Position_id == string.Empty)
                        {
                            strSql += @"  @@EVALUATION_FG_ID and @@POSITION_ID and @@LOC ";
                        }
                        else
                        {
                            // The LOC placeholder is appended only when the loc check is off (0).
                            if (chkLoc == 0)
                            {
                                strSql += @"  @@EVALUATION_FG_ID and @@LOC ";
                            }
                            else
                            {
                                strSql += @"  @@EVALUATION_FG_ID ";
                            }
                            // "All" sorts by ORDER_INDEX as text. Any other non-empty version
                            // filters on @SETUP_VERSION and sorts ORDER_INDEX numerically. For
                            // example, Evaluation_Fg_Id "X", Setup_Version "", chkLoc 1 and
                            // chkdefaultLoc 0 give "@@EVALUATION_FG_ID and DAY_START BETWEEN
                            // @DAY_START AND @DAY_END ORDER BY CAST(...)".
                            if (Setup_Version != string.Empty || Setup_Version == "All")
                            {
                                strSql = strSql + " " + ((Setup_Version == "All") ? @"ORDER BY ORDER_INDEX " : @"and SETUP_VERSION = @SETUP_VERSION ORDER BY CAST(ORDER_INDEX AS DECIMAL(18,0)) ");
                            }
                            else if (chkdefaultLoc == 0)
                            {
                                strSql += @" and DAY_START BETWEEN @DAY_START AND @DAY_END ORDER BY CAST(ORDER_INDEX AS DECIMAL(18,0)) ";
                            }
                            else
                            {
                                // The sort is numeric only when the loc check is off; otherwise
                                // ORDER_INDEX sorts as text.
                                strSql = strSql + @" ORDER BY " + ((chkLoc == 0) ? "CAST(ORDER_INDEX AS DECIMAL(18,0))" : "ORDER_INDEX") + " ";
                            }
                        }
                    }
                }
                else
                {
                    strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi1();
                    // An empty Condittion is replaced with an always-true clause and written back
                    // to the property, so later loads reuse " 1 = 1 ".
                    if (this.Condittion == string.Empty)
                    {
                        this.Condittion = " 1 = 1 ";
                    }
                    strSql = strSql + " WHERE " + this.Condittion;
                    strSql += @" ORDER BY PARENT_PR_KEY ";
                }
                objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // All six parameters are added whichever branch built the SQL, so the command
                // always carries them even when the text does not use them.
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_POSITION_ID, DbType.String, _Position_id);
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_EVALUATION_FG_ID, DbType.String, Evaluation_Fg_Id);
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_SETUP_VERSION, DbType.String, Setup_Version);
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_PR_KEY, DbType.String, Pr_Key);
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_DAY_START, DbType.DateTime, Day_Start);
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_DAY_END, DbType.DateTime, Day_End);
                this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // The web path returns here and does not call RefreshDm or LoadOtherDm, so the
                // lookup tables stay as they were.
                return;
            }


            // Non-web loads take one of three paths, depending on whether Position_id is a
            // specific id, "ALL" or empty.
            if (_Position_id.Length > 0)
            {
                if (_Position_id != "ALL")
                {
                    strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi(
                        this.GARRERIAMain.BuildParameterName(FLD_POSITION_ID)
                        , FLD_POSITION_ID + " = @POSITION_ID");
                    objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                    this.GARRERIAMain.DbMain.AddInParameter(objCommand, FLD_POSITION_ID, DbType.String, _Position_id);
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                    // Only the single-position path refreshes the position and color lookups after
                    // loading.
                    this.RefreshDm();
                    return;
                }
            }


            if (_Position_id == "ALL")
            {
                strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi();
                objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                return;
            }

            strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi2();
            objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadEmptyData()
        {
            // Loads the empty query's result, typically a structure with no rows, and then makes
            // sure the lookup tables exist for editing.
            string strSql = SQLCollection.Hr_Position_Kpi.Load_Hr_Position_Kpi_EMPTY();
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New rows take the current position id. DAY_START gets a fixed date at midnight, not
            // today's date.
            dr[FLD_POSITION_ID] = _Position_id;
            dr[FLD_DAY_START] = new DateTime(2020, 01, 01, 0, 0, 0);
            // Ends the edit on the new row before it is returned, so the values are committed to
            // it.
            dr.EndEdit();
            return dr;
        }
        /// <summary>
        /// Cập nhật dữ liệu từ DataTable vào CSDL 
        /// </summary>
        public override void UpdateData()
        {
            // Logging runs before the base save while the rows still hold the
            // Added/Modified/Deleted states and original versions that DoLogging reads.
            this.DoLogging();
            base.UpdateData();
        }
        /// <summary>
        /// Ghi Log
        /// </summary>
        public void DoLogging()
        {
            // An empty table returns straight away, so there is nothing to log.
            if (this.DataTable.Rows.Count <= 0)
            {
                return;
            }
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Rows that IsValidRow rejects are skipped and not logged.
                if (IsValidRow(dr))
                {
                    if (dr.RowState == DataRowState.Added)
                    {
                        // The parts are joined with no separators: TableName, "PR_KEY" (the field
                        // name), the key value, an empty string, then the position id. For key K1
                        // and position P this gives TableName + PR_KEY + K1 + P.
                        GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD,
                            string.Concat(new string[] { TableName, FLD_PR_KEY, dr[FLD_PR_KEY].ToString(),
                    "",dr[FLD_POSITION_ID].ToString()}), false);
                    }
                    else if (dr.RowState == DataRowState.Modified)
                    {
                        // Edits log the original key and position first, then field name and value
                        // pairs of the current key and position, so both the before and after
                        // values are recorded.
                        GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT,
                            string.Concat(new string[] { TableName, FLD_PR_KEY,dr[FLD_PR_KEY,DataRowVersion.Original].ToString(),
                        "",dr[FLD_POSITION_ID,DataRowVersion.Original].ToString(),
                        FLD_PR_KEY ,dr[FLD_PR_KEY].ToString(),
                        FLD_POSITION_ID ,dr[FLD_POSITION_ID].ToString()}), false);
                    }
                    else
                    {
                        // Any row that is neither Added nor Modified is logged as DELETE using
                        // only Original versions, since a deleted row exposes no current values.
                        GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE,
                            string.Concat(new string[] { TableName, FLD_PR_KEY,dr[FLD_PR_KEY,DataRowVersion.Original].ToString(),
                        "",dr[FLD_POSITION_ID,DataRowVersion.Original].ToString(),
                        FLD_PR_KEY ,dr[FLD_PR_KEY,DataRowVersion.Original].ToString(),
                        FLD_POSITION_ID ,dr[FLD_POSITION_ID,DataRowVersion.Original].ToString()}), false);
                    }

                }

            }
        }

        /// <summary>
        /// Changes dt_edit in place and returns the same instance. IdField names the column whose
        /// value, taken from the matched parent row, becomes the new PARENT_PR_KEY.
        /// </summary>
        public DataTable Edit_ParentPrKey(DataTable dt_edit, string IdField)
        {
            DataTable dt = dt_edit;
            // Rows without a parent key are left out of the grouping, but they can still be
            // rewritten below if their POSITION_ID matches.
            var rows = dt.AsEnumerable().Where(row => row["PARENT_PR_KEY"].ToString() != string.Empty);
            // ToList builds every group before any PARENT_PR_KEY is rewritten, so changes made for
            // one group do not alter how later groups were formed.
            rows.GroupBy(row => row["PARENT_PR_KEY"])
                    .ToList().ForEach(delegate (IGrouping<object, DataRow> group)
                    {
                        // A parent with only one child is left alone. Only parents with two or
                        // more children cause a rewrite.
                        if (group.Count() > 1)
                        {
                            string[] levelDistincts = group.CopyToDataTable().AsEnumerable().Select(r => r["POSITION_ID"].ToString()).Distinct().ToArray();
                            // Finds the parent row by its PR_KEY. If there is no such row, the
                            // group is skipped.
                            DataRow[] drDtl = dt.Select(string.Format("PR_KEY = '{0}'", group.Key));
                            if (drDtl.Length > 0)
                            {
                                // Scans the whole table, not just the group. Rows A(PR_KEY 1),
                                // B(parent 1, position X), C(parent 1, position Y) and D(no
                                // parent, position X) result in B, C and D all taking A's IdField
                                // value.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    if (Array.IndexOf(levelDistincts, dr["POSITION_ID"].ToString()) >= 0)
                                    {
                                        dr["PARENT_PR_KEY"] = drDtl[0][IdField];
                                    }
                                }
                            }
                        }

                    });
            return dt;
        }
        /// <summary>
        /// Needs the position lookup table already in the DataSet, from LoadOtherDm or RefreshDm.
        /// The check is an exact string match over its rows and returns false when no row matches.
        /// </summary>
        public bool Check_Position_Id(string position_id)
        {
            foreach (DataRow dr in DataSet.Tables[TableNames.HR_POSITION_TABLE].Rows)
            {
                if (dr[Position_Id.Position_IdTable.FLD_POSITION_ID].ToString() == position_id)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion -------------Data Access Layer ------------
    }
}
