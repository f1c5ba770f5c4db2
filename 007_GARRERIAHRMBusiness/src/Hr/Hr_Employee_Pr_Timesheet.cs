/*
 * Describes the columns of the table "hr_employee_pr_timesheet" to the ObjectBase base class. Each
 * constructor passes that table name to the base constructor and then calls LoadFields. LoadFields
 * asks the FieldManager for one FieldInfo per column and stores them in FieldCollection. The three
 * constructors build the same nine-field list and differ only in their extra argument.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    public class Hr_Employee_Pr_Timesheet : ObjectBase
    {
        private string fieldOrderBy = string.Empty;

        public Hr_Employee_Pr_Timesheet(GARRERIAMain ftsmain) : base(ftsmain, "hr_employee_pr_timesheet")
        {
            LoadFields();
        }

        public Hr_Employee_Pr_Timesheet(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_employee_pr_timesheet")
        {
            LoadFields();
        }

        public Hr_Employee_Pr_Timesheet(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, "hr_employee_pr_timesheet")
        {
            // The employee_id argument is kept in fieldOrderBy before the field list is built.
            fieldOrderBy = employee_id;
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces FieldCollection, so calling LoadFields again rebuilds the list
            // rather than appending to it.
            FieldCollection = new List<FieldInfo>();
            // The last argument is a bool. Convert.ToInt32(0) == 1 gives false and
            // Convert.ToInt32(1) == 1 gives true, so is_order_by_week passes false here while
            // order_by on the next line passes true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_order_by_week", DbType.Int32, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "order_by", DbType.String, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "control_type_id", DbType.Int32, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "method_records_id", DbType.Int32, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_control_type", DbType.Int32, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payroll_payment_id", DbType.Int32, Convert.ToInt32(1) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_id", DbType.String, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_data_id", DbType.Int32, Convert.ToInt32(0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_name", DbType.String, Convert.ToInt32(1) == 1));
        }
    }
}
