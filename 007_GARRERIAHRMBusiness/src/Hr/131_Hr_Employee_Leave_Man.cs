/*
 * Two business objects over the Hr_Employee_Leave_Man table: a detail object that edits its rows
 * inside a caller's DataSet, and a list object that reads the same rows joined to department, code
 * and user tables for display. Each constructor optionally loads rows, then builds FieldCollection
 * from FieldManager metadata. The detail object adds an employee lookup table to the shared
 * DataSet only when that table is absent. Both validate added or modified rows and throw
 * GARRERIAException at the first row missing a required value.
 */
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Leave_Man_Detail : ObjectBase
    {
        private string _employeeid = string.Empty;
        /// <summary>
        /// This constructor never calls LoadData itself. It passes an extra true to the base
        /// constructor and then only builds the field list.
        /// </summary>
        public Hr_Employee_Leave_Man_Detail(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "Hr_Employee_Leave_Man", true)
        {
            LoadFields();
        }

        /// <summary>
        /// When isempty is false, rows are loaded before the field metadata is built. When it is
        /// true, the object starts with field metadata only.
        /// </summary>
        public Hr_Employee_Leave_Man_Detail(GARRERIAMain ftsmain, DataSet ds, bool isempty) :
            base(ftsmain, ds, "Hr_Employee_Leave_Man")
        {

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate entries. Each entry is looked up by TableName, column name and DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveEmpName", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateStart", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeStart", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateEnd", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeEnd", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveDay", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveHour", DbType.Decimal, true));
        }

        public override void LoadOtherDm()
        {
            // The check is by table name, so several objects sharing one DataSet load the
            // localized employee table once and reuse it afterwards.
            if (this.DataSet.Tables.IndexOf("Hr_Employee_Detail_Full_") < 0)
            {
                var mt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Detail_Full_", "Hr_Employee", "EmployeeID");
            }
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first. Unchanged and deleted rows are then skipped, so only pending
            // inserts and edits are checked.
            base.CheckBusinessRules();
            foreach (DataRow r in this.DataTable.Rows)
            {
                if ( r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    // A DBNull value's ToString() is an empty string, so a null EmployeeID and an
                    // empty EmployeeID both fail here.
                    if (r["EmployeeID"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException("EmployeeID can not null.");
                    }
                }
            }
        }
    }
    public class Hr_Employee_Leave_Man_List : ObjectBase
    {
        private string _employeeid = string.Empty;
        public Hr_Employee_Leave_Man_List(GARRERIAMain ftsmain, bool isempty, string type) :
            base(ftsmain, "Hr_Employee_Leave_Man_List")
        {
            // The third constructor argument is stored before LoadData runs, so it is already set
            // during loading.
            _employeeid = type;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentName", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveEmpName", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmpName", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateStart", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeStart", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveDayRange", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateEnd", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeEnd", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveNewHourRange", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveDay", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveHour", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateApp", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AppDay", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AppHour", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AdminUserName", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeName", DbType.String, true));

        }
        /// <summary>
        /// The list needs no lookup tables, so the LoadOtherDm call at the end of LoadData has no
        /// effect.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {

        }

        public override void LoadEmptyData()
        {
            string sSql = string.Empty;
            // This is the LoadData query plus "where 1 = 0". It returns zero rows but the same
            // column layout, giving an empty table ready for new rows. CheckRow is a constant
            // false bit column added to every row.
            sSql = @"select cast(0 as bit) CheckRow,l.*,c.typenamevn TypeName,e.username LeaveEmpName,a.username AdminUserName, d.departmentname DepartmentName,dbo.fn_Hr_Get_EmpName(l.EmployeeId) EmpName from [dbo].[Hr_Employee_Leave_Man] l 
                    left join hr_department d
                    on d.departmentid = l.departmentid
                    left join syscode c
                    on c.codeid = l.typecode
                    left join ad_user e
                    on e.userid = l.EmployeeId
                    left join ad_user a
                    on a.userid = l.AdminID
                    where 1 = 0";
            var dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            LoadDataByCommand(dbc);
        }
        public override void LoadData()
        {
            string sSql = string.Empty;
            // No filter is applied, so every leave row is read. The left joins keep a leave row
            // even when its department, type code or user has no match; those joined columns are
            // then null.
            sSql = @"select cast(0 as bit) CheckRow,l.*,c.typenamevn TypeName,e.username LeaveEmpName,a.username AdminUserName, d.departmentname DepartmentName,dbo.fn_Hr_Get_EmpName(l.EmployeeId) EmpName from [dbo].[Hr_Employee_Leave_Man] l 
                    left join hr_department d
                    on d.departmentid = l.departmentid
                    left join syscode c
                    on c.codeid = l.typecode
                    left join ad_user e
                    on e.userid = l.EmployeeId
                    left join ad_user a
                    on a.userid = l.AdminID";
            var dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            // Rows are loaded before LoadOtherDm, which matches the order used by the detail
            // object's callers.
            LoadDataByCommand(dbc);
            LoadOtherDm();
        }
        public override void CheckBusinessRules()
        {
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified
                    || r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    // LeaveEmpName comes from the ad_user join on EmployeeId, not from a stored
                    // column. For example, a row whose EmployeeId matches no ad_user has a null
                    // LeaveEmpName, reads as an empty string, and is rejected even when EmployeeID
                    // itself is filled.
                    if (r["LeaveEmpName"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException("EmployeeName can not null.");
                    }
                }
            }
        }
    }
}
