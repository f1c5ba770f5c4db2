/*
 * Wraps the PR_DUTY_RATE table as a business object on ObjectBase. Constructors hand the table
 * name to the base and, unless built empty, call LoadData before LoadFields. LoadFields declares
 * sixteen columns with their database types, LoadEmptyData keys the table on name plus version,
 * and SetRole chooses the security function that guards it.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Duty_Rate : ObjectBase
    {
        public Pr_Duty_Rate(GARRERIAMain ftsmain) : base(ftsmain, "PR_DUTY_RATE")
        {
            LoadData();
            LoadFields();
        }
        public Pr_Duty_Rate(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_DUTY_RATE")
        {
            // With isempty true, LoadData is skipped, so the object gets its field list here but
            // loads no rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Pr_Duty_Rate(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, "PR_DUTY_RATE")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries; note that MONEY and PRT_VERSION are both typed Double.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUTY_TYPE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONEY", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRT_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRT_VERSION", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRY_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UP", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_CODE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_HR_USER", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_HR_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_ACCOUNT_USER", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_ACCOUNT_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_CCMT_USER", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_CCMT_NAME", System.Data.DbType.String, true));
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            // The key pairs PRT_NAME with PRT_VERSION, so one name can hold several versions: rows
            // (A,1) and (A,2) coexist, but adding a second (A,1) makes the DataTable throw a
            // ConstraintException. This runs after the base has built the empty table.
            DataSet.Tables[TableName].PrimaryKey = new System.Data.DataColumn[] { DataTable.Columns["PRT_NAME"], DataTable.Columns["PRT_VERSION"] };
        }
        public override void SetRole()
        {
            // IsCheckSecurityNew decides which of two function catalogs names the permission, and
            // each call sets only one of mMIRORIAFunction or GARRERIAFunction.
            if (GARRERIAMain.IsCheckSecurityNew) { mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_DUTY_RATE; }
            else { GARRERIAFunction = GARRERIAFunctionCollection.PR_DUTY_RATE; }
        }
    }
}
