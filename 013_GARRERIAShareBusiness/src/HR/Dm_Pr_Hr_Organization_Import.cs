/*
 * Defines the Dm_Pr_Hr_Organization_Import data object on ObjectBase, in the same pattern as the
 * other data objects. Its constructors either load data or wrap a given DataSet, and then register
 * nine columns for an organization line: line code, descriptions, parent values and notes.
 * LoadOtherDm and RefreshDm bring the Dm_Pr_MASTER_DETAIL and Ps_Pr_USERS tables into the same
 * DataSet. SetRole chooses the permission identifier by security mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Pr_Hr_Organization_Import : ObjectBase
    {
        /// <summary>
        /// LoadData runs first, then LoadFields builds the column list.
        /// </summary>
        public Dm_Pr_Hr_Organization_Import(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Hr_Organization_Import")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped and the object gets only its field list.
        /// </summary>
        public Dm_Pr_Hr_Organization_Import(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Hr_Organization_Import")
        {
            if (isempty == false)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet, so LoadData is not called. Unlike Dm_Pr_Expense_Group2, there
        /// is no overload that takes a table name.
        /// </summary>
        public Dm_Pr_Hr_Organization_Import(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Hr_Organization_Import")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilds the list from scratch on each call. VALKEY and PRENT_VALUE are Int64, and
            // the other seven columns are strings.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALKEY", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LINECODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LINEDESC", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRENT_VALUE", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELACTIVE_DM", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PARENT_LINECODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHORT_DESC", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LONG_DESC", DbType.String, false));
        }

        public override void SetRole()
        {
            // Under the new security check only mMIRORIAFunction is set; otherwise only
            // GARRERIAFunction is set.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ORGANIZATION;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_ORGANIZATION;
            }
        }

        public override void LoadOtherDm()
        {
            // Each table is checked on its own. For example, if Dm_Pr_MASTER_DETAIL is already
            // present and Ps_Pr_USERS is not, only the users table is loaded.
            if (this.DataSet.Tables.IndexOf("Dm_Pr_MASTER_DETAIL") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Pr_MASTER_DETAIL", "MASTERID", "MASTERID");
            }
            // IndexOf gives -1 for a missing table, so this second check keeps the users table
            // from being loaded twice into the DataSet.
            if (this.DataSet.Tables.IndexOf("Ps_Pr_USERS") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ps_Pr_USERS", "USERID", "USERID");
            }
        }

        public override void RefreshDm()
        {
            // Neither table is checked for presence here, so both are loaded again on every call,
            // master-detail first and users second.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Pr_MASTER_DETAIL", "MASTERID", "MASTERID");
            DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ps_Pr_USERS", "USERID", "USERID");
        }
    }
}
