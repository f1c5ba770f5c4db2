/*
 * Wraps the expense group1 table as an ObjectBase record set. The constructors choose whether to
 * load rows, and LoadFields then declares its nine fields. It pulls in no lookup tables, so
 * LoadOtherDm and RefreshDm do nothing. SetRole picks the permission code for the active security
 * mode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense_Group1 : ObjectBase
    {
        #region New Execute
        public Dm_Pr_Expense_Group1(GARRERIAMain ftsmain) : base(ftsmain, HR_PR_EXPENSE_GROUP1_TABLE)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Rows are loaded only when isempty is true; false gives the field list without any data.
        /// </summary>
        public Dm_Pr_Expense_Group1(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HR_PR_EXPENSE_GROUP1_TABLE)
        {
            if (isempty == true) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet, so no LoadData call is made here.
        /// </summary>
        public Dm_Pr_Expense_Group1(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HR_PR_EXPENSE_GROUP1_TABLE)
        {
            LoadFields();
        }
        public Dm_Pr_Expense_Group1(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, HR_PR_EXPENSE_GROUP1_TABLE)
        {
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the field list on each call. The ID, code, name, active flag, display code and
        /// display name pass true, while the org list, unit list and description pass false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_PR_EXPENSE_GROUP1_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_GROUP1_ORG_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_UNIT_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_IS_ACTIVE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_DISPLAY_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_DISPLAY_NAME, DbType.String, true));
        }
        /// <summary>
        /// Left empty, so this set pulls no lookup tables into its DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        #endregion
        public override void RefreshDm()
        {
        }
        /// <summary>
        /// With the new security check on, the CRUD group1 permission applies; otherwise
        /// GARRERIAFunction is set to DM_PR_EXPENSE_CLASS.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_EXPENSE_GROUP1;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_EXPENSE_CLASS;
            }
        }
    }
}
