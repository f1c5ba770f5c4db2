/*
 * Describes the employee salary-level records table. The constructors bind the base to that table,
 * optionally load rows, then register field descriptors, and LoadOtherDm adds a cost lookup table
 * to the same DataSet. The field list pairs each column with a DbType: Date for the decision and
 * effect dates, Decimal for the two money amounts. SetRole always assigns the CRUD permission key
 * for this table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Employee_Level_Salary : ObjectBase
    {
        public Dm_Employee_Level_Salary(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.TableName)
        {
            // Rows are loaded only when isempty is false; with true only the field list is built.
            if (!isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Loads rows unconditionally before building the field list.
        /// </summary>
        public Dm_Employee_Level_Salary(GARRERIAMain ftsmain) : base(ftsmain, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.TableName)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet and table name and skips LoadData, so the rows already in that
        /// DataSet are kept as given.
        /// </summary>
        public Dm_Employee_Level_Salary(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.TableName)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is recreated on every call, so repeated calls do not accumulate entries.
            FieldCollection = new List<FieldInfo>();
            // The employee id uses the employee table's field constant but is registered under
            // this object's TableName, like every other descriptor here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE.Fields.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.EMPLOYEE_LEVEL_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.DECISION_NO, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.DECISION_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.EFFECT_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.LAST_EFFECT_DATE, DbType.Date, true));
            // TRUE_MONEY and FIX_MONEY are declared Decimal, so amounts keep exact decimal
            // fractions instead of binary floating-point rounding.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.TRUE_MONEY, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.FIX_MONEY, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.COSTCODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.TEAMCODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL_SALARY.Fields.NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_CCOST.Fields.TEAMCODE, DbType.Int32, true));
        }

        /// <summary>
        /// Gets the other dm.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The lookup is added only when no table of that name exists yet. Because the DataSet
            // may be shared, a second call, or another object having already loaded it, leaves the
            // existing table untouched. LoadLocalizedTable receives the code and name columns of
            // the cost table.
            if (DataSet.Tables.IndexOf(SqlTabel.Dm_CCOST.TableName) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SqlTabel.Dm_CCOST.TableName, SqlTabel.Dm_CCOST.Fields.COSTCODE, SqlTabel.Dm_CCOST.Fields.COSTNAME);
        }

        public override void SetRole()
        {
            // There is no IsCheckSecurityNew branch here: only mMIRORIAFunction is set, whichever
            // scheme is active.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_LEVEL_SALARY;
        }

    }
}
