/*
 * Wraps the Hr_Actual_Shift_Meal table as an ObjectBase. The constructors choose between querying
 * rows from the database and reusing rows in a supplied DataSet, and every constructor then builds
 * the column metadata through LoadFields. LoadData queries with employee_Id as a parameter, fills
 * the shared DataSet under TableName, and then ensures an employee lookup table sits beside it.
 * RefreshDm reloads that lookup from a different view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Class Hr_Actual_Shift_Meal
    /// </summary>
    public class Hr_Actual_Shift_Meal : ObjectBase
    {
        /// <summary>
        /// LoadData binds this as its employee parameter. The loading constructors call LoadData
        /// before a caller can assign it, so assign it and call LoadData again to query for a given
        /// employee.
        /// </summary>
        public string employee_Id = string.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        public Hr_Actual_Shift_Meal(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Actual_Shift_Meal")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query, leaving field metadata in place but no rows
        /// loaded.
        /// </summary>
        public Hr_Actual_Shift_Meal(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Actual_Shift_Meal")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes rows from the given DataSet instead of querying, so only the field metadata is
        /// built here.
        /// </summary>
        public Hr_Actual_Shift_Meal(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Actual_Shift_Meal", "Hr_Actual_Shift_Meal")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but reads the rows under the given table name.
        /// </summary>
        public Hr_Actual_Shift_Meal(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Hr_Actual_Shift_Meal")
        {
            LoadFields();
        }


        /// <summary>
        /// Rebuilds the list on every call. APP_ID is the only entry passed true, and the employee
        /// column name comes from the common shift constants.
        /// </summary>
        public override void LoadFields()
        {
            //Field
            FieldCollection = new List<FieldInfo>();
            //HR_ACTUAL_SHIFT_MEAL_APP_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.APP_ID, DbType.Int64, true));
            //EMPLOYEE_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_COMMON.EMPLOYEE_ID, DbType.String, false));
            //HR_ACTUAL_SHIFT_MEAL_WORK_MEAL_PERIOD_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.WORK_MEAL_PERIOD_ID, DbType.String, false));
            //HR_ACTUAL_SHIFT_MEAL_DESCRIPTION
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.DESCRIPTION, DbType.String, false));
            //HR_ACTUAL_SHIFT_MEAL_MEAT_COUNT
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.MEAT_COUNT, DbType.Int32, false));
            //HR_ACTUAL_SHIFT_MEAL_MEAT_TYPE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.MEAL_TYPE, DbType.String, false));
            //HR_ACTUAL_SHIFT_MEAL_DIET_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FPHR_ACTUAL_SHIFT_MEAL.DIET_ID, DbType.Int64, false));
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            sql = GARRERIAMain.StringUtil.GetEquation(FPHR_HISTAUSM_EMPLOYEE.E_STATUS, TableName, FPHR_EMPLOYEE.APP_ID);
            if (employee_Id != null)
            {
                // The "@" name here must match the parameter name added below, or the command will
                // have an unbound placeholder.
                sql = GARRERIAMain.StringUtil.GetEquation(sql, "+", FPHR_ACTUAL_SHIFT_COMMON.EMPLOYEE_ID + "=@" + FPHR_ACTUAL_SHIFT_COMMON.EMPLOYEE_ID);
            }
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears old rows so a reload does not add to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The parameter is added even when the null check above skipped the condition.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FPHR_ACTUAL_SHIFT_COMMON.EMPLOYEE_ID, DbType.String, employee_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Reassigned after loading because LoadDataSet may have created the table.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {

            // Loads the employee table only if it is missing, so repeated LoadData calls do not
            // add it twice.
            if (DataSet.Tables.IndexOf(DbTableName.HR_EMPLOYEE) < 0)
            {
                var tblEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DbTableName.HR_EMPLOYEE, DbViewName.HR_EMPLOYEE_V, DbAliasName.EMP_ALIAS);

            }
        }

        public override void RefreshDm()
        {
            // Loads without checking whether the table exists, and uses the _ALL view rather than
            // the one in LoadOtherDm.
            var tblEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DbTableName.HR_EMPLOYEE, DbViewName.HR_EMPLOYEE_V_ALL, DbAliasName.EMP_ALIAS);
        }
    }

}
