/*
 * Wraps the DM_PR_PROJECT_TYPE table in ObjectBase with GUID, CODE and NAME columns plus an insert
 * time and an insert user. Each constructor either loads data itself or leaves it unloaded, and
 * then builds the field list; LoadData only defers to the base. No lookup tables are loaded, and
 * refreshing does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Pr_Project_Type : ObjectBase
    {

        #region Constructors

        /// <summary>
        /// Loads data before building the field list.
        /// </summary>
        public Dm_Pr_Project_Type(GARRERIAMain ftsmain):base(ftsmain,HR_TABLE.DM_PR_PROJECT_TYPE)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Pr_Project_Type(GARRERIAMain ftsmain, bool isempty):base(ftsmain,HR_TABLE.DM_PR_PROJECT_TYPE)
        {
            // When isempty is true, no data is loaded here.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Only the field list is built; no data is loaded here.
        /// </summary>
        public Dm_Pr_Project_Type(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, HR_TABLE.DM_PR_PROJECT_TYPE)
        {
            this.LoadFields();
        }

        public Dm_Pr_Project_Type(GARRERIAMain ftsmain, DataSet ds, string tablename):base(ftsmain, ds, tablename, HR_TABLE.DM_PR_PROJECT_TYPE)
        {
            this.LoadFields();
        }

        #endregion
        #region Override functions

        /// <summary>
        /// Replaces FieldCollection with five columns, the insert time typed DateTime and the
        /// others String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_PROJECT_TYPE.GUID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_PROJECT_TYPE.CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_PROJECT_TYPE.NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_EXPENSE.TIMEINSERT, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_EXPENSE.USERINSERT, DbType.String, false));

        }

        /// <summary>
        /// Adds nothing to the base load.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
        }

        /// <summary>
        /// Assigns the function code on every call, without checking IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_EXPENSE;

        }

        /// <summary>
        /// Loads no lookup tables, and RefreshDm below is empty as well.
        /// </summary>
        public override void LoadOtherDm()
        {

        }

        public override void RefreshDm()
        {

        }
        #endregion
	}
}
