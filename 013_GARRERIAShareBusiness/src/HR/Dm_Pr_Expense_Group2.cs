/*
 * Defines the Dm_Pr_Expense_Group2 data object on top of ObjectBase. Its constructors pass that
 * name to the base, run LoadData when the caller asks for it, and then build the column list in
 * LoadFields. LoadOtherDm and RefreshDm add the Ps_Pr_USERS table to the object's DataSet. SetRole
 * picks the permission identifier according to which security mode is switched on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Pr_Expense_Group2 : ObjectBase
    {
        /// <summary>
        /// LoadData runs before LoadFields, so FieldCollection is built only after data loading has
        /// finished.
        /// </summary>
        public Dm_Pr_Expense_Group2(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Expense_Group2")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field list is built.
        /// </summary>
        public Dm_Pr_Expense_Group2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Expense_Group2")
        {
            if (isempty == false)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies, so LoadData is not called here.
        /// </summary>
        public Dm_Pr_Expense_Group2(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Expense_Group2")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but it passes an explicit table name to the base, and the
        /// field lookups in LoadFields use this.TableName.
        /// </summary>
        public Dm_Pr_Expense_Group2(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "Dm_Pr_Expense_Group2")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces the old one, so calling this again does not duplicate entries.
            // Each column is looked up through FieldManager by table name, column name and DbType.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUECODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUPDESC", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INPUTDATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INPUTUSER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CRUD_ID", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUPID", DbType.Int64, false));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is missing, so Ps_Pr_USERS is loaded only on the
            // first call for a given DataSet, and later calls do nothing.
            if (this.DataSet.Tables.IndexOf("Ps_Pr_USERS") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ps_Pr_USERS", "USERID", "USERID");
            }
        }

        public override void RefreshDm()
        {
            // This load has no presence check, so it runs again even when Ps_Pr_USERS is already
            // in the DataSet.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ps_Pr_USERS", "USERID", "USERID");
        }

        public override void SetRole()
        {
            // Only one of the two fields is set here: mMIRORIAFunction under the new security
            // check, GARRERIAFunction otherwise.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_EXPENSE_GROUP2;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_EXPENSE_CLASS;
            }
        }
    }
}
