/*
 * Describes a table of employee rows (department, employee, creator, creation date and completion
 * flag) and answers whether a given employee has a row in it. Both constructors register the five
 * fields through the field manager, and the full constructor also loads data first. IsChecked runs
 * its own parameterized query and does not use the loaded data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Step_Welcome:ObjectBase
    {

        #region Base




        public Hr_Employee_Step_Welcome(GARRERIAMain ftsmain)
            : base(ftsmain, nameof(Hr_Employee_Step_Welcome))
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips LoadData, but the field list is still built, so the
        /// object can be used with no rows loaded.
        /// </summary>
        public Hr_Employee_Step_Welcome(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, nameof(Hr_Employee_Step_Welcome))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Load tất cả trường vào danh sách trường
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_completed", DbType.Boolean, false));
        }

        #endregion

        public bool IsChecked(string employee_id)
        {
            bool result = false;
            string query = "Select is_completed From " + this.TableName + " Where employee_id=@employee_id";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(command, "employee_id", DbType.String, employee_id);
            
            // Any matching row gives true, even one whose is_completed is false, since the
            // column's value is never read; no match gives false.
            if (GARRERIAMain.DbMain.LoadDataTable(command, TableName).Rows.Count > 0)
            {
                 result = true;
            }
            else
            {
                result = false;
            }
            return result;

        }


    }


}
