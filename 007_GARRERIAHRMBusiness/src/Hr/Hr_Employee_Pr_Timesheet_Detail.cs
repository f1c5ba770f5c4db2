/*
 * Describes the columns of "hr_employee_pr_timesheet_detail" in the same way. Each constructor
 * passes the table name to ObjectBase and calls LoadFields, which fills FieldCollection with six
 * FieldInfo entries from the FieldManager. Among them, qty_hour is typed DbType.Double and
 * employee_id is typed DbType.Int32.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    public class Hr_Employee_Pr_Timesheet_Detail : ObjectBase
    {
        private string fieldOrderBy = string.Empty;

        public Hr_Employee_Pr_Timesheet_Detail(GARRERIAMain ftsmain) : base(ftsmain, "hr_employee_pr_timesheet_detail")
        {
            LoadFields();
        }

        public Hr_Employee_Pr_Timesheet_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_employee_pr_timesheet_detail")
        {
            LoadFields();
        }

        public Hr_Employee_Pr_Timesheet_Detail(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, "hr_employee_pr_timesheet_detail")
        {
            // The employee_id string is stored in fieldOrderBy, not in a numeric field.
            fieldOrderBy = employee_id;
            LoadFields();
        }

        public override void LoadFields()
        {
            // FieldCollection is replaced on each call, not appended to.
            FieldCollection = new List<FieldInfo>();
            // Here is_order_by_week passes true as its final flag, while the same column in the
            // timesheet table passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_order_by_week", DbType.Int32, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "qty_hour", DbType.Double, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_id", DbType.Int32, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_name", DbType.String, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payroll_payment_id", DbType.Int32, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.Int32, Convert.ToInt32(0) == 1));
        }
    }
}
