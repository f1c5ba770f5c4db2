/*
 * Loads a temporary overtime-plan table for a date range, organization list and work type through
 * stored procedures, spreads each employee's monthly overtime budget across eligible rows in
 * memory, and saves edited rows back as one table-valued batch. The usual sequence is to set
 * Day_Start, Day_End, TimeWorkTypeId and IsCheckErr, then call LoadData or LoadEmptyData, then
 * AutoOT, then UpdateData. AutoOT reads per-employee monthly minute totals and hands them to
 * AllocateOT. AllocateOT picks candidate rows per employee with customer-specific filters and
 * fills OVER_TIME_VALID from one of two GenerateRandomDistribution overloads. The daily cap
 * TotalMinutes and the step array otValueSteps are shared state, and AllocateOT fills otValueSteps
 * just before the step-based overload reads it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Row set bound to the temporary overtime-plan table; its public fields are the filter inputs
    /// that the load and generate calls pass to their stored procedures.
    /// </summary>
    public class Hr_Plan_Overtime_New_Tmp : ObjectBase
    {
        /// <summary>
        /// Start and end of the range sent as FROM_DATE and TO_DATE. Both default to the day the
        /// object is created, and that is the range the constructor's own LoadData call uses,
        /// because field initializers run before the constructor body and no caller can change them
        /// in between.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        public string TimeWorkTypeId = string.Empty;
        /// <summary>
        /// Sent as ISCHECKERR only by the two load methods; CreateNewData and AutoOT do not pass
        /// it.
        /// </summary>
        public bool IsCheckErr = false;

        /// <summary>
        /// Daily per-employee cap in minutes, read once from the OT_MAX_PER_DAY system variable. It
        /// limits each slot in the step-based distribution, sets the largest step AllocateOT
        /// builds, and is the maxValue for non-Sunday rows in the first customer branch.
        /// </summary>
        private readonly int TotalMinutes;
        /// <summary>
        /// Allowed per-slot increments for the two-argument distribution. It stays null until
        /// AllocateOT fills it, so that overload cannot be used on a fresh instance before an
        /// allocation has built the steps.
        /// </summary>
        private int[] otValueSteps;

        /// <summary>
        /// With isempty false, the table is loaded straight away using the default today-to-today
        /// range and an empty TimeWorkTypeId. LoadFields runs last in either case.
        /// </summary>
        public Hr_Plan_Overtime_New_Tmp(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_PLAN_OVERTIME_NEW_TMP")
        {
            TotalMinutes = Convert.ToInt32(ftsmain.SystemVars["OT_MAX_PER_DAY"]);
            // WorkingID is static, so each construction overwrites the value seen by every
            // instance. AllocateOT compares PLAN_SHIFT_ID against it in all of its candidate
            // filters.
            WorkingID = HR.Dm_Hr_Leave_Reason.GetID_ISWORKING(ftsmain);
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        private static string WorkingID = string.Empty;

        public override void LoadFields()
        {
            // The field list is rebuilt from scratch on every call, each column with its DbType
            // and the same trailing false flag.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_S_GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_OF_WORK", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_WORK_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "S_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_POSITION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OC_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_RANK_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_BEGIN_PLAN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_END_PLAN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_BEGIN_POSSIBLE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_END_POSSIBLE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_BEFORE_APPROVED", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_AFTER_APPROVED", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_TIME_WORK_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHT_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_GROUPMEAL", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_HOLIDAY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_HOLIDAY_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NORMAL_DAY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NORMAL_DAY_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_SHIFT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_TOTAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_WEEKEND_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_DAYOFF_NIGHT_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF_BEFORE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF_BEFORE_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF_AFTER", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_NIGHTOFF_AFTER_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMEPARAM_OT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_CAL_OVERTIME_NEXT_DAY", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_TIME_VALID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_BEGIN_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOUR_END_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_APPROVED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUNISH_HOUR", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUNISH_HOUR_MEAL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_BOOK_MEAL", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_CAL_MEAL", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_LOCKED", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_OVER_TIME", DbType.Int16, false));
            ExcludedFieldList = ",HR_ORGANIZATION_ID,HR_EMPLOYEE_ID,DAY_OF_WORK,HR_TIME_WORK_TYPE_ID,PLAN_SHIFT_ID,PLAN_S_GROUP_ID,S_ORGANIZATION_ID,HR_POSITION_ID,OC_ORGANIZATION_ID,WORK_RANK_ID,";
        }
        /// <summary>
        /// Refreshes DataTable from the update-mode procedure using the current range, the user's
        /// organization list, the work type and the error-check flag; USER_ID is sent empty here.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = "SP_HR_PLAN_OVERTIME_NEW_TMP_UPD";
            DbCommand commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Only this load applies the configured command timeout; LoadEmptyData leaves the
            // provider default.
            commandObj.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
            commandObj.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(commandObj, "FROM_DATE", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "TO_DATE", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "ORG_LIST", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "TIME_WORK_TYPE_ID", DbType.String, TimeWorkTypeId);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "ISCHECKERR", DbType.Boolean, IsCheckErr);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "USER_ID", DbType.String, string.Empty);
            // Clearing the existing table first means the refill starts from an empty table rather
            // than adding to the rows already held. DataTable is then re-pointed at the table
            // inside DataSet.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandObj, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Runs the same procedure with the same parameters as LoadData, then adds the lookup
        /// tables through LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "SP_HR_PLAN_OVERTIME_NEW_TMP_UPD";
            DbCommand commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            commandObj.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(commandObj, "FROM_DATE", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "TO_DATE", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "ORG_LIST", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "TIME_WORK_TYPE_ID", DbType.String, TimeWorkTypeId);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "ISCHECKERR", DbType.Boolean, IsCheckErr);
            GARRERIAMain.DbMain.AddInParameter(commandObj, "USER_ID", DbType.String, string.Empty);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandObj, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Asks the group procedure to generate plan rows for the range, organizations and work
        /// type under the current user. It reads no rows back, so DataTable shows the result only
        /// after a later load.
        /// </summary>
        public void CreateNewData()
        {
            try
            {
                string sqlCommand = "SP_HR_PLAN_OVERTIME_NEW_GROUP";
                DbCommand commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                commandObj.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(commandObj, "FROM_DATE", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "TO_DATE", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "ORG_LIST", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "TIME_WORK_TYPE_ID", DbType.String, TimeWorkTypeId);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "USER_ID", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddOutParameter(commandObj, "@PRI_ERROR", DbType.String, 50);
                int rowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(commandObj);
                // A non-empty PRI_ERROR output means the procedure reported a failure even though
                // ExecuteNonQuery returned normally. The text is formatted into the standard
                // action-error message and thrown.
                string priError = commandObj.Parameters["@PRI_ERROR"].Value.ToString();
                if (priError != string.Empty)
                {
                    throw new Exception(string.Format(GARRERIAAppMsg.ExceptionWhenAction, priError));
                }
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sets one of the two permission identifiers depending on whether the newer security check
        /// is on; UpdateData hands both fields to CheckSecurity.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW_TMP;
            }
            else
            {
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_TMP;
            }
        }
        /// <summary>
        /// Adds lookup tables to the DataSet only when a table of that name is absent, so repeated
        /// calls keep one copy each. The two organization tables are copies of tables held by the
        /// main object, and the rest are loaded by name with ID and NAME columns.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Adding a second table with an existing name to a DataSet throws
            // DuplicateNameException; the IndexOf check returns -1 only when the name is absent.
            if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                var otherTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "ID", "NAME");
            }
            if (DataSet.Tables.IndexOf("HR_PLAN_OVERTIME_TYPE") < 0)
            {
                var otherTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_PLAN_OVERTIME_TYPE", "ID", "NAME");
            }
            if (DataSet.Tables.IndexOf("HR_TIME_WORK_TYPE") < 0)
            {
                var otherTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_TIME_WORK_TYPE", "ID", "NAME");
            }
            if (DataSet.Tables.IndexOf("PLAN_S_GROUP") < 0)
            {
                var otherTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PLAN_S_GROUP", "ID", "NAME");
            }
            if (DataSet.Tables.IndexOf("PLAN_SHIFT") < 0)
            {
                var otherTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PLAN_SHIFT", "ID", "NAME");
            }
        }
        /// <summary>
        /// Saves only rows whose state is Modified, so added or deleted rows in DataTable are not
        /// sent. Security is checked first, then pending edits are ended and business rules run
        /// before any row is copied.
        /// </summary>
        public override void UpdateData()
        {
            #region CheckSecurity
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, string.Empty);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            #endregion CheckSecurity
            EndEdit();
            CheckBusinessRules();
            // The always-false condition returns no rows, only the column layout of the real
            // table, which becomes the shape of the table-valued parameter.
            string sqlCommand = "SELECT * FROM " + "HR_PLAN_OVERTIME_NEW" + " WITH (NOLOCK) WHERE 1 = -1";
            DbCommand commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            DataTable clsTable = GARRERIAMain.DbMain.LoadDataTable(commandObj, TableName);
            foreach (DataRow rowData in DataTable.Rows)
            {
                if (rowData.RowState == DataRowState.Modified)
                {
                    DataRow newRow = clsTable.NewRow();
                    // Columns are matched by name from the target layout, so every column of the
                    // real table must also exist in DataTable or the indexer throws. Extra columns
                    // in DataTable are simply not copied.
                    foreach (DataColumn column in clsTable.Columns)
                    {
                        newRow[column.ColumnName] = rowData[column.ColumnName];
                    }
                    newRow.EndEdit();
                    clsTable.Rows.Add(newRow);
                }
            }

            try
            {
                // When nothing was modified, no procedure is called, encryption is not switched
                // on, and nothing is accepted.
                if (clsTable.Rows.Count > 0)
                {
                    // Encryption is on only around the save; the finally block switches it off
                    // again whether the call succeeds or throws.
                    GARRERIAMain.SetConnectionEncryption(true);
                    sqlCommand = "SP_UPD_HR_PLAN_OVERTIME_NEW";
                    commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    commandObj.CommandType = CommandType.StoredProcedure;
                    // The whole batch of modified rows goes to the procedure in one structured
                    // parameter, so the save is a single call however many rows changed.
                    commandObj.Parameters.Add(new SqlParameter("@LIST_DATA", clsTable) { SqlDbType = SqlDbType.Structured });
                    GARRERIAMain.DbMain.AddOutParameter(commandObj, "PRI_ERROR", DbType.String, 4000);
                    int rowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(commandObj);
                    string priError = commandObj.Parameters["@PRI_ERROR"].Value.ToString();
                    if (priError != string.Empty)
                    {
                        throw new Exception(string.Format(GARRERIAAppMsg.ExceptionWhenAction, priError));
                    }
                    // Changes are accepted only after the procedure reports no error, so on
                    // failure the rows stay Modified and a retry sends them again. The call covers
                    // the whole DataSet, including the lookup tables.
                    DataSet.AcceptChanges();
                    if (GARRERIAMain.IsSaveLogData)
                    {
                        // Logging runs on a background task that is not awaited, so the save
                        // returns without waiting for it and a logging exception does not reach
                        // the caller.
                        Task logThread = Task.Run(() => Logging.Log(GARRERIAMain, clsTable, true));
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Every failure, including a reported PRI_ERROR, is written to the error log under
                // this label and then rethrown.
                ExceptionManager.SaveLogError("UpdateDataPlanTimeKeeping", ex);
                throw ex;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        /// <summary>
        /// Fetches each employee's monthly overtime total in minutes for the range and work type,
        /// then allocates it over the rows already in DataTable, so a load must come first. It
        /// always returns an empty string, and AllocateOT's message is discarded.
        /// </summary>
        public string AutoOT()
        {
            try
            {
                string sqlCommand = "SP_HR_OVERTIME_TMP_LOADEMPTY_DATA";
                DbCommand commandObj = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                commandObj.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(commandObj, "TIME_WORK_TYPE_ID", DbType.String, TimeWorkTypeId);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "FROM_DATE", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(commandObj, "TO_DATE", DbType.DateTime, Day_End);
                // Rows are expected to carry HR_EMPLOYEE_ID and VALUE, the two columns AllocateOT
                // reads from each one.
                DataTable tblTotalMonth = GARRERIAMain.DbMain.LoadDataTable(commandObj, "HR_EMPLOYEE_OT");
                if (tblTotalMonth.Rows.Count > 0)
                {
                    // Allocation is skipped when either table is empty, and DataTable is then left
                    // unchanged.
                    if (DataTable.Rows.Count > 0)
                    {
                        string msg = string.Empty;
                        AllocateOT(GARRERIAMain, DataTable, tblTotalMonth, ref msg);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return string.Empty;
        }

        /// <summary>
        /// Spreads totalMinutes over count slots in whole steps taken from otValueSteps, never
        /// letting a slot exceed the daily cap TotalMinutes, and some slots may stay 0. Each pass
        /// visits the slots in a fresh random order and adds one fitting random step to each until
        /// the budget is used.
        /// </summary>
        public List<int> GenerateRandomDistribution(int count, int totalMinutes)
        {
            // count: số lượng nhân viên
            // totalMinutes: tổng số phút OT cho NLĐ
            // TotalMinutes: mỗi nhân viên tối đa bao nhiêu phút OT/ngày
            // otValueSteps: các mức OT có thể chọn ngẫu nhiên
            if (totalMinutes % 60 != 0)
            {
                // Only whole hours are accepted, which matches the 60-minute steps AllocateOT
                // builds before calling.
                throw new ArgumentException($"Tổng thời gian phút phải chia hết cho 60, hiện tại: {totalMinutes}");
            }
            // Capacity check: with 4 slots and a cap of 180, at most 720 minutes fit, so a total
            // of 780 is rejected here before any looping.
            if (count * this.TotalMinutes < totalMinutes)
            {
                throw new ArgumentException($"Số lượng nhân viên {count} với mỗi nhân viên tối đa {totalMinutes} phút. Hiện tại: OT {totalMinutes} --> {count * this.TotalMinutes}");
            }

            // Starts with count zeros; position k in the result lines up with the caller's k-th
            // row.
            List<int> result = new List<int>(new int[count]); //This is our output               
            Random rnd = new Random();  //This is our random instance to determine the distribution.    

            // Example with cap 180, steps 60, 120 and 180, count 3 and total 300: a pass might
            // give slot 1 a step of 180, leaving 120. Slot 0 then has candidates 60 and 120 and
            // might take 120, which leaves 0 and ends the loop with 120, 180 and 0.
            while (totalMinutes > 0) // Loop until we've used all our budget.
            {
                //Loop in a random order to not always prefer the first elements
                foreach (var index in Enumerable.Range(0, count).OrderBy(num => rnd.Next()).ToList())
                {
                    int current = result[index];
                    //Steps that still fit under the daily maximum and the remaining budget.
                    List<int> candidates = otValueSteps.Where(v => v + current <= TotalMinutes && v <= totalMinutes && v != 0).ToList();
                    // A slot already at the cap, or with no step small enough for the remaining
                    // budget, is skipped for this pass.
                    if (candidates.Count == 0) continue;
                    int roll = candidates[rnd.Next(candidates.Count)];
                    result[index] += roll;
                    // Steps never exceed the remaining budget, so the budget reaches exactly 0 and
                    // the inner loop stops mid-pass.
                    totalMinutes -= roll;
                    //End when budget is reached.
                    if (totalMinutes == 0) break;
                }

                //Just to be sure we're not in any kind inifinite loop.
                if (!result.Any(x => otValueSteps.Any(v => v != 0 && v + x <= TotalMinutes && v <= totalMinutes)) && totalMinutes > 0)
                {
                    // Stops the outer loop when a whole pass left budget over but no slot can
                    // take another step.
                    throw new InvalidOperationException($"[Overflow]: Mỗi nhân viên tối đa {this.TotalMinutes} phút. Vui lòng sửa cấu hình hệ thống để có thể OT nhiều hơn");
                }
            }

            // The list sums exactly to the original total, because the loop exits only when the
            // budget reaches 0.
            return result;
        }

        /// <summary>
        /// Sinh danh sách OT cho nhân viên theo quy tắc
        /// </summary>
        /// <param name="count">Số lượng nhân viên cần OT</param>
        /// <param name="totalMinutes">Tổng số phút OT dành cho tất cả nhân viên</param>
        /// <param name="minValue">Giá trị tối thiểu mỗi phần tử phải có</param>
        /// <param name="maxValue">Giá trị tối đa mỗi phần tử được phép nhận</param>
        /// <returns>Trả về một List<int> có:
        /// - Độ dài = count
        /// - Tổng số phần tử = totalMinutes
        /// - Mỗi phần tử khác 0 nằm trong khoảng, minValue, maxValue.
        /// </returns>
        public List<int> GenerateRandomDistribution(int count, int totalMinutes, int minValue, int maxValue)
        {
            bool isFindingOptimalOT = false;

            #region Bắt buộc
            if (count <= 0)
                throw new ArgumentException(Resources.GARRERIAAppResource.CountNotExceed0, Resources.GARRERIAAppResource.CountError);

            if (minValue < 0)
                throw new ArgumentException(Resources.GARRERIAAppResource.MinLarger0, Resources.GARRERIAAppResource.MinError);

            if (minValue > maxValue)
                throw new ArgumentException(Resources.GARRERIAAppResource.MinNotExceedMaxError);

            if (totalMinutes < 0)
                throw new ArgumentException(Resources.GARRERIAAppResource.TotalOTError, Resources.GARRERIAAppResource.TotalOTParamName);

            // A zero total yields count zeros without using minValue or maxValue any further.
            if (totalMinutes == 0)
                return Enumerable.Repeat(0, count).ToList();

            // Capacity test: 5 slots holding at most 120 each take 600 minutes. It runs before the
            // ceiling division below, so a maxValue of 0 with a positive total is rejected here
            // instead of dividing by zero.
            if (totalMinutes > (count * maxValue))
            {
                throw new ArgumentException(
                    string.Format(Resources.GARRERIAAppResource.ValueNotLarger, count * maxValue)
                );
            }
            #endregion Bắt buộc

            // Khởi tạo Random
            Random rnd = new Random();

            // Số phần tử tối thiểu cần dùng
            int minMaxCnt = (totalMinutes + maxValue - 1) / maxValue;

            // Đảm bảo minMaxCnt ít nhất là 1
            if (minMaxCnt < 1)
                minMaxCnt = 1;

            // Giới hạn số phần tử minMaxCnt nhỏ hơn hoặc bằng số vị trí trong mảng
            int maxPossibleMinMaxCnt = minValue == 0 ? count : Math.Min(count, totalMinutes / minValue);

            // Đảm bảo minMaxCnt hợp lệ (giới hạn trong khoảng min-max của mảng)
            if (minMaxCnt > maxPossibleMinMaxCnt)
            {
                // minMaxCnt is the fewest filled slots that can hold the total at maxValue each
                // (the ceiling of total over maxValue). The other bound is the most slots that can
                // each get minValue within the total. With total 300, min 60, max 120 and count 5
                // these are 3 and 5; with total 100, min 60 and max 80 they are 2 and 1, so this
                // throws.
                throw new InvalidOperationException(Resources.GARRERIAAppResource.MinMaxOTError);
            }

            int i;
            if (isFindingOptimalOT)
            {
                i = maxPossibleMinMaxCnt;
            }
            else
            {
                // The number i of filled slots is drawn uniformly from minMaxCnt to the upper
                // bound inclusive; in the first example above i is 3, 4 or 5.
                i = rnd.Next(minMaxCnt, maxPossibleMinMaxCnt + 1);
            }

            // Bước 1: Phân bổ giá trị tối thiểu cho `i` phần tử
            int remainingTotal = totalMinutes - (i * minValue);

            // Mức dư lớn nhất mà mỗi phần tử có thể nhận
            int maxTopUpPerElement = maxValue - minValue;

            // Bước 2: Tạo mảng kết quả với `i` số nguyên ngẫu nhiên trong khoảng minValue đến maxValue
            List<int> result = new List<int>(new int[i]);

            // Each of the i slots starts at minValue. That leaves totalMinutes minus i times
            // minValue to share out, and each slot can take at most maxValue minus minValue more.
            for (int k = 0; k < i; k++)
            {
                result[k] = minValue;
            }

            // For slot j, the extra amount is drawn between a floor and a ceiling. The floor is
            // what the later slots could not absorb even at their full top-up. The ceiling is the
            // smaller of the top-up limit and what remains. As a result the last slot always takes
            // exactly the remainder and the sum lands on totalMinutes.
            for (int j = 0; j < i; j++)
            {
                int remainingElements = i - j - 1;

                // Tính toán khoảng giá trị bị giới hạn dựa trên số phần tử còn lại
                int availableRange = Math.Max(
                    0,
                    remainingTotal - (remainingElements * maxTopUpPerElement)
                );

                // Giới hạn giá trị trong khoảng [00, min(maxTopUp, remainingTotal)]
                int extraValue = Math.Min(maxTopUpPerElement, remainingTotal);

                // Chọn giá trị ngẫu nhiên nằm trong phạm vi của khoảng giới hạn
                int adjustment = (availableRange == extraValue)
                                 ? availableRange
                                 : rnd.Next(availableRange, extraValue + 1);
                // Trace with i 4, min 60, max 120 and total 300: 60 remains and the top-up limit
                // is 60. Slot 0 might take 25 (35 left), slot 1 takes 10 and slot 2 takes 20. Slot
                // 3 then has floor and ceiling both 5, so the slots become 85, 70, 80 and 65,
                // values not rounded to whole hours.
                result[j] += adjustment;
                remainingTotal -= adjustment;
            }

            // Bước 3: Đặt ngẫu nhiên `i` phần tử vào mảng `count` vị trí
            int[] result_2 = Enumerable.Repeat(0, count).ToArray();
            // A random permutation of all count positions places the i values at its first i
            // positions, and the rest stay 0. Example: values 85, 70, 80, 65 with count 5 and
            // permutation 3, 0, 4, 1, 2 give 70, 65, 0, 85, 80.
            int[] indexRange = Enumerable.Range(0, count).OrderBy(x => rnd.Next()).ToArray();
            for (int f = 0; f < i; f++)
            {
                result_2[indexRange[f]] = result[f];
            }

            return result_2.ToList();
        }

        /// <summary>
        /// Phân bổ số OT của tháng cho nhân viên
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tblUpdate"></param>
        /// <param name="tblTotalMonth"></param>
        /// <param name="msg"></param>
        public void AllocateOT(GARRERIAMain garreriaMain, DataTable tblUpdate, DataTable tblTotalMonth, ref string msg)
        {
            // msg is cleared and never written again, so callers always get an empty message and
            // failures are reported only by exception.
            msg = string.Empty;

            // The wait dialog stays open for the whole run, its caption naming the employee being
            // processed, and the finally block closes it even on error.
            garreriaMain.WaitDialogShow(Resources.GARRERIAAppResource.PreprocessingData, "", 0, 0);
            string fullName = string.Empty;
            try
            {
                // Each row is one employee's monthly budget, handled on its own. A failure for any
                // employee stops the whole run, and changes already made to earlier employees'
                // rows in tblUpdate stay in place.
                foreach (DataRow drOT in tblTotalMonth.Rows)
                {
                    // Mã nhân viên
                    fullName = drOT["HR_EMPLOYEE_ID"].ToString();
                    // Số OT (Phút)
                    int numberOT = Convert.ToInt32(Convert.ToDouble(drOT["VALUE"]));

                    garreriaMain.WaitDialogSetCaption(string.Format(Resources.GARRERIAAppResource.AssigningOTTo, fullName));
                    // Only the employee's rows not yet marked as overtime are reset to 0; rows
                    // with IS_OVER_TIME already 1 keep their values and are left out of every
                    // candidate list below. Field<Int16> throws on a null IS_OVER_TIME, and the
                    // catch turns that into the per-employee error.
                    var drs = tblUpdate.AsEnumerable()
                        .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                    && c.Field<Int16>("IS_OVER_TIME") == 0)
                        .ToList();
                    // Đặt lại OT = 0 trước khi phân bổ
                    for (int i = 0; i < drs.Count; i++)
                    {
                        drs[i]["OVER_TIME_VALID"] = 0;
                    }

                    // In the first customer branch, each Sunday candidate row first gets exactly
                    // one hour, and the rest of the budget then goes to the non-Sunday candidate
                    // rows.
                    if (GARRERIAMain.Customer == GARRERIAMain.CustomerList.SOLTENOR)
                    {
                        // Candidates are the employee's working-day rows on the working shift with
                        // WORK_TYPE_ID different from the work constant, falling on Sunday, not
                        // yet marked and with a non-zero HOUR_TOTAL.
                        var otherLst = tblUpdate.AsEnumerable()
                            .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                        && c["HR_TIME_WORK_TYPE_ID"].ToString() == Hr_Workday_Type.DayOfWork
                                        && c["PLAN_SHIFT_ID"].ToString() == WorkingID
                                        && c["WORK_TYPE_ID"].ToString() != Lib.Constant.WorkTypeID_Work
                                        && Convert.ToDateTime(c["DAY_OF_WORK"]).DayOfWeek == DayOfWeek.Sunday
                                        && c.Field<Int16>("IS_OVER_TIME") == 0
                                        && c.Field<decimal>("HOUR_TOTAL") != decimal.Zero)
                            .ToList();
                        if (otherLst.Count > 0 && numberOT > 0)
                        {
                            int holidayNightInOneHours = 60; // 60 = 1h
                            // Example: 3 Sunday rows reserve 180 minutes.
                            int SNumHours = holidayNightInOneHours * otherLst.Count; // Luôn thì = 1h
                            // The monthly budget must be strictly larger than the Sunday
                            // reservation: with 3 Sunday rows a budget of 180 throws, while 181
                            // leaves 1 minute for other days.
                            if ((numberOT - SNumHours) <= 0)
                            {
                                throw new ArgumentException(string.Format(Resources.GARRERIAAppResource.OTMonthMustGreaterOrEqualThan, numberOT));
                            }
                            // With minValue and maxValue both 60 there is exactly one feasible
                            // slot count and nothing to top up, so every Sunday row gets 60.
                            var randomLst = GenerateRandomDistribution(otherLst.Count, SNumHours, 60, 60);
                            for (int p = 0; p < otherLst.Count; p++)
                            {
                                otherLst[p]["OVER_TIME_VALID"] = randomLst[p];
                                // IS_OVER_TIME 1 marks the row as allocated, which also keeps it
                                // out of the reset and the candidate filters on a later run over
                                // the same table.
                                otherLst[p]["IS_OVER_TIME"] = 1;
                            }
                            numberOT -= SNumHours;
                        }

                            // The non-Sunday list is built whether or not Sunday rows were found,
                            // and it gets whatever budget is left.
                            otherLst = tblUpdate.AsEnumerable()
                                .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                            && c["HR_TIME_WORK_TYPE_ID"].ToString() == Hr_Workday_Type.DayOfWork
                                            && c["PLAN_SHIFT_ID"].ToString() == WorkingID
                                            && c["WORK_TYPE_ID"].ToString() != Lib.Constant.WorkTypeID_Work
                                            && Convert.ToDateTime(c["DAY_OF_WORK"]).DayOfWeek != DayOfWeek.Sunday
                                            && c.Field<Int16>("IS_OVER_TIME") == 0
                                            && c.Field<decimal>("HOUR_TOTAL") != decimal.Zero)
                                .ToList();
                            if (otherLst.Count > 0 && numberOT > 0)
                            {
                                // Values here range from 60 up to the daily cap and need not be
                                // whole hours. The call throws when the budget cannot fit, for
                                // example 500 minutes over 2 rows with a cap of 180. It also
                                // throws when a 1-minute remainder cannot reach the 60 minimum in
                                // any slot.
                                var randomLst = GenerateRandomDistribution(otherLst.Count, numberOT, 60, TotalMinutes);
                                for (int p = 0; p < otherLst.Count; p++)
                                {
                                    otherLst[p]["OVER_TIME_VALID"] = randomLst[p];
                                    otherLst[p]["IS_OVER_TIME"] = 1;
                                }
                            }
                    }
                    else
                    {
                        List<DataRow> otherLst;
                        // The other customer branches differ only in their filters. The CUSTOM
                        // value ignores WORK_TYPE_ID and the weekday, and the OTHER value requires
                        // an empty WORK_TYPE_ID and excludes Sundays. Any other value requires an
                        // empty WORK_TYPE_ID on any weekday.
                        if (GARRERIAMain.Customer == GARRERIAMain.CustomerList.CUSTOM)
                        {
                            otherLst = tblUpdate.AsEnumerable()
                                .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                            && c["HR_TIME_WORK_TYPE_ID"].ToString() == Hr_Workday_Type.DayOfWork
                                            && c["PLAN_SHIFT_ID"].ToString() == WorkingID
                                            && c.Field<Int16>("IS_OVER_TIME") == 0
                                            && c.Field<decimal>("HOUR_TOTAL") != decimal.Zero)
                                .ToList();
                        }
                        else if (GARRERIAMain.Customer == GARRERIAMain.CustomerList.OTHER)
                        {
                            otherLst = tblUpdate.AsEnumerable()
                                .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                            && c["HR_TIME_WORK_TYPE_ID"].ToString() == Hr_Workday_Type.DayOfWork
                                            && c["PLAN_SHIFT_ID"].ToString() == WorkingID
                                            && c["WORK_TYPE_ID"].ToString() == string.Empty
                                            && Convert.ToDateTime(c["DAY_OF_WORK"]).DayOfWeek != DayOfWeek.Sunday
                                            && c.Field<Int16>("IS_OVER_TIME") == 0
                                            && c.Field<decimal>("HOUR_TOTAL") != decimal.Zero)
                                .ToList();
                        }
                        else
                        {
                            otherLst = tblUpdate.AsEnumerable()
                                .Where(c => c["HR_EMPLOYEE_ID"].ToString() == fullName
                                            && c["HR_TIME_WORK_TYPE_ID"].ToString() == Hr_Workday_Type.DayOfWork
                                            && c["PLAN_SHIFT_ID"].ToString() == WorkingID
                                            && c["WORK_TYPE_ID"].ToString() == string.Empty
                                            && c.Field<Int16>("IS_OVER_TIME") == 0
                                            && c.Field<decimal>("HOUR_TOTAL") != decimal.Zero)
                                .ToList();
                        }

                        // Only this branch uses the step-based overload, so the whole budget must
                        // be a multiple of 60 and must fit within count times the daily cap.
                        if (otherLst.Count > 0 && numberOT > 0)
                        {
                            List<int> otSteps = new List<int>();
                            // Steps are every whole hour up to the cap: a cap of 240 gives 60,
                            // 120, 180 and 240, and a cap of 150 gives 60 and 120. A cap below 60
                            // gives no steps, and the distribution then throws after a pass that
                            // places nothing.
                            for (int step = 60; step <= TotalMinutes; step += 60)
                            {
                                otSteps.Add(step);
                            }
                            // The array is rebuilt for each employee and stored in the shared
                            // field, because the two-argument overload reads it from there rather
                            // than taking it as an argument.
                            otValueSteps = otSteps.ToArray();
                            var randomLst = GenerateRandomDistribution(otherLst.Count, numberOT);
                            for (int p = 0; p < otherLst.Count; p++)
                            {
                                otherLst[p]["OVER_TIME_VALID"] = randomLst[p];
                                otherLst[p]["IS_OVER_TIME"] = 1;
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a new exception whose message joins the allocation
                // prefix, the employee id and the inner message text, so the caller learns which
                // employee stopped the run.
                throw new Exception(string.Concat(Resources.GARRERIAAppResource.OTAllocateMonthForEmployee, fullName, ": ", ex.Message));
            }
            finally
            {
                garreriaMain.WaitDialogHide();
            }
        }
    }
}
