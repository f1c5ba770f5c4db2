/*
 * Loads HR request records with their processing status from a view into a shared DataSet table,
 * optionally limited to one employee. It also registers field metadata and lookup tables.
 * Construction runs LoadData when not empty and then LoadFields. LoadData fills the main table
 * only, while LoadEmptyData loads the column layout and then calls LoadOtherDm to add the
 * employee, department, status and employee-type lookups. Employee_Id is read only inside
 * LoadData, so it must be assigned before that call to filter the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    // Lop nay xu ly cho view View_Require_Process
    public class Status_Hr_Require: ObjectBase
    {
        public DataTable DataTableTmp;
        /// <summary>
        /// Filter for LoadData: when non-empty, only that employee's rows are loaded. It must not
        /// be null, because LoadData calls Employee_Id.Equals and a null value would throw
        /// NullReferenceException.
        /// </summary>
        public String Employee_Id = string.Empty;
        public string TableNameTmp = string.Empty;
        /// <summary>
        /// The caller cannot assign Employee_Id until this constructor returns, so a load triggered
        /// here is always unfiltered. To narrow it, set Employee_Id and call LoadData again.
        /// LoadFields runs whether or not data was loaded.
        /// </summary>
        public Status_Hr_Require(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, SStatus_Hr_Require.thDataTable)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same load-then-fields sequence as the two-argument constructor, with NoDanhMuc also
        /// passed to the base constructor.
        /// </summary>
        public Status_Hr_Require(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, SStatus_Hr_Require.thDataTable, NoDanhMuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each `N != 0` argument is a constant true, and only that bool reaches GetFieldInfo.
            // So string columns pass true and the date and integer columns pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thRequire_Id, DbType.String, 50 != 0)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thEmployee_Id, DbType.String, 50 != 0)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thArise_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thDisplay_Order, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thIs_Cow_Employee, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thNote, DbType.String, 3000 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thRequire_Type_Id, DbType.String, 100 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thStatus_Id, DbType.String, 100 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thSolve_State, DbType.String, 100 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thCreated_By, DbType.String, 50 != 0));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thCreated_Date, DbType.DateTime,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thLast_Updated_By, DbType.String, 50 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thLast_Updated_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thTuition_Claim_Id, DbType.String, 1000 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SStatus_Hr_Require.thOutput_Id, DbType.String, 1000 != 0));
            //set list column not update         
            ExcludedFieldList = SView_Require_Process.vwRequire_Process + SHr_Require.thRequire_Id;
        }
        public override void LoadOtherDm()
        {
            // Returns before touching the DataSet when lookups are disabled, leaving only the main
            // table.
            if (NoDanhmuc) return;
            // Each lookup is added only if no table of that name exists yet, so repeated calls
            // neither reload nor duplicate tables.
            if (DataSet.Tables.IndexOf(Dm_Employee.thTableName) < 0)
            {
                DataTable tbDepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee.thTableName, Sequences.thTableName, Sequences.vSequence);
            }
            if (DataSet.Tables.IndexOf(Dm_Department.thTableName) < 0)
            {
                DataTable tbDepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Department.thTableName, Departments.thTableName, Departments.vSortOrder);
            }
            if (DataSet.Tables.IndexOf(Status_Require.thDataTable) < 0)
            {
                // The status lookup is built in memory by Status_Require.Dm_Status rather than
                // read from the database.
                DataSet.Tables.Add(Status_Require.Dm_Status(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(Dm_Hrm_Employee_Type.thTableName) < 0)
            {
                DataTable tbDepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Hrm_Employee_Type.thTableName, Departments.thTableName, Departments.vSortOrder);
            }
        }

        public override void LoadEmptyData()
        {
            // Loads the view's empty-result query into the same table name LoadData uses, giving
            // the column layout without rows. It then adds the lookups, which LoadData does not
            // load.
            String strSelect = SView_Require_Process.vwEmpty;
            DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(db, DataSet, SStatus_Hr_Require.thDataTable);
            DataTable = DataSet.Tables[SStatus_Hr_Require.thDataTable];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            String strSelect = SStatus_Hr_Require.vwRequire_Process;
            //Hàm lấy phiếu yêu cầu theo mã nhân viên
            if (!Employee_Id.Equals(string.Empty))
            {
                // Example: with Employee_Id = "E01", the placeholder becomes a WHERE clause on the
                // employee column bound to @Employee_Id, so the value itself never enters the SQL
                // text.
                strSelect = strSelect.Replace(SStatus_Hr_Require.vEmployee_Id, " WHERE " + SView_Require_Process.td_Employee_Id + " = @Employee_Id");
            }
            // Removes the placeholder when no filter was inserted; in the filtered case it was
            // already replaced above.
            strSelect = strSelect.Replace(SStatus_Hr_Require.vEmployee_Id, "");
            
            DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            if (!Employee_Id.Equals(string.Empty))
            {
                // Added under the same condition as the WHERE clause, so the parameter exists
                // exactly when the SQL refers to it.
                GARRERIAMain.DbMain.AddInParameter(db, "Employee_Id", DbType.String, Employee_Id);
            }
            GARRERIAMain.DbMain.LoadDataSet(db, DataSet, SStatus_Hr_Require.thDataTable);
            DataTable = DataSet.Tables[SStatus_Hr_Require.thDataTable];
        }



        public override void SetRole()
        {
            // Assigns the no-permission function constant to this object.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
