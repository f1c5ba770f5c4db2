/*
 * Maintains the employee-status lookup table on the ObjectBase pattern. The constructors either
 * load rows from the database or bind to a supplied DataSet, and then LoadFields registers the
 * column metadata. Both delete paths first query for employees that still reference the status,
 * and throw an exception listing their EMPLOYEE_ID values before the base class is allowed to
 * delete. CheckBusinessRules validates the codes and, for a non-empty table, requires exactly one
 * status whose IS_WORKING value is 0. Static helpers look up a status name, the working status id
 * (from the database or from an in-memory table), and a per-status flag.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using System.Windows;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Employee_Status : ObjectBase
    {
        public static string DLV = "B";
        public static string NVIEC = "C";
		#region Init table module for: CommonInfo
        /// <summary>
        /// Loads the rows from the database through the base class first, then registers the field
        /// metadata.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain): base(ftsmain, mEmployee_Dm_EmployeeTable)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no rows are loaded, but LoadFields still runs, so the field
        /// metadata is available either way.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, bool isempty): base(ftsmain, mEmployee_Dm_EmployeeTable)
        {
            if(!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Binds to the caller's DataSet instead of querying, so LoadData is never called here.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, mEmployee_Dm_EmployeeTable)
        {
            LoadFields();
        }

        /// <summary>
        /// Works like the DataSet overload, but lets the caller choose which table inside the
        /// DataSet to use.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds, string tablename): base(ftsmain, ds, tablename, mEmployee_Dm_EmployeeTable)
        {
            LoadFields();
        }
		
		/// <summary>
		/// Rebuilds FieldCollection from scratch with eleven entries. Each entry pairs a column key
		/// from Business_Hrm.EmployeeStatus with its DbType and its nullability setting.
		/// </summary>
		public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();	
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldStatusIdKey,DbType.String, Business_Hrm.EmployeeStatus.FieldStatusIdKeyAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldStatusIdNameKey,DbType.String, Business_Hrm.EmployeeStatus.FieldStatusIdNameAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldStatusIdContentKey,DbType.String, Business_Hrm.EmployeeStatus.FieldStatusIdContentAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldPointKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldPointAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldLimitPayInsuranceKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldLimitPayInsuranceAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldTimeKeepingAdvanceKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldTimeKeepingAdvanceAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldIsAdvanceNoLimitKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldIsAdvanceNoLimitAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldOrderBy4ShowKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldOrderBy4ShowAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldVncChartOfAccountKey,DbType.String, Business_Hrm.EmployeeStatus.FieldVncChartOfAccountAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldExChartOfAccountKey,DbType.String, Business_Hrm.EmployeeStatus.FieldExChartOfAccountAllowNull));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Business_Hrm.EmployeeStatus.FieldIsWorkingKey,DbType.Int32, Business_Hrm.EmployeeStatus.FieldIsWorkingAllowNull));
        }
		#endregion
		#region Set Role
        /// <summary>
        /// Exactly one of the two permission fields is set, chosen by IsCheckSecurityNew: the CRUD
        /// function key or the older function key.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_STATUS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_EMPLOYEE_STATUS;
            }

        }
		#endregion
		#region Delete For   Employee Status
        /// <summary>
        /// Blocks deleting a status id that employees still reference. The base delete runs only
        /// when the lookup returns no rows.
        /// </summary>
        public override void DeleteInData(object id)
        {
            string mLogs = string.Empty;

            //Kiem tra trong Employee co ton tai khong
            String mSqlStrHauCheck = GARRERIATools.StringTools.FormatToUserConstructor("SELECT EMPLOYEE_ID FROM {0} WHERE {1} = @{1}", GARRERIAMain.SQLConstructorObject.GetTable(Business_Hrm.EmployeeStatus.FieldStatusIdKey));
            DbCommand mHCheckCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mSqlStrHauCheck);
            // The id is bound as a string parameter named after IdField, so any id type passes
            // through ToString first.
            GARRERIAMain.DbMain.AddInParameter(mHCheckCommand, IdField, DbType.String, id.ToString());
            DataTable mHauCheckTable = GARRERIAMain.DbMain.LoadDataTable(mHCheckCommand, "Employee");

            // Any matching employee stops the delete. For example, two referencing employees E01
            // and E02 give the count 2 followed by their ids, joined with commas by StrAdd.
            if (mHauCheckTable.Rows.Count > 0)
            {
                foreach (DataRow mRow in mHauCheckTable.Rows)
                {
                    mLogs = StringTools.StrAdd(mLogs, mRow["EMPLOYEE_ID"].ToString(), ",");
                }
                // The message wraps the count between two localized texts. Row index 0 is
                // reported.
                throw new GARRERIAException(null, TextTools.Text(5047) + " " + mHauCheckTable.Rows.Count + " " + TextTools.Text(5020) + " (" + mLogs + ")", TableName, IdField, 0);
            }
            base.DeleteInData(id);
        }
        
        /// <summary>
        /// Runs the same reference check as DeleteInData, but reads the id from the row's IdField
        /// column before calling base.DeleteRow.
        /// </summary>
        public override void DeleteRow(DataRow row)
        {
            string mLogs = string.Empty;

            //Kiem tra trong Employee co ton tai khong
            String mSqlStrHauCheck = GARRERIATools.StringTools.FormatToUserConstructor("SELECT EMPLOYEE_ID FROM {0} WHERE {1} = @{1}", GARRERIAMain.SQLConstructorObject.GetTable(Business_Hrm.EmployeeStatus.FieldStatusIdKey));
            DbCommand mHCheckCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mSqlStrHauCheck);
                GARRERIAMain.DbMain.AddInParameter(mHCheckCommand, IdField, DbType.String, row[IdField].ToString());
            DataTable mHauCheckTable = GARRERIAMain.DbMain.LoadDataTable(mHCheckCommand, "Employee");

            if (mHauCheckTable.Rows.Count > 0)
            {
                foreach (DataRow mRow in mHauCheckTable.Rows)
                {
                    mLogs = StringTools.StrAdd(mLogs, mRow["EMPLOYEE_ID"].ToString(), ",");
                }
                throw new GARRERIAException(null, TextTools.Text(5047) + " " + mHauCheckTable.Rows.Count + " " + TextTools.Text(5020) + " (" + mLogs + ")", TableName, IdField, 0);
            }

            base.DeleteRow(row);
        }
        #endregion
        #region Check Rule
        /// <summary>
        /// Base rules run first, then every non-deleted row is scanned. The first failing row stops
        /// validation with an exception.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // mRowIndex counts deleted rows too, so the reported index stays equal to the row's
            // position in the DataTable.
            int mRowIndex = 0;
            int mWorkingCount = 0;
            foreach (DataRow mRow in DataTable.Rows)
            {
                if (mRow.RowState != DataRowState.Deleted)
                {
                    // Rejects any code that contains a space, single quote, double quote, comma or
                    // percent sign.
                    if (mRow[IdField].ToString().Contains(" ") || mRow[IdField].ToString().Contains("'") || mRow[IdField].ToString().Contains("\"")
                        || mRow[IdField].ToString().Contains(",") || mRow[IdField].ToString().Contains("%"))
                    {
                        throw new GARRERIAException(null, "The code must not contain special characters.", TableName, IdField, mRowIndex, "Remove spaces and special characters from the code.");
                    }
                    // A value of 0 marks the working status. Convert.ToInt32 throws on DBNull, so
                    // this column must be filled on every live row.
                    if (Convert.ToInt32(mRow[Business_Hrm.EmployeeStatus.FieldIsWorkingKey]) == 0)
                    {
                        mWorkingCount += 1;
                    }
                }
                mRowIndex += 1;
            }
            // For a non-empty table, having zero working statuses fails, and so does having two or
            // more. The Rows.Count test also counts deleted rows.
            if (DataTable.Rows.Count > 0 && mWorkingCount != 1)
            {
                throw new GARRERIAException(null, "Exactly one status must be marked as working.", TableName, Business_Hrm.EmployeeStatus.FieldIsWorkingKey, 0);
            }
        }
        #endregion
        #region static
        /// <summary>
        /// Returns the name column of the first row whose id matches status_id, or an empty string
        /// when no row matches.
        /// </summary>
        public static string GetEmployee_StatusName(string status_id, GARRERIAMain garreriaMain)
        {
            string mSql = GARRERIATools.StringTools.FormatToUserConstructor("SELECT {2} FROM {0} WHERE {1} = @{1}", garreriaMain.SQLConstructorObject.GetTable(Business_Hrm.EmployeeStatus.FieldStatusIdKey));
            DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(mSql);
            garreriaMain.DbMain.AddInParameter(command, Business_Hrm.EmployeeStatus.FieldStatusIdKey, DbType.String, status_id);
            DataTable mTable = garreriaMain.DbMain.LoadDataTable(command, IDmEmployee_StatusKey);
            string re = "";
            if (mTable.Rows.Count > 0)
            {
                re = mTable.Rows[0][Business_Hrm.EmployeeStatus.FieldStatusIdNameKey].ToString();
            }
            return re;
        }
        /// <summary>
        /// Returns the first working status id from the database, or an empty string when the
        /// result is null or DBNull. The placeholder in the SQL text is formatted with the status table.
        /// </summary>
        public static string GetEmployee_Status_IsWorking(GARRERIAMain ftsmain)
        {
            string re = string.Empty;
            string mSql = GARRERIATools.StringTools.FormatToUserConstructor("SELECT STATUS_ID FROM  {0} WHERE IS_WORKING = 0", ftsmain.SQLConstructorObject.GetTable(Business_Hrm.EmployeeStatus.FieldStatusIdKey));
            // ExecuteScalar returns only the first column of the first row, so when several
            // statuses have IS_WORKING = 0, the one returned depends on the database's row order.
            object statusId = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(mSql));

            if (statusId != null)
            {
                if (statusId != DBNull.Value)
                {
                    re = statusId.ToString();
                }
            }
            return re;
        }
        /// <summary>
        /// Uses the in-memory table when it has the working-flag column, returning the first
        /// non-deleted row whose flag is 0. If the column exists but no row matches, it returns an
        /// empty string without querying the database. Only when the column is absent does it fall
        /// back to the database query.
        /// </summary>
        public static string GetEmployee_Status_IsWorking(GARRERIAMain ftsmain, DataTable dm_employee_staus)
        {
            if (dm_employee_staus.Columns.Contains(Business_Hrm.EmployeeStatus.FieldIsWorkingKey))
            {
                foreach (DataRow mRow in dm_employee_staus.Rows)
                {
                    if (mRow.RowState != DataRowState.Deleted)
                    {
                        // DBNull in the flag column makes Convert.ToInt16 throw.
                        if (Convert.ToInt16(mRow[Business_Hrm.EmployeeStatus.FieldIsWorkingKey]) == 0)
                        {
                            return mRow[Business_Hrm.EmployeeStatus.FieldStatusIdKey].ToString();
                        }
                    }
                }
            }
            else //get trực tiếp từ DB
            {
                string mSql = GARRERIATools.StringTools.FormatToUserConstructor("SELECT STATUS_ID FROM  {0} WHERE IS_WORKING = 0", ftsmain.SQLConstructorObject.GetTable(Business_Hrm.EmployeeStatus.FieldStatusIdKey));
                object dm_object = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(mSql));
                if (dm_object != null && dm_object != DBNull.Value)
                {
                    return dm_object.ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the FieldSLNPKey value of the row whose id equals status_id, or false when no
        /// row matches.
        /// </summary>
        public static bool GetEmployee_Is_Leave_Reason(string status_id, DataTable dm_employee_staus)
        {
            DataTable source = dm_employee_staus;
            DataColumn[] columns = new DataColumn[1];
            columns[0] = dm_employee_staus.Columns[Business_Hrm.EmployeeStatus.FieldStatusIdKey];
            // source refers to the caller's own table, so this permanently sets that table's
            // primary key. Setting the key throws if the id column holds duplicate or null values.
            source.PrimaryKey = columns;
            DataRow row = dm_employee_staus.Rows.Find(status_id);
            if (row != null)
                return Convert.ToBoolean(row[Business_Hrm.EmployeeStatus.FieldSLNPKey]);

            return false;
        }
        #endregion
    }
}
