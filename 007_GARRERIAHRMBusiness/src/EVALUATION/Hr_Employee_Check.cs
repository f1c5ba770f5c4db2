/*
 * Loads employee rows into a table keyed by employee id, adds employees found only by a second
 * status-filtered query, and works out what share of that second set also appears in an evaluation
 * query. LoadData fills the main table, merges in the extra employees, and sets Num_DLV, Num_Eva
 * and percent from row counts. LoadEmptyData and LoadOtherDm attach lookup tables to the same
 * DataSet, and RefreshDm reloads them. UpdateData writes one audit entry per changed row before
 * the base save. The static Get_Employee_Check reads one employee's KPI and MBO flags without
 * needing an instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// <br>Class: Hr_Employee_Check</br>
    /// <br>Desc: Hr_Employee biến động</br>
    /// </summary>
    public partial class Hr_Employee_Check : ObjectBase
    {
        /// <summary>
        /// Row count of the evaluation query in LoadData. It is only assigned when that query
        /// returns rows, so an empty result leaves the earlier value (0 on a new object).
        /// </summary>
        public decimal Num_Eva = 0;
        /// <summary>
        /// Row count of the move query. It counts every returned row, including employees already
        /// in the main table. While it stays 0, percent is not computed.
        /// </summary>
        public decimal Num_DLV = 0;
        /// <summary>
        /// Num_Eva divided by Num_DLV, rounded to two decimals and then multiplied by 100. For
        /// example, 7 evaluated out of 9 gives 0.777…, which rounds to 0.78 and becomes 78.
        /// </summary>
        public decimal percent = 0;
        /// <summary>
        /// Employee filter read by LoadData. An empty string selects the unfiltered query, so the
        /// value has to be set before LoadData runs.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        #region Declaration

        #endregion

        #region Constructors

        #endregion

        #region Properties

        #endregion

        #region Private methods

        #endregion

        #region Public methods

        #endregion

        #region Override methods

        /// <param name="ftsmain">Reference object</param>
        /// <param name="isempty">Empty flag</param>
        public Hr_Employee_Check(GARRERIAMain ftsmain, bool isempty)
            :
            base(ftsmain, Hr_Employee_Check_DM.TABLE_NAME)
        {
            // When isempty is true, no query runs and only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Employee_Check(GARRERIAMain ftsmain, string employee_id)
            :
            base(ftsmain, Hr_Employee_Check_DM.TABLE_NAME)
        {
            // Set before LoadData so the main query is restricted to this employee.
            this.pEmployee_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <param name="employee_id">Employee ID</param>
        public Hr_Employee_Check(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            :
            base(ftsmain, ds, Hr_Employee_Check_DM.TABLE_NAME)
        {
            this.pEmployee_ID = employee_id;
            // This overload fills the DataSet passed in, and it builds the field list before
            // loading, which is the reverse of the other two constructors.
            LoadFields();
            LoadData();
        }


        public string Employee_ID
        {
            get
            {
                return this.pEmployee_ID;
            }
            set
            {
                this.pEmployee_ID = value;
            }
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.EMPLOYEE_ID_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.FULL_NAME_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.SHORT_NAME_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.CHECK_NO_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.EMPLOYEE_STATUS_FLD, DbType.Byte, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.GENDER_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.BIRTH_DATE_FLD, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.BIRTH_PLACE_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.CITIZEN_ID_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.CARD_ISSUE_DATE_FLD, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.CARD_ISSUE_PLACE_FLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.PICTURE_FLD, DbType.String, true));
            // These two flags are Int16 and are read with Convert.ToInt16 in Get_Employee_Check.
            // Rows merged in by LoadData do not copy them, nor ORG_ID.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_DM.BY_KPI_FLD, DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_DM.BY_MBO_FLD, DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldData.ORG_ID_FLD, DbType.String, true));

            // Two field names joined by a comma and a space. CHECK_DATE is not one of the fields
            // in FieldCollection.
            ExcludedFieldList = FieldData.EMPLOYEE_ID_FLD + CmConstants.COMMA + CmConstants.SPACE +
                FieldData.CHECK_DATE_FLD;

        }

        public override void SetRole()
        {
            // The security flag picks which permission registry identifies this object: the CRUD
            // function or the older function constant.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CHECK;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CHECK;
            }
        }

        public override void LoadData()
        {
            string strSql = String.Empty;
            DbCommand dbcmd = null;
            // A non-empty id selects the parameterized single-employee query, and an empty id
            // selects the query with no parameter.
            if (this.pEmployee_ID.Length > 0)
            {
                strSql = FunctionData.GetFormatData(SqlCommandData.Get_Employee_Check_Biendong_Sql, GARRERIAMain.BuildParameterName(FieldData.EMPLOYEE_ID_FLD));
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, FieldData.EMPLOYEE_ID_FLD, DbType.String, pEmployee_ID);
            }
            else
            {
                strSql = SqlCommandData.Get_Employee_Check_Sql;
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            }
            // Empties any table left by an earlier load before the reload fills it.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Rows.Find below needs a primary key and throws MissingPrimaryKeyException on a table
            // without one.
            DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns[FieldData.EMPLOYEE_ID_FLD] };

            strSql = FunctionData.GetFormatData(SqlCommandData.Get_Employee_Check_Move_Sql, GARRERIAMain.BuildParameterName(FieldData.EMPLOYEE_STATUS_FLD));
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The same default status value is passed to both this query and the evaluation query,
            // so both counts share one status filter.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, FieldData.EMPLOYEE_STATUS_FLD, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
            DataTable dtMove = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, Hr_Employee_Move_DM.TABLE_NAME);
            dtMove.PrimaryKey = new DataColumn[1] { dtMove.Columns[FieldData.EMPLOYEE_ID_FLD] };
            if (dtMove?.Rows.Count > 0)
            {
                foreach (DataRow row in dtMove.Rows)
                {
                    // Only ids missing from the main table are added, so an employee returned by
                    // both queries appears once.
                    if (this.DataTable.Rows.Find(row[FieldData.EMPLOYEE_ID_FLD]) == null)
                    {
                        // Copies twelve columns from the move row. Any other field keeps whatever
                        // value AddNew gave it.
                        DataRow newRow = this.AddNew();
                        newRow[FieldData.EMPLOYEE_ID_FLD] = row[FieldData.EMPLOYEE_ID_FLD];
                        newRow[FieldData.FULL_NAME_FLD] = row[FieldData.FULL_NAME_FLD];
                        newRow[FieldData.SHORT_NAME_FLD] = row[FieldData.SHORT_NAME_FLD];
                        newRow[FieldData.CHECK_NO_FLD] = row[FieldData.CHECK_NO_FLD];
                        newRow[FieldData.EMPLOYEE_STATUS_FLD] = row[FieldData.EMPLOYEE_STATUS_FLD];
                        newRow[FieldData.GENDER_FLD] = row[FieldData.GENDER_FLD];
                        newRow[FieldData.BIRTH_DATE_FLD] = row[FieldData.BIRTH_DATE_FLD];
                        newRow[FieldData.BIRTH_PLACE_FLD] = row[FieldData.BIRTH_PLACE_FLD];
                        newRow[FieldData.CITIZEN_ID_FLD] = row[FieldData.CITIZEN_ID_FLD];
                        newRow[FieldData.CARD_ISSUE_DATE_FLD] = row[FieldData.CARD_ISSUE_DATE_FLD];
                        newRow[FieldData.CARD_ISSUE_PLACE_FLD] = row[FieldData.CARD_ISSUE_PLACE_FLD];
                        newRow[FieldData.PICTURE_FLD] = row[FieldData.PICTURE_FLD];
                        // Ends the edit on the new row so its copied values are committed to the
                        // table.
                        newRow.EndEdit();
                    }
                }
            }
            if (dtMove != null)
            {
                if (dtMove.Rows.Count > 0)
                {
                    // Uses the full count of move rows, not the number of rows actually added
                    // above.
                    Num_DLV = dtMove.Rows.Count;
                }
            }
            strSql = FunctionData.GetFormatData(SqlCommandData.Get_Employee_Evaluate_Sql, GARRERIAMain.BuildParameterName(FieldData.EMPLOYEE_STATUS_FLD));
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, FieldData.EMPLOYEE_STATUS_FLD, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
            DataTable dtEva = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, Hr_Employee_Evaluate_DM.TABLE_NAME);
            if (dtEva != null)
            {
                if (dtEva.Rows.Count > 0)
                {
                    // Counts every row from the evaluation query; rows are not matched against the
                    // main table by id.
                    Num_Eva = dtEva.Rows.Count;
                }
            }
            // Guards against dividing by zero. When there are no move rows, percent keeps its
            // earlier value.
            if (Num_DLV != 0)
            {
                // MathRoundDecimal is applied to the ratio before scaling, so percent is always a
                // whole or two-place value such as 78 or 33.
                percent = Functions.MathRoundDecimal(Num_Eva / Num_DLV, 2) * 100;
            }
        }
        public override void LoadEmptyData()
        {
            // This dedicated query fills the same table name as LoadData, and the lookups are
            // attached afterwards.
            string strSql = SqlCommandData.Get_Employee_Check_by_Sql;
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when its name is absent, so repeated calls never try to
            // add a second table with the same name to the DataSet.
            if (DataSet.Tables.IndexOf(Hr_Employee_TimeTable_DM.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_TimeTable_DM.TABLE_NAME, "*", Hr_Employee_TimeTable_DM.TIMETABLE_ID_FLD);
            if (DataSet.Tables.IndexOf(FieldData.ORG_TABLE) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            // Contract, leave, transfer and salary tables are all loaded through the filter helper
            // with EMPLOYEE_ID as the filter column.
            if (DataSet.Tables.IndexOf(Hr_Contract_DM.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Contract_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            if (DataSet.Tables.IndexOf(Hr_Employee_Leave_DM.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Employee_Leave_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            if (DataSet.Tables.IndexOf(Hr_Transfer_DM.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Transfer_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            if (DataSet.Tables.IndexOf(Hr_Salary_DM.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Salary_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
        }
        

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, the calls here have no presence check, and the organization
            // table is not reloaded.
            DataTable leaveTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Employee_Leave_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            DataTable timeTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_TimeTable_DM.TABLE_NAME, "*", Hr_Employee_TimeTable_DM.TIMETABLE_ID_FLD);
            DataTable contractTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Contract_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            DataTable moveTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Transfer_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
            DataTable salaryTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Salary_DM.TABLE_NAME, FieldData.EMPLOYEE_ID_FLD);
        }
        public override DataRow AddNew()
        {
            // Delegates to the base implementation. LoadData calls this to create the rows it
            // merges in.
            return base.AddNew();
        }

        /// <summary>
        /// Override method
        /// </summary>
        public override void UpdateData()
        {
            // LogData runs first so it reads each row's Added, Modified or Deleted state as it is
            // before the base save.
            this.LogData();
            base.UpdateData();
        }

        private void LogData()
        {
            // Every row is visited. Valid rows in the Unchanged state produce no log entry.
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            #region Log
                            // The array holds the two table names and the employee id, followed by
                            // pairs of field name and value for the user id and the client machine
                            // name.
                            Logging.Log(GARRERIAMain, ActionType.ADD, PrivateLogDefs(new string[] { this.TableName, FieldData.TABLE_Hr_Employee_Check, row[FieldData.EMPLOYEE_ID_FLD].ToString(), SystemData.SYSTEM_USER_ID_FLD, GARRERIAMain.UserInfo.UserID, SystemData.CLIENT_MACHINE_NAME_FLD, GARRERIAMain.UserInfo.ClientMachineName }), true);
                            #endregion
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            #region Log
                            Logging.Log(GARRERIAMain, ActionType.EDIT, PrivateLogDefs(new string[] { TableName, FieldData.TABLE_Hr_Employee_Check, row[FieldData.EMPLOYEE_ID_FLD].ToString(), SystemData.SYSTEM_USER_ID_FLD, GARRERIAMain.UserInfo.UserID, SystemData.CLIENT_MACHINE_NAME_FLD, GARRERIAMain.UserInfo.ClientMachineName }), true);
                            #endregion
                        }
                    }
                    else
                    {
                        #region Log
                        // Rows rejected by IsValidRow are logged as deletions. The id is read from
                        // the Original version because a Deleted row has no Current version.
                        Logging.Log(GARRERIAMain, ActionType.DELETE, PrivateLogDefs(new string[] { TableName, FieldData.TABLE_Hr_Employee_Check, row[FieldData.EMPLOYEE_ID_FLD, DataRowVersion.Original].ToString(), SystemData.SYSTEM_USER_ID_FLD, GARRERIAMain.UserInfo.UserID, SystemData.CLIENT_MACHINE_NAME_FLD, GARRERIAMain.UserInfo.ClientMachineName }), true);
                        #endregion
                    }
                }
            }
        }
        #endregion

        #region Public methods
        public static bool Get_Employee_Check(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id,ref bool is_KPI,ref bool is_MBO)
        {
            try
            {
                // Both flags are cleared first so that a false return normally leaves them false.
                is_KPI = false;
                is_MBO = false;
                // Builds a query with one employee id parameter and loads the result into a table
                // named after this class's table.
                string strSql = FunctionData.GetFormatData(SqlCommandData.Check_Employee_Sql, ftsmain.BuildParameterName(FieldData.EMPLOYEE_ID_FLD));
                DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
                ftsmain.DbMain.AddInParameter(dbcmd, FieldData.EMPLOYEE_ID_FLD, DbType.String, employee_id);
                DataTable dt = ftsmain.DbMain.LoadDataTable(dbcmd, Hr_Employee_Check_DM.TABLE_NAME);
                if (dt != null)
                {
                    // Exactly one matching row is required. Zero rows or duplicate rows both
                    // return false with both flags still false.
                    if (dt.Rows.Count == 1)
                    {
                        // A flag is true only when its column equals 1. Any other number, such as
                        // 0 or 2, leaves it false.
                        if (System.Convert.ToInt16(dt.Rows[0][Hr_Employee_DM.BY_KPI_FLD]) == 1)
                        {
                            is_KPI = true;
                        }
                        if (System.Convert.ToInt16(dt.Rows[0][Hr_Employee_DM.BY_MBO_FLD]) == 1)
                        {
                            is_MBO = true;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                    
                }
                return false;
            }
            catch 
            {
                // Any exception returns false. A DBNull flag column makes Convert.ToInt16 throw,
                // so if only the MBO column is null, is_KPI may already be true when false is
                // returned.
                return false;
            }
        }
        #endregion
    }
}
